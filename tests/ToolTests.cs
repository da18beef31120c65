/*
 * Tests the level's three tools. A command such as "drag Voltaire x,y" drags a tool icon to a
 * screen point, and the tool acts there only while its saved count is above zero. Saving issound=2
 * lets each tool's sound print. The tests wait some frames before reading the lowered count.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ToolTests {
	[Fact]
	public void ElectricLineKillsZombiesAtTheHeightWhereTheDragEnds() {
		Play.Open("level", 1, "electric=5", "issound=2");
		Play.Do("wait 30");
		GameObject zombie = Round.LiveZombies()[0];
		// Dragging to x = -3, 0.3 below the zombie, still kills it; only the height where the drag
		// ends matters.
		string output = Play.Do("drag Voltaire " + Play.At(new Vector3(-3, zombie.transform.position.y - 0.3f, 0)));
		Assert.Contains("sound electric", output);
		Play.Do("wait 5");
		Assert.False(zombie.GetComponent<ZombieController>().isAlive());
		// The killed zombie goes to zombiestate 3, and the icon to electricstate 4.
		Assert.Equal(3, Round.State(zombie, "zombiestate"));
		Assert.Equal(4, Round.State(Play.Find("Voltaire"), "electricstate"));
		Play.Do("wait 60");
		Assert.Equal(4, Play.Saved("electric"));

		// Clicking the icon and then right-clicking a zombie, or holding the right button on it,
		// fires the electric too; each use lowers the saved count by one.
		Play.Do("wait 20", "click Voltaire");
		zombie = Round.LiveZombies()[0];
		Assert.Contains("sound electric", Play.Do("rclick " + Play.At(zombie.transform.position)));
		Play.Do("wait 2");
		Assert.False(zombie.GetComponent<ZombieController>().isAlive());
		Play.Do("wait 60");
		Assert.Equal(3, Play.Saved("electric"));

		Play.Do("wait 20", "click Voltaire");
		Play.Hold(Round.LiveZombies()[0].transform.position, KeyCode.Mouse1, 3);
		Play.Do("wait 60");
		Assert.Equal(2, Play.Saved("electric"));
	}

	[Fact]
	public void ElectricWithNoUsesLeftFiresNothing() {
		Play.Open("level", 1, "electric=0", "issound=2");
		Play.Do("wait 30");
		GameObject zombie = Round.LiveZombies()[0];
		// With no uses left the icon shows electricstate 1, and a drag fires nothing.
		Assert.Equal(1, Round.State(Play.Find("Voltaire"), "electricstate"));
		Assert.DoesNotContain("sound electric", Play.Do("drag Voltaire " + Play.At(zombie.transform.position), "wait 5"));
		Assert.True(zombie.GetComponent<ZombieController>().isAlive());
		Play.Do("wait 60");
		Assert.Equal(0, Play.Saved("electric"));
	}

	[Fact]
	public void BombExplodesWhereTheDragEndsAndGoesBackToItsIcon() {
		Play.Open("level", 1, "bomb=5", "issound=2");
		Play.Do("wait 30");
		GameObject zombie = Round.LiveZombies()[0];
		Assert.Contains("sound bomb", Play.Do("drag Bomb " + Play.At(zombie.transform.position)));
		Play.Do("wait 5");
		// The bomb kills every live zombie on screen; 40 frames later the count is down by one and
		// the bomb image is back at its icon's height.
		Assert.Empty(Round.LiveZombies());
		Assert.Equal(3, Round.State(zombie, "zombiestate"));
		Play.Do("wait 40");
		Assert.Equal(4, Play.Saved("bomb"));
		Assert.Equal(Play.Find("Bomb").transform.position.y, Play.Find("Bomb").transform.FindChild("bomb").position.y);

		Play.Open("level", 1, "bomb=1", "issound=2");
		Play.Do("wait 30");
		Play.Do("drag Bomb " + Play.At(Round.LiveZombies()[0].transform.position));
		Assert.True(Play.Active("Bomb/effect"));
		Play.Do("wait 5");
		Assert.Empty(Round.LiveZombies());

		Play.Open("level", 1, "bomb=0", "issound=2");
		Play.Do("wait 30");
		// With no bombs, the disable image replaces the bomb image.
		Assert.True(Play.Active("Bomb/disable"));
		Assert.False(Play.Active("Bomb/bomb"));
		zombie = Round.LiveZombies()[0];
		Assert.DoesNotContain("sound bomb", Play.Do("drag Bomb " + Play.At(zombie.transform.position), "wait 5"));
		Assert.True(zombie.GetComponent<ZombieController>().isAlive());
	}

	[Fact]
	public void SprayKillsTheZombiesInTheBoxBelowWhereTheDragEnds() {
		Play.Open("level", 1, "spray=2", "issound=2");
		Play.Do("wait 30");
		GameObject zombie = Round.LiveZombies()[0];
		Vector3 p = zombie.transform.position;
		// Dragging to 0.67 right of and 1.0 above the zombie puts it in the box below the drag
		// end.
		Assert.Contains("sound spray", Play.Do("drag Spray " + Play.At(new Vector3(p.x + 0.67f, p.y + 1.3f - 0.3f, 0))));
		Play.Do("wait 5");
		Assert.False(zombie.GetComponent<ZombieController>().isAlive());
		Play.Do("wait 40");
		Assert.Equal(1, Play.Saved("spray"));
	}

	[Fact]
	public void ZombiesKilledByAToolCountTowardClearingTheLastFormation() {
		Play.Open("level", 18, "bomb=9");
		while (!Play.Active("FinalWave")) {
			Round.TapZombies();
			Play.Do("wait 10");
		}
		int health = Round.Manager.getHealth();
		// A bomb goes down every 40 frames of play, at most 14 times (0 to 585 in steps of 45),
		// and the win must come with no heart lost.
		for (int frame = 0; frame < 600 && !Play.Active("Win"); frame += 45) {
			GameObject zombie = Round.LiveZombies().FirstOrDefault();
			if (zombie != null) {
				Play.Do("drag Bomb " + Play.At(zombie.transform.position));
			}
			Play.Do("wait 40");
		}
		Assert.True(Play.Active("Win"));
		Assert.Equal(health, Round.Manager.getHealth());
		Assert.True(Play.Saved("bomb") < 9);
	}
}
