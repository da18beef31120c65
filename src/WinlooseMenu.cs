/*
 * Handles win/lose screen buttons: MAINMENU loads the menu scene, while NEXT and RETRY both load
 * the level scene.
 */
using UnityEngine;

public class WinlooseMenu : MonoBehaviour {
	public enum WinLooseButton {MAINMENU, RETRY, NEXT};
	public WinLooseButton menuBtn = WinLooseButton.RETRY;
	
	// Use this for initialization
	void Start () {
	
	}
	
	void OnClick() {
		switch(menuBtn) {
		case WinLooseButton.MAINMENU :
			Debug.Log("TYRES");
			Application.LoadLevel("menu");
			break;
		// Both cases load the same scene.
		case WinLooseButton.NEXT :
			Application.LoadLevel("level");
			break;
		case WinLooseButton.RETRY :
			Application.LoadLevel("level");
			break;
		}

	}
}
