// Drives the player in-process as a user would (its commands), and reads what it printed and saved.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play {
	public static string data;

	/// <summary>
	/// Starts the player on a new data folder holding saves ("key=value" lines).
	/// </summary>
	public static void Start(int seed = 1, params string[] saves) {
		data = Path.Combine(Path.GetTempPath(), "zombie-tests", Guid.NewGuid().ToString());
		Directory.CreateDirectory(data);
		File.WriteAllLines(Path.Combine(data, "prefs.txt"), saves);
		Restart(seed);
	}

	/// <summary>
	/// Starts the player again on the same data folder.
	/// </summary>
	public static void Restart(int seed = 1) {
		Run(() => Game.Start(data, seed));
	}

	/// <summary>
	/// Starts on new saves and goes straight to a scene, as Application.LoadLevel does.
	/// </summary>
	public static void Open(string scene, int seed = 1, params string[] saves) {
		Start(seed, saves);
		Application.LoadLevel(scene);
		Do("wait 1");
	}

	/// <summary>
	/// Runs player commands; returns what they printed.
	/// </summary>
	public static string Do(params string[] commands) {
		return Run(() => {
			foreach (string command in commands) {
				Game.Command(command);
			}
		});
	}

	/// <summary>
	/// Returns what the action printed; a script's exception (printed to standard error) fails.
	/// </summary>
	static string Run(Action action) {
		TextWriter console = Console.Out;
		TextWriter error = Console.Error;
		StringWriter output = new StringWriter();
		StringWriter errors = new StringWriter();
		Console.SetOut(output);
		Console.SetError(errors);
		try {
			action();
		} finally {
			Console.SetOut(console);
			Console.SetError(error);
		}
		Assert.Equal("", errors.ToString());
		return output.ToString();
	}

	/// <summary>
	/// Holds a mouse button at a world point for frames frames, then lets it go (the release is seen
	/// in the next frame); returns what was printed.
	/// </summary>
	public static string Hold(Vector3 world, KeyCode key, int frames) {
		Input.mousePosition = Camera.main.WorldToScreenPoint(world);
		Input.keysHeld.Add(key);
		try {
			return Do("wait " + frames);
		} finally {
			Input.keysHeld.Remove(key);
		}
	}

	/// <summary>
	/// A value of the saves file (null when it is not there).
	/// </summary>
	public static int? Saved(string key) {
		string line = File.ReadAllLines(Path.Combine(data, "prefs.txt")).FirstOrDefault(l => l.StartsWith(key + "="));
		return line == null ? (int?)null : int.Parse(line.Substring(key.Length + 1));
	}

	public static GameObject Find(string name) {
		return GameObject.Find(name);
	}

	public static bool Active(string path) {
		GameObject go = Engine.All().FirstOrDefault(g => PathOf(g) == path);
		return go != null && go.activeInHierarchy;
	}

	static string PathOf(GameObject go) {
		return go.transform.parent == null ? go.name : PathOf(go.transform.parent.gameObject) + "/" + go.name;
	}

	/// <summary>
	/// The number a NumberController label under go shows (its digit clones, in order).
	/// </summary>
	public static string Label(GameObject go) {
		Transform label = go.transform.FindChild("New Game Object");
		return string.Concat(Engine.All().Where(g => g.transform.parent == label && g.activeSelf).Select(g => g.name.Replace("(Clone)", "")));
	}

	/// <summary>
	/// A screen position as a player command target.
	/// </summary>
	public static string At(Vector3 world) {
		Vector3 p = Camera.main.WorldToScreenPoint(world);
		return (int)Math.Round(p.x) + "," + (int)Math.Round(p.y);
	}
}
