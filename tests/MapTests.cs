/*
 * Checks the map scene: fifty level nodes grouped into roads, node images picked from saved node
 * states, a selector that follows taps or a held mouse and opens the shop on a second tap, and a
 * dragged map that keeps sliding, then stops at its ends.
 */
using UnityEngine;
using Xunit;

public class MapTests {
	[Fact]
	public void MapBuildsFiftyNumberedNodesShowingTheirSavedStates() {
		Play.Open("map", 1, "NODESTATE_2=3", "NODESTATE_3=4", "NODESTATE_4=1");
		for (int level = 1; level <= 50; level++) {
			GameObject node = Play.Find("NODE_" + level);
			// There are five nodes per road: level 12 sits under ROAD_(12 - 1) / 5 = ROAD_2, and
			// level 5 under ROAD_0.
			Assert.Equal("ROAD_" + (level - 1) / 5, node.transform.parent.name);
			Assert.Equal(level.ToString(), Play.Label(node));
		}
		// Node 1 with no save and node 3 with state 4 show avatar_star; states 3 and 1 show the
		// three- and one-star images.
		Assert.True(Play.Active("Map/ROAD_0/NODE_1/avatar_star"));
		Assert.True(Play.Active("Map/ROAD_0/NODE_1/avatar2"));
		Assert.True(Play.Active("Map/ROAD_0/NODE_2/avatar_3star"));
		Assert.False(Play.Active("Map/ROAD_0/NODE_2/avatar_star"));
		Assert.True(Play.Active("Map/ROAD_0/NODE_3/avatar_star"));
		Assert.True(Play.Active("Map/ROAD_0/NODE_4/avatar_1star"));
		Assert.True(Play.Active("Map/ROAD_0/NODE_5/avatar1"));
		Assert.False(Play.Active("Map/ROAD_0/NODE_5/avatar2"));
	}

	[Fact]
	public void SelectorStartsOnTheSavedLevelWithTheMapScrolledToItsRoad() {
		Play.Open("map", 1, "SELECTED_LEVEL=12", "NODESTATE_12=4");
		Play.Do("wait 1");
		Assert.Equal("NODE_12", Play.Find("Selector").transform.parent.name);
		// Level 12 is on ROAD_2, so the map rests at y = -2 * 7.91.
		Assert.Equal(-2 * 7.91f, Play.Find("Map").transform.position.y, 3);

		Play.Open("map");
		Play.Do("wait 1");
		Assert.Equal("NODE_1", Play.Find("Selector").transform.parent.name);
	}

	[Fact]
	public void TappingAnOpenNodeSelectsItAndTappingAgainOpensTheShop() {
		Play.Open("map", 1, "NODESTATE_2=3", "NODESTATE_3=4");
		// NODE_5 has no saved state, so tapping it neither selects nor saves anything.
		Assert.DoesNotContain("scene", Play.Do("tap NODE_5", "tap Selected"));
		Assert.Null(Play.Saved("SELECTED_LEVEL"));

		Play.Do("tap NODE_3");
		Assert.Equal("Selected", Play.Find("Selector").transform.parent.name);
		Assert.Equal(3, Play.Saved("SELECTED_LEVEL"));
		Assert.Contains("scene shop", Play.Do("tap Selected"));
		Assert.Equal(3, Play.Saved("SELECTED_LEVEL"));

		Play.Open("map", 1, "NODESTATE_2=3");
		// Holding the mouse three frames on NODE_2 selects it once the release is seen on the next
		// frame.
		Assert.DoesNotContain("scene", Play.Hold(Play.Find("NODE_2").transform.position, KeyCode.Mouse0, 3) + Play.Do("wait 1"));
		Assert.Equal("Selected", Play.Find("Selector").transform.parent.name);
		Assert.Contains("scene shop", Play.Do("click Selected"));
		Assert.Equal(2, Play.Saved("SELECTED_LEVEL"));
	}

	[Fact]
	public void DraggingScrollsTheMapFlingsOnAndStopsAtTheEnds() {
		Play.Open("map");
		Transform map = Play.Find("Map").transform;
		Play.Do("drag 700,500 700,300");
		float dragged = map.position.y;
		Assert.True(dragged < 0);
		Play.Do("wait 30");
		// After the release the map keeps moving down by more than 0.08 a frame for 30 frames,
		// then halts within 100.
		Assert.True(map.position.y < dragged - 30 * 0.08f + 0.01f);
		Play.Do("wait 100");
		float stopped = map.position.y;
		Play.Do("wait 10");
		Assert.Equal(stopped, map.position.y);

		Play.Do("drag 700,300 700,500", "wait 100", "drag 700,300 700,500", "wait 100");
		Assert.InRange(map.position.y, 0, 0.1f);

		Play.Open("map", 1, "SELECTED_LEVEL=50");
		Play.Do("drag 700,500 700,300", "wait 100");
		// From level 50, an upward drag leaves the map within 0.1 below -71.19.
		Assert.InRange(Play.Find("Map").transform.position.y, -71.19f - 0.1f, -71.19f);
	}

	[Fact]
	public void MenuButtonGoesBackToTheMenu() {
		Play.Open("map");
		Assert.Contains("scene menu", Play.Do("tap MenuBtn"));
		Play.Open("map");
		Assert.Contains("scene menu", Play.Do("click MenuBtn"));
	}
}
