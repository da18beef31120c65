// Helpers for the level tests: the round's state as a player would see it.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

static class Round {
	public static GameManager Manager {
		get { return Play.Find("GameManager").GetComponent<GameManager>(); }
	}

	public static List<GameObject> Active(string tag) {
		return Engine.All().Where(g => g.activeInHierarchy && g.tag == tag).ToList();
	}

	/// <summary>
	/// Zombies still alive, on screen.
	/// </summary>
	public static List<GameObject> LiveZombies() {
		return Active("Zombie").Where(g => g.GetComponent<ZombieController>().isAlive() && g.transform.position.y < 4.8f).ToList();
	}

	/// <summary>
	/// Taps every live zombie on screen that no baby stands beside.
	/// </summary>
	public static void TapZombies() {
		foreach (GameObject zombie in LiveZombies()) {
			Vector3 p = zombie.transform.position;
			if (!Active("Baby").Any(b => Mathf.Abs(b.transform.position.x - p.x) < 1 && Mathf.Abs(b.transform.position.y - p.y) < 1.5f)) {
				Play.Do("tap " + Play.At(p));
			}
		}
	}

	/// <summary>
	/// Taps zombies every 10 frames until the Win panel shows.
	/// </summary>
	public static void PlayToWin() {
		for (int frame = 0; frame < 4000 && !Play.Active("Win"); frame += 10) {
			TapZombies();
			Play.Do("wait 10");
		}
	}

	/// <summary>
	/// Frames until the named panel shows (at most limit).
	/// </summary>
	public static int FramesUntil(string panel, int limit) {
		int frames = 0;
		while (!Play.Active(panel) && frames < limit) {
			Play.Do("wait 1");
			frames++;
		}
		return frames;
	}

	public static int State(GameObject go, string name) {
		return go.transform.FindChild("anim").GetComponent<Animator>().GetInteger(name);
	}
}
