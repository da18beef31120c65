/*
 * A button whose OnClick returns to the menu scene.
 */
using UnityEngine;

public class MapMenu : MonoBehaviour {
	public enum MapButton {MAINMENU};
	public MapButton menuBtn = MapButton.MAINMENU;
	
	void OnClick() {
		switch(menuBtn) {
		case MapButton.MAINMENU :
			Debug.Log("TYRES");
			Application.LoadLevel("menu");
			break;
		}
		
	}
}
