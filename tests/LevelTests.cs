/*
 * Plays the level scene as a user would. Each test opens the scene on a new data folder with
 * chosen saves and random seed, advances it with "wait N" frame commands, and taps or clicks at
 * screen points that Play.At derives from world positions. It then checks number labels, saved
 * values, active panels and printed lines. Round supplies the round's state (the GameManager,
 * active objects by tag, live zombies), and some tests call GameManager methods directly to reach
 * a win, a loss or drained health. Play's assembly attribute runs tests one at a time, since they
 * share its data folder and the engine's scene list.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests {
	[Fact]
	public void RoundIsLaidOutFromTheScreenForTheSavedLevel() {
		// The level number and score labels come from the saves; the positions are Play.At's
		// rounded screen points, with the three hearts 50 apart.
		Play.Open("level", 1, "SELECTED_LEVEL=20", "score=40");
		Assert.Equal("20", Play.Label(Play.Find("LevelNumber")));
		Assert.Equal("40", Play.Label(Play.Find("Score")));
		Assert.True(Play.Active("Background/bg2"));
		// Exactly one active object whose name starts with bg may remain, so every other
		// background must be hidden.
		Assert.Single(Engine.All(), g => g.name.StartsWith("bg") && g.activeInHierarchy);
		Assert.Equal(new[] {"618,944", "668,944", "718,944"}, Engine.All().Where(g => g.name == "Heart(Clone)").Select(g => Play.At(g.transform.position)));
		Assert.Equal("718,724", Play.At(Play.Find("Voltaire").transform.position));
		Assert.Equal("718,624", Play.At(Play.Find("Bomb").transform.position));
		Assert.Equal("718,524", Play.At(Play.Find("Spray").transform.position));
		Assert.Equal("50,984", Play.At(Play.Find("PauseBtn").transform.position));
		Assert.Equal("184,994", Play.At(Play.Find("LevelNumber").transform.position));
		Assert.Equal("384,994", Play.At(Play.Find("Score").transform.position));
		Assert.Equal("688,994", Play.At(Play.Find("NumWave").transform.position));
	}

	[Fact]
	public void FormationsSpawnAtOnceAndEveryTwoHundredFramesAndWalkDown() {
		Play.Open("level", 1);
		// Open already waited one frame, so 6 is the count before any formation came; the next
		// frame brings the first one and 5.
		Assert.Equal("6", Play.Label(Play.Find("NumWave")));
		Play.Do("wait 1");
		Assert.Equal("5", Play.Label(Play.Find("NumWave")));
		GameObject zombie = Round.Active("Zombie")[0];
		Vector3 start = zombie.transform.position;
		Play.Do("wait 10");
		// Ten frames move the zombie 0.6 down, 0.06 a frame, while it may drift 0.1 sideways or
		// not at all.
		Assert.Equal(start.y - 0.6f, zombie.transform.position.y, 3);
		Assert.Contains(System.Math.Round(zombie.transform.position.x - start.x, 3), new[] {-0.1, 0, 0.1});
		// After 1 + 10 + 188 = 199 frames the count is still 5; the 200th frame brings the next
		// formation.
		Play.Do("wait 188");
		Assert.Equal("5", Play.Label(Play.Find("NumWave")));
		Play.Do("wait 1");
		Assert.Equal("4", Play.Label(Play.Find("NumWave")));
		// Find only returns active objects, so FinalWave is not shown this early.
		Assert.Null(Play.Find("FinalWave"));
	}

	[Fact]
	public void TheLastFormationCanBeDrawn() {
		// Seed 69 draws the top of the range first: formation 39, zombies and babies on a diagonal.
		Play.Open("level", 69);
		Play.Do("wait 1");
		Assert.Equal(3, Round.Active("Zombie").Count);
		Assert.Equal(2, Round.Active("Baby").Count);
		// The three zombies and two babies, sorted by height, must each stand 1 up and 1 right of
		// the one before.
		Vector3[] diagonal = Round.Active("Zombie").Concat(Round.Active("Baby")).Select(g => g.transform.position).OrderBy(p => p.y).ToArray();
		for (int i = 1; i < 5; i++) {
			Assert.Equal(1, diagonal[i].x - diagonal[i - 1].x, 3);
			Assert.Equal(1, diagonal[i].y - diagonal[i - 1].y, 3);
		}
	}

	[Fact]
	public void TappingALiveZombieScoresFiveAndACoinRisesAndGoes() {
		Play.Open("level", 1, "score=10");
		// Twenty frames let zombies walk on screen, below 4.8, where LiveZombies picks them.
		Play.Do("wait 20");
		GameObject zombie = Round.LiveZombies()[0];
		Play.Do("tap " + Play.At(zombie.transform.position));
		Assert.False(zombie.GetComponent<ZombieController>().isAlive());
		Assert.Equal(15, Play.Saved("score"));
		Assert.Equal("15", Play.Label(Play.Find("Score")));
		// A second tap at the same point, on the now dead zombie, adds nothing to 10 + 5 = 15.
		Play.Do("tap " + Play.At(zombie.transform.position));
		Assert.Equal(15, Play.Saved("score"));

		// The kill leaves a coin clone: after 60 frames its coin child shows and it has risen, and
		// after 90 it is gone.
		GameObject coin = Play.Find("Xu(Clone)");
		float y = coin.transform.position.y;
		Play.Do("wait 60");
		Assert.True(Play.Active("Xu(Clone)/coin"));
		Assert.True(coin.transform.position.y > y);
		Play.Do("wait 30");
		Assert.Null(Play.Find("Xu(Clone)"));

		zombie = Round.LiveZombies()[0];
		// A mouse click scores as a tap does: 15 + 5 = 20.
		Play.Do("click " + Play.At(zombie.transform.position));
		Assert.Equal(20, Play.Saved("score"));
	}

	[Fact]
	public void ZombiesPastTheBottomCostHeartsAndTheLastHeartLosesTheRound() {
		// Saving issound=2 lets sounds print, so the loss sound can be checked.
		Play.Open("level", 3, "issound=2");
		GameObject[] hearts = Engine.All().Where(g => g.name == "Heart(Clone)").ToArray();
		int frames = 0;
		while (Round.Manager.getHealth() == 3) {
			Play.Do("wait 1");
			frames++;
		}
		Assert.InRange(frames, 190, 220);
		// With health 2 the index is 2 - 2 = 0, the first heart clone; its healthstate goes to 2,
		// then 20 frames later to 3.
		GameObject lost = hearts[2 - Round.Manager.getHealth()];
		Assert.Equal(2, lost.GetComponent<Animator>().GetInteger("healthstate"));
		Play.Do("wait 20");
		Assert.Equal(3, lost.GetComponent<Animator>().GetInteger("healthstate"));

		while (Round.Manager.getHealth() > 0) {
			Play.Do("wait 1");
		}
		// After the last heart goes, the Loose panel stays hidden 99 frames and shows on the
		// 100th, with the banner and the loss sound printed on the way.
		string output = Play.Do("wait 99");
		Assert.False(Play.Active("Loose"));
		output += Play.Do("wait 1");
		Assert.True(Play.Active("Loose"));
		Assert.Contains("banner shown", output);
		Assert.Contains("sound lost", output);
	}

	[Fact]
	public void TappingABabyLosesTheRoundFiftyFramesLater() {
		Play.Open("level", 1);
		Play.Do("wait 20");
		GameObject baby = Round.Active("Baby")[0];
		Play.Do("tap " + Play.At(baby.transform.position));
		// FramesUntil counts 48 one-frame waits before Loose shows, and the tapped baby stays
		// active.
		Assert.Equal(48, Round.FramesUntil("Loose", 100));
		Assert.Contains(Round.Active("Baby"), b => b == baby);
	}

	[Fact]
	public void ClearingTheLastFormationWithHeartsLeftWinsAndUnlocksTheNextLevel() {
		// Winning with level 3 selected saves the remaining health as its node state, gives level
		// 4 state 4 and selects it.
		Play.Open("level", 18, "SELECTED_LEVEL=3", "NODESTATE_3=4");
		Round.PlayToWin();
		Assert.True(Play.Active("Win"));
		int health = Round.Manager.getHealth();
		Assert.InRange(health, 1, 3);
		Assert.Equal(health, Play.Saved("NODESTATE_3"));
		Assert.Equal(4, Play.Saved("NODESTATE_4"));
		Assert.Equal(4, Play.Saved("SELECTED_LEVEL"));
		Assert.True(Play.Active("FinalWave"));
		// After 41 frames the Win panel shows as many stars as hearts remain.
		Play.Do("wait 41");
		Assert.Equal(health, new[] {"Win/star1", "Win/star2", "Win/star3"}.Count(Play.Active));

		// The last formation is cleared, then the last heart goes before the win shows: a loss.
		Play.Open("level", 18);
		// This loops until the final formation has shown and no zombie is active, tapping only
		// zombies with no baby beside them.
		while (!Play.Active("FinalWave") || Round.Active("Zombie").Count > 0) {
			Round.TapZombies();
			Play.Do("wait 1");
		}
		Play.Do("wait 2");
		// Draining health after the last formation turns the round into a loss, and no NODESTATE_2
		// is saved.
		while (Round.Manager.getHealth() > 0) {
			Round.Manager.updateHealth();
		}
		Round.FramesUntil("Loose", 120);
		Assert.True(Play.Active("Loose"));
		Assert.False(Play.Active("Win"));
		Assert.Null(Play.Saved("NODESTATE_2"));
	}

	[Fact]
	public void PauseStopsTheZombiesPlayResumesAndMainGoesToTheMenu() {
		Play.Open("level", 1);
		// PauseBtn shows the pause menu and stops the zombie; Playbtn resumes its walk, and
		// MainBtn on a second pause goes to the menu.
		Play.Do("wait 20", "tap PauseBtn");
		Assert.True(Play.Active("PauseMenu"));
		GameObject zombie = Round.Active("Zombie")[0];
		float y = zombie.transform.position.y;
		Play.Do("wait 10");
		Assert.Equal(y, zombie.transform.position.y);
		Play.Do("tap Playbtn", "wait 10");
		Assert.False(Play.Active("PauseMenu"));
		Assert.True(zombie.transform.position.y < y);
		Assert.Contains("scene menu", Play.Do("tap PauseBtn", "tap MainBtn"));
	}

	[Fact]
	public void WinPanelButtonsGoOnReplayOrRate() {
		Play.Open("level", 1);
		Play.Do("wait 1");
		// showWin(true) opens the Win panel without playing; Nextbtn goes to the map.
		Round.Manager.showWin(true);
		Assert.Contains("scene map", Play.Do("tap Nextbtn"));

		Play.Open("level", 1);
		Play.Do("wait 1");
		Round.Manager.showWin(true);
		Assert.Contains("open https://play.google.com/store/apps/details?id=com.talrivo.zombiesmasher", Play.Do("tap RateBtn"));
		// Replaybtn hides the banner and the panel and restarts the round: playing state, 3 hearts
		// and a wave count of 5.
		Assert.Contains("banner hidden", Play.Do("tap Replaybtn"));
		Assert.False(Play.Active("Win"));
		Assert.Equal(GameManager.GAMESTATE.PLAYING, Round.Manager.getGameState());
		Assert.Equal(3, Round.Manager.getHealth());
		Assert.Equal("5", Play.Label(Play.Find("NumWave")));

		Round.Manager.showWin(true);
		Assert.Contains("scene map", Play.Do("tap Mapbtn"));
	}

	[Fact]
	public void LoosePanelButtonsRetryGoHomeOrRate() {
		Play.Open("level", 1);
		Play.Do("wait 1");
		Round.Manager.showWin(false);
		Assert.Contains("open https://play.google.com/store/apps/details?id=com.talrivo.zombiesmasher", Play.Do("tap RateBtn"));
		// RetryBtn reloads the level scene, which needs a frame before the panel can be opened
		// again.
		Assert.Contains("scene level", Play.Do("tap RetryBtn"));
		Play.Do("wait 1");
		Round.Manager.showWin(false);
		Assert.Contains("scene menu", Play.Do("tap HomeBtn"));
	}

	[Fact]
	public void SurvivalHasNinetyNineWavesOneHeartAndRestartsInPlace() {
		Play.Start();
		// RankBtn on the menu, reached after the 500-frame splash, starts the survival round.
		Assert.Contains("scene level", Play.Do("wait 501", "tap RankBtn"));
		Assert.Equal("99", Play.Label(Play.Find("NumWave")));
		Assert.Null(Play.Find("LevelNumber"));
		// Two hearts start in healthstate 3, the state a lost heart reaches, leaving one.
		Assert.Equal(new[] {3, 3, 1}, Engine.All().Where(g => g.name == "Heart(Clone)").Select(g => g.GetComponent<Animator>().GetInteger("healthstate")));
		Assert.Equal(1, Round.Manager.getHealth());

		Play.Do("wait 1");
		Round.Manager.showWin(true);
		// In survival Nextbtn stays in the scene and goes on to the next wave, 99 down to 98,
		// while Mapbtn goes to the menu.
		Assert.DoesNotContain("scene", Play.Do("tap Nextbtn"));
		Assert.False(Play.Active("Win"));
		Assert.Equal(GameManager.GAMESTATE.PLAYING, Round.Manager.getGameState());
		Assert.Equal("98", Play.Label(Play.Find("NumWave")));

		Round.Manager.showWin(true);
		Assert.Contains("scene menu", Play.Do("tap Mapbtn"));
	}
}
