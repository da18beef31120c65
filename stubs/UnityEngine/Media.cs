// Stand-in for Unity's engine (not Unity): animators, renderers, textures and sound, with only the
// members that the game's scripts and the player call. Nothing is drawn or heard: a sound prints
// one line, so a run shows what a player would hear.
using System;
using System.Collections.Generic;
using System.IO;
using StbImageWriteSharp;

namespace UnityEngine {
	public class Animator : Component {
		readonly Dictionary<string, int> integers = new Dictionary<string, int>();

		public void SetInteger(string name, int value) {
			integers[name] = value;
		}

		public int GetInteger(string name) {
			int value;
			return integers.TryGetValue(name, out value) ? value : 0;
		}
	}

	public class Renderer : Component {
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public class Sprite : Object {
		public Texture2D texture;
	}

	/// <summary>
	/// Blank (transparent) pixels.
	/// </summary>
	public class Texture2D : Object {
		readonly byte[] pixels;

		public Texture2D(int width, int height) {
			this.width = width;
			this.height = height;
			pixels = new byte[width * height * 4];
		}

		public int width { get; private set; }

		public int height { get; private set; }

		public byte[] EncodeToPNG() {
			using (MemoryStream stream = new MemoryStream()) {
				new ImageWriter().WritePng(pixels, width, height, ColorComponents.RedGreenBlueAlpha, stream);
				return stream.ToArray();
			}
		}
	}

	public class TextMesh : Component {
		public string text;
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public AudioClip clip;

		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
			Console.WriteLine("sound " + clip.name);
		}

		public void Pause() {
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip) {
			Console.WriteLine("sound " + clip.name);
		}
	}
}
