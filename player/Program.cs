// The start, doing what the Unity player would: registers the scenes, loads the first one and runs
// frames, turning typed commands (one a line) into touches and clicks.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Program {
	public static void Main(string[] args) {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		string data = "data";
		int? seed = null;
		for (int i = 0; i + 1 < args.Length; i += 2) {
			if (args[i] == "--data") {
				data = args[i + 1];
			} else if (args[i] == "--seed") {
				seed = int.Parse(args[i + 1]);
			}
		}
		Game.Start(data, seed);
		string line;
		while ((line = Console.ReadLine()) != null) {
			Game.Command(line);
		}
	}
}

public static class Game {
	/// <summary>
	/// Screen 768 x 1024; the saves go to dataFolder.
	/// </summary>
	public static void Start(string dataFolder, int? seed) {
		Screen.width = 768;
		Screen.height = 1024;
		Application.persistentDataPath = Path.GetFullPath(dataFolder);
		Directory.CreateDirectory(Application.persistentDataPath);
		if (seed.HasValue) {
			UnityEngine.Random.InitState(seed.Value);
		}
		Input.keysHeld.Clear();
		Scenes.Register();
		Engine.Load("loader");
		Console.WriteLine("scene loader");
	}

	/// <summary>
	/// tap TARGET, drag TARGET TARGET, click TARGET, rclick TARGET, wait N, look [NAME]. TARGET is
	/// X,Y in screen pixels or the name (else tag) of an active object, at its screen position.
	/// </summary>
	public static void Command(string line) {
		string[] words = line.Split(new char[] {' ', '\t'}, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		Vector3? a = null;
		Vector3? b = null;
		switch (words[0]) {
		case "tap":
			if ((a = Target(words, 1)).HasValue) {
				Frame(Touching(a.Value, TouchPhase.Began), null);
				Frame(Touching(a.Value, TouchPhase.Ended), a);
			}
			break;
		case "drag":
			if ((a = Target(words, 1)).HasValue && (b = Target(words, 2)).HasValue) {
				Frame(Touching(a.Value, TouchPhase.Began), null);
				for (int i = 1; i <= 4; i++) {
					Vector3 p = new Vector3(a.Value.x + (b.Value.x - a.Value.x) * i / 4, a.Value.y + (b.Value.y - a.Value.y) * i / 4, 0);
					Frame(Touching(p, TouchPhase.Moved), null);
				}
				Frame(Touching(b.Value, TouchPhase.Ended), b);
			}
			break;
		case "click":
		case "rclick":
			if ((a = Target(words, 1)).HasValue) {
				KeyCode key = words[0] == "click" ? KeyCode.Mouse0 : KeyCode.Mouse1;
				Input.mousePosition = a.Value;
				Input.keysHeld.Add(key);
				Frame(new Touch[0], null);
				Input.keysHeld.Remove(key);
				Frame(new Touch[0], a);
			}
			break;
		case "wait":
			for (int i = words.Length > 1 ? int.Parse(words[1]) : 1; i > 0; i--) {
				Frame(new Touch[0], null);
			}
			break;
		case "look":
			Look(words.Length > 1 ? words[1] : null);
			break;
		default:
			Console.WriteLine("unknown command: " + line);
			break;
		}
	}

	static Touch[] Touching(Vector3 p, TouchPhase phase) {
		Touch touch = new Touch();
		touch.position = p;
		touch.phase = phase;
		return new Touch[] {touch};
	}

	/// <summary>
	/// One frame. release is where a touch ended or a mouse button was released: there, as NGUI's
	/// UICamera does, the object under that point gets OnClick.
	/// </summary>
	static void Frame(Touch[] touches, Vector3? release) {
		Input.touches = touches;
		Engine.Update();
		RaycastHit hit;
		if (release.HasValue && Physics.Raycast(Camera.main.ScreenPointToRay(release.Value), out hit, 100)) {
			hit.transform.gameObject.SendMessage("OnClick");
		}
		string scene = Engine.EndFrame();
		if (scene != null) {
			Console.WriteLine("scene " + scene);
		}
	}

	static Vector3? Target(string[] words, int index) {
		if (index >= words.Length) {
			Console.WriteLine(words[0] + " needs a target");
			return null;
		}
		string target = words[index];
		string[] xy = target.Split(',');
		float x, y;
		if (xy.Length == 2 && float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x) && float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y)) {
			return new Vector3(x, y, 0);
		}
		GameObject found = GameObject.Find(target) ?? Engine.All().Find(go => go.activeInHierarchy && go.tag == target);
		if (found == null) {
			Console.WriteLine("no active object named or tagged " + target);
			return null;
		}
		Vector3 p = Camera.main.WorldToScreenPoint(found.transform.position);
		return new Vector3(p.x, p.y, 0);
	}

	/// <summary>
	/// Each active object's hierarchy path and screen position; with a name, only the objects of
	/// that name and what is under them.
	/// </summary>
	static void Look(string name) {
		foreach (GameObject go in Engine.All()) {
			string path = go.name;
			for (Transform t = go.transform.parent; t != null; t = t.parent) {
				path = t.name + "/" + path;
			}
			if (go.activeInHierarchy && (name == null || Array.IndexOf(path.Split('/'), name) >= 0)) {
				Vector3 p = Camera.main.WorldToScreenPoint(go.transform.position);
				Console.WriteLine(path + " " + (int)Math.Round(p.x) + "," + (int)Math.Round(p.y));
			}
		}
	}
}
