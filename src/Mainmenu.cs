/*
 * Runs the main menu. Start seeds item counts the first time, resets the survivor flag, and syncs
 * the background audio and the sound button's two child images with the saved sound setting. Each
 * frame doTouch reads the first touch. A touch start sets isselected. On release it raycasts from
 * the touch point and acts on the hit object's name: it loads a scene, opens a page, or toggles
 * sound.
 */
using UnityEngine;

public class Mainmenu : MonoBehaviour {
	int time;
	RaycastHit hit = new RaycastHit();
	private Ray ray;
	private Vector2 startPos;
	public GameObject soundBtn;
	GameObject soundNormal;
	GameObject soundPressed;
	AudioSource sound;
	public AudioClip buttonSound;
	bool isselected;
	/// <summary>
	/// Sound setting: 2 means on and 1 means off.
	/// </summary>
	int issoundon = 2;
	// Use this for initialization
	void Start () {
		time = 0;

	

		// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install takes this branch and
		// gets the starting counts.
		int firsttime=PlayerPrefs.GetInt("firtstime");
		if(firsttime<=0){
			PlayerPrefs.SetInt("bomb",5);
			PlayerPrefs.SetInt("spray",2);
			PlayerPrefs.SetInt("electric",5);
			PlayerPrefs.SetInt("firtstime",1);
			PlayerPrefs.SetInt("score",0);
		}
		// Reset to 1 on every visit; only the RankBtn path sets it to 2 before loading the level
		// scene.
		PlayerPrefs.SetInt("survivor", 1);

		issoundon = PlayerPrefs.GetInt ("issound");
		// An unset value (0) defaults to on, and the normalized value is written back so other
		// scenes read 1 or 2.
		if (issoundon <= 0) {
			issoundon=2;
		}
		PlayerPrefs.SetInt("issound", issoundon);


		soundNormal = soundBtn.transform.FindChild("normal").gameObject;
		soundPressed = soundBtn.transform.FindChild("pressed").gameObject;
		soundNormal.SetActive (issoundon == 2);
		soundPressed.SetActive (issoundon == 1);
		sound=GetComponent<AudioSource> ();
		if (issoundon == 2) {
			sound.Play ();
		} else {
			sound.Pause();		
		}

	}

	// Update is called once per frame
	void Update () {

		doTouch ();
		
		if (time > 10000) {
			time = 10000;
		}
	}

	void doTouch ()
	{
		if (Input.touchCount > 0) {
			var touch = Input.GetTouch(0);
			print ("touch");
			switch (touch.phase) {
			case TouchPhase.Began :
									// Only the SoundBtn branch clears this, so a RankBtn press
									// needs a touch to have begun first.
									isselected=true;
									break;
			case TouchPhase.Moved:
				break;
			case TouchPhase.Ended :
				
				startPos=touch.position;
				ray = Camera.main.ScreenPointToRay (startPos);
				// Only colliders within 100 units of the lifted touch point are acted upon.
				if (Physics.Raycast (ray, out hit, 100)) {
					if (hit.transform.name.Equals ("RankBtn")) {
						if (issoundon == 2) {
								sound.PlayOneShot(buttonSound);
						}
						if (isselected) {
									PlayerPrefs.SetInt("survivor", 2);
									Application.LoadLevel("level");

						}
						
					} else if (hit.transform.name.Equals ("PlayBtn")) {
									Application.LoadLevel ("map");
									if (issoundon == 2) {
											sound.PlayOneShot (buttonSound);
									}
					} else if (hit.transform.name.Equals ("MapBtn")) {
						if (issoundon == 2) {
							sound.PlayOneShot(buttonSound);
						}
						Application.OpenURL("https://games.example/");
					} else if (hit.transform.name.Equals ("SoundBtn")) {
						if(isselected){
							// Flips between 2 and 1; Start has already normalized the value to one
							// of these.
							if (issoundon == 2) {
									issoundon = 1;
							} else if (issoundon == 1) {
									issoundon = 2;
							}
							PlayerPrefs.SetInt("issound", issoundon);
							// Turning on resumes the paused background audio and swaps the visible
							// image; turning off pauses it.
							if (issoundon == 2) {
									sound.Play ();
									sound.PlayOneShot(buttonSound);
									soundPressed.SetActive (false);
									soundNormal.SetActive (true);
							} else {
									sound.Pause ();
									soundPressed.SetActive (true);
									soundNormal.SetActive (false);
							}		
							isselected=false;
						}
					} else if (hit.transform.name.Equals ("FacebookBtn")) {
						Application.OpenURL ("https://social.example/profile");
						if (issoundon == 2) {
							sound.PlayOneShot (buttonSound);
						}
					}
				}
					break;
			}
		}
	}

}
