/*
 * Drives the shop scene: number labels for the saved score and items, buying with confirmation
 * when the score covers the price, a spray gained by sharing an image, and leaving for the level
 * by tap or click.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class ShopTests {
	[Fact]
	public void ShopShowsTheSavedScoreAndItemCounts() {
		Play.Open("shop", 1, "score=1234", "bomb=7", "electric=3", "spray=0");
		Assert.Equal("1234", Play.Label(Play.Find("Shop")));
		Assert.Equal("7", Play.Label(Play.Find("BombItem")));
		Assert.Equal("3", Play.Label(Play.Find("ElectricItem")));
		Assert.Equal("0", Play.Label(Play.Find("SprayItem")));
	}

	[Fact]
	public void SevenDigitScoresShowAllTheirDigits() {
		Play.Open("shop", 1, "score=9500000");
		Assert.Equal("9500000", Play.Label(Play.Find("Shop")));
		Play.Open("shop", 1, "score=12345678");
		// Scores above seven digits show as 9999999.
		Assert.Equal("9999999", Play.Label(Play.Find("Shop")));
	}

	[Fact]
	public void BuyingSpendsPointsOnlyWhenThereAreEnough() {
		Play.Open("shop", 1, "score=500", "bomb=5", "electric=5");
		Play.Do("tap BuyBombBtn");
		Assert.NotNull(Play.Find("Confirm"));
		// A bomb pack costs 300 and adds 3: 500 becomes 200, and 5 bombs become 8.
		Play.Do("tap ConfirmBtn");
		Assert.Equal(200, Play.Saved("score"));
		Assert.Equal(8, Play.Saved("bomb"));
		Assert.Equal("200", Play.Label(Play.Find("Shop")));

		Play.Do("tap BuyBombBtn");
		// With 200 left, the bomb buy shows NotEnough instead of Confirm.
		Assert.NotNull(Play.Find("NotEnough"));
		Assert.Null(Play.Find("Confirm"));

		Play.Do("tap BuyElectricBtn", "tap ConfirmBtn");
		// Electric costs 150 for 3: 200 becomes 50, and 5 becomes 8.
		Assert.Equal(50, Play.Saved("score"));
		Assert.Equal(8, Play.Saved("electric"));
		Assert.Equal(8, Play.Saved("bomb"));
	}

	[Fact]
	public void SprayForAShareSavesTheLogoAsPngAndSendsTheIntent() {
		Play.Open("shop", 1, "spray=1");
		// With no score saved, confirming the spray writes one PNG into the data folder and prints
		// the Android share intent calls; sprays go up by 2.
		string output = Play.Do("tap BuySprayBtn", "tap ConfirmBtn");
		string[] pngs = Directory.GetFiles(Play.data, "*.png");
		Assert.Single(pngs);
		Assert.Equal(new byte[] {0x89, (byte)'P', (byte)'N', (byte)'G'}, File.ReadAllBytes(pngs[0])[..4]);
		Assert.Contains("java android.content.Intent.setAction(android.content.Intent.ACTION_SEND)", output);
		Assert.Contains("java android.content.Intent.putExtra(android.content.Intent.EXTRA_STREAM, android.net.Uri.parse(file://" + pngs[0] + "))", output);
		Assert.Contains("java android.content.Intent.setType(image/png)", output);
		Assert.Contains("java com.unity3d.player.UnityPlayer.currentActivity.startActivity(android.content.Intent.createChooser(android.content.Intent, Share using))", output);
		Assert.Equal(3, Play.Saved("spray"));

		Play.Do("wait 60", "tap BuySprayBtn", "tap ConfirmBtn");
		// A second share 60 frames later still leaves a single PNG and brings sprays to 5.
		Assert.Single(Directory.GetFiles(Play.data, "*.png"));
		Assert.Equal(5, Play.Saved("spray"));
	}

	[Fact]
	public void NextOpensTheLevel() {
		Play.Open("shop");
		Assert.Contains("scene level", Play.Do("tap NextBtn"));
	}

	[Fact]
	public void HoldingTheMouseOnButtonsDoesTheSame() {
		Play.Open("shop", 1, "score=400", "electric=1");
		Play.Do("click BuyElectricBtn", "click ConfirmBtn");
		// Clicks buy as taps do: 400 - 150 = 250 points, and 1 + 3 = 4 electric.
		Assert.Equal(250, Play.Saved("score"));
		Assert.Equal(4, Play.Saved("electric"));
		Assert.Contains("scene level", Play.Do("click NextBtn"));
	}
}
