// Stand-in for the RevMob ad SDK: it shows no ads and calls nothing outside; a banner only prints
// one line when it is shown or hidden.
using System;
using System.Collections.Generic;

public class RevMob {
	public enum Position {TOP};

	public static RevMob Start(Dictionary<string, string> appIds, string gameObjectName)
	{
		return new RevMob();
	}

	public RevMobBanner CreateBanner(Position position, int x, int y, int width, int height)
	{
		return new RevMobBanner();
	}
}

public class RevMobBanner {
	public void Show()
	{
		Console.WriteLine("banner shown");
	}

	public void Hide()
	{
		Console.WriteLine("banner hidden");
	}
}
