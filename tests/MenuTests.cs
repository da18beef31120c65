/*
 * Runs the game from its splash screen: the menu comes on the 500th frame, the first run saves
 * starting items, and the menu's buttons toggle sound, open addresses or change scene.
 */
using UnityEngine;
using Xunit;

public class MenuTests {
	[Fact]
	public void SplashOpensTheMenuOnTheFiveHundredthFrame() {
		Play.Start();
		Assert.DoesNotContain("scene menu", Play.Do("wait 499"));
		Assert.Contains("scene menu", Play.Do("wait 1"));
	}

	[Fact]
	public void FirstRunGrantsItemsOnceAndEachStartSetsSurvivorToOne() {
		Play.Start();
		Play.Do("wait 501");
		// The first run grants 5 bombs, 2 sprays and 5 electric uses at score 0, and saves
		// firtstime and survivor as 1.
		Assert.Equal(new int?[] {5, 2, 5, 0, 1, 1}, new[] {Play.Saved("bomb"), Play.Saved("spray"), Play.Saved("electric"), Play.Saved("score"), Play.Saved("firtstime"), Play.Saved("survivor")});
		PlayerPrefs.SetInt("bomb", 1);
		PlayerPrefs.SetInt("survivor", 2);
		// After a restart on the same folder the bomb count of 1 stays, while survivor goes back
		// to 1.
		Play.Restart();
		Play.Do("wait 501");
		Assert.Equal(1, Play.Saved("bomb"));
		Assert.Equal(1, Play.Saved("survivor"));
	}

	[Fact]
	public void SoundButtonTogglesMusicAndClicksAndTheChoiceSurvivesARestart() {
		Play.Start();
		Assert.Contains("sound music", Play.Do("wait 501"));
		Assert.Equal(2, Play.Saved("issound"));
		Assert.True(Play.Find("Menu").GetComponent<AudioSource>().isPlaying);

		// Turning sound off saves issound=1, stops the menu music and shows the pressed image;
		// clicks stay silent until sound is turned back on.
		Play.Do("tap SoundBtn");
		Assert.Equal(1, Play.Saved("issound"));
		Assert.False(Play.Find("Menu").GetComponent<AudioSource>().isPlaying);
		Assert.True(Play.Active("SoundBtn/pressed"));
		Assert.False(Play.Active("SoundBtn/normal"));
		Assert.DoesNotContain("sound click", Play.Do("tap MapBtn"));

		Assert.Contains("sound click", Play.Do("tap SoundBtn"));
		Assert.Equal(2, Play.Saved("issound"));
		Assert.True(Play.Active("SoundBtn/normal"));
		Assert.Contains("sound click", Play.Do("tap MapBtn"));

		Play.Do("tap SoundBtn");
		// Turning sound off before a restart keeps the music off and the button pressed.
		Play.Restart();
		Assert.DoesNotContain("sound music", Play.Do("wait 501"));
		Assert.True(Play.Active("SoundBtn/pressed"));
	}

	[Fact]
	public void MenuButtonsOpenTheMapTheSurvivalLevelAndTheirAddresses() {
		Play.Start();
		Play.Do("wait 500");
		Assert.Contains("open https://games.example/", Play.Do("tap MapBtn"));
		Assert.Contains("open https://social.example/profile", Play.Do("tap FacebookBtn"));
		Assert.Contains("scene level", Play.Do("tap RankBtn"));
		// RankBtn also saves survivor=2.
		Assert.Equal(2, Play.Saved("survivor"));

		Play.Start();
		Assert.Contains("scene map", Play.Do("wait 500", "tap PlayBtn"));
	}

	[Fact]
	public void ButtonShowsPressedUntilATouchEnds() {
		Play.Start();
		Play.Do("wait 500");
		Play.Hold(Play.Find("PlayBtn").transform.position, KeyCode.Mouse0, 1);
		// The button stays pressed while held; a tap elsewhere brings back its normal image.
		Assert.True(Play.Active("PlayBtn/pressed"));
		Assert.False(Play.Active("PlayBtn/normal"));
		Play.Do("tap 20,20");
		Assert.True(Play.Active("PlayBtn/normal"));
		Assert.False(Play.Active("PlayBtn/pressed"));
	}
}
