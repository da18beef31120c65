/*
 * Routes in-game button clicks: OnClick switches on the menuBtn value set on each button, and
 * either loads the menu scene or calls the matching method on the GameManager component of GM.
 */
using UnityEngine;

public class IngameMenu : MonoBehaviour {
	public enum MenuButton {MAINMENU, RETRY, PLAY, BOMB, ELECTRIC, FINGER, PAUSE, NEXT};
	public MenuButton menuBtn = MenuButton.FINGER;
	public GameObject GM;


	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// FINGER has no case, so a button left at the default value does nothing when clicked.
	/// </summary>
	void OnClick() {
		switch (menuBtn) {
		case MenuButton.MAINMENU:
			Debug.Log ("TYRES");
			Application.LoadLevel ("menu");
			break;
		case MenuButton.PAUSE:
			GM.GetComponent<GameManager> ().showPause (true);
			break;
		case MenuButton.PLAY:
			GM.GetComponent<GameManager> ().doResume ();
			break;
		case MenuButton.NEXT:
			GM.GetComponent<GameManager> ().doNext ();
			break;
		case MenuButton.RETRY :
			GM.GetComponent<GameManager>().doReset();
			break;
		case MenuButton.ELECTRIC:
			GM.GetComponent<GameManager>().doElectric();
			break;
		case MenuButton.BOMB:
			GM.GetComponent<GameManager>().doBomb();
			break;
		}
		
	}
}
