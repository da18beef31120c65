/*
 * Runs the shop screen after a level: it shows the saved score and lets the player spend it on
 * bomb (300) or electric (150) items and take a spray item by sharing an image. A buy button sets
 * mode and opens Confirm if the score is enough, otherwise it shows notEnough. ConfirmBtn then
 * runs the doBuy method that matches mode. Touches choose on touch-down and confirm on release,
 * while the left mouse button does both through selection on every frame it is held. NextBtn loads
 * the "level" scene.
 */
using UnityEngine;

public class YourScore : MonoBehaviour {
	RaycastHit hit = new RaycastHit();
	private Ray ray;
	private Vector2 startPos;
	public GameObject number;
	private int score = 1000;
	private GameObject label;
	public GameObject Bombitem;
	public GameObject Electricitem;
	public GameObject Sprayitem;
	private bool isbombselected;
	private bool iselectricselected;
	private BombItem bi;
	private ElectricItem ei;
	private SprayItem si;
	public GameObject Confirm;
	public GameObject ElectricBtn;
	public GameObject BombBtn;
	public GameObject notEnough;
	public GameObject tip;
	/// <summary>
	/// 0 means no pending choice, 1 electric, 2 bomb, 3 spray; the buy buttons check for 0, so a
	/// second choice is ignored until a purchase clears it.
	/// </summary>
	private int mode;
	int time=0;
	int issoundon = 2;
	AudioSource sound;
	public AudioClip buttonSound;

	/// <summary>
	/// Texture of the sprite on the scene object named "Logo"; SavePhoto encodes it as the image to
	/// share.
	/// </summary>
	Texture2D logo;

	bool isphotosaved;
	string photopath = string.Empty;

	void Awake() {
		// A negative saved score is raised to 0 and written back at once.
		score = PlayerPrefs.GetInt("score");
		if(score<0)
		{
			score = 0;
			PlayerPrefs.SetInt("score", score);
		}
		setScore (score);
		ei = Electricitem.GetComponent<ElectricItem>();
		bi = Bombitem.GetComponent<BombItem>();
		si = Sprayitem.GetComponent<SprayItem>();
		isbombselected = false;
		iselectricselected = false;
		sound = GetComponent<AudioSource>();
		issoundon = PlayerPrefs.GetInt("issound");

		logo = GameObject.Find("Logo").GetComponent<SpriteRenderer>().sprite.texture;
	}
	
	/// <summary>
	/// Unlike addScore, this only updates the shown number and does not write to PlayerPrefs.
	/// </summary>
	public void setScore(int sc)
	{
		score = sc;
		setLabel (score);
	}

	/// <summary>
	/// Example: score 400 plus -300 leaves 100, which is saved and redrawn; a result below 0
	/// becomes 0.
	/// </summary>
	public void addScore(int sc)
	{
		score += sc;
		if(score<0)
		{
			score = 0;
		}

		PlayerPrefs.SetInt("score", score);
		setLabel (score);
	}
	private void setLabel(int num )
	{
		if (label != null) {
			Destroy(label);
		}
		label = number.GetComponent<NumberController >().getNumber (num, 0.4f);
		label.transform.parent = transform;
		label.transform.localPosition = new Vector3 (-0.5f, -0.5f, 0);
		label.transform.localScale= new Vector3(0.7f,0.7f,1.0f);
		label.SetActive(true);	
	}

	void Update () {		
		time++;
		doTouch ();
		selection ();
		if(time > 10000)
		{
			time = 10000;
		}
	}

	/// <summary>
	/// Rechecks the score at confirm time; example: 450 becomes 150 and the bomb item gets 3. mode
	/// clears only when the purchase goes through.
	/// </summary>
	public void doBuyBomb()
	{
		if (mode > 0 && score>=300)
		{
			mode = 0;
			addScore(-300);
			bi.addPower(3);
			Debug.Log("SCORE"+score);
		}
	}

	/// <summary>
	/// No score check or deduction: any pending mode grants 2 spray uses.
	/// </summary>
	public void doBuySpray()
	{
		if (mode > 0 )
		{
			mode = 0;
			si.addPower(2);
		}
	}

	/// <summary>
	/// Same pattern as doBuyBomb at 150 points; example: 200 becomes 50 and the electric item gets
	/// 3.
	/// </summary>
	public void doBuyElectric()
	{
		if (mode>0 && score>=150)
		{
			mode = 0;
			addScore(-150);
			ei.addPower(3);
			Debug.Log("SCORE"+score);
		}
	}

	private void doTouch()
	{
		if(Input.touchCount>0)
		{
			Touch t = Input.GetTouch(0);
			print ("touch");
			switch(t.phase)
			{
			// Touch-down only picks an item and shows Confirm or notEnough; nothing is bought
			// until release.
			case TouchPhase.Began:
				startPos = t.position;
				ray = Camera.main.ScreenPointToRay(startPos);			
				if(Physics.Raycast(ray ,out hit, 100))
				{
					if(hit.transform.name.Equals("BuyBombBtn"))
					{
						if(issoundon==2){
							sound.PlayOneShot(buttonSound);
						}
						if(mode == 0)
						{
							mode = 2;
							if(score < 300)
							{
								mode = 0;
								notEnough.SetActive(true);
								Confirm.SetActive(false);
							}else{
								Confirm.SetActive(true);
								notEnough.SetActive(false);
							}
							tip.SetActive(false);
						}
					}
					if(hit.transform.name.Equals("BuyElectricBtn"))
					{
						if(issoundon==2){
							sound.PlayOneShot(buttonSound);
						}
						if(mode == 0)
						{
							mode = 1;
							if(score < 150)
							{
								mode = 0;
								notEnough.SetActive(true);
								Confirm.SetActive(false);
							}else{
								Confirm.SetActive(true);
								notEnough.SetActive(false);
							}
							tip.SetActive(false);
						}
					}
					if(hit.transform.name.Equals("BuySprayBtn"))
					{
						if(issoundon==2){
							sound.PlayOneShot(buttonSound);
						}
						if(mode == 0)
						{
							mode = 3;
							Confirm.SetActive(true);
							tip.SetActive(false);
						}
					}
					if(hit.transform.name.Equals("NextBtn"))
					{
						if(issoundon==2){
							sound.PlayOneShot(buttonSound);
						}
					}
				}
				break;
			case TouchPhase.Moved:					
				break;
			// Release runs a second raycast, so ConfirmBtn and NextBtn act on where the finger
			// lifts.
			case TouchPhase.Ended:	
				startPos = t.position;
				ray = Camera.main.ScreenPointToRay(startPos);
				
				if(Physics.Raycast(ray ,out hit, 100))
				{
					if(hit.transform.name.Equals("ConfirmBtn"))
					{ 
						if(issoundon==2){
							sound.PlayOneShot(buttonSound);
						}
						Confirm.SetActive(false);
						if(mode == 1)
						{
							doBuyElectric();
						}else if(mode == 2)
						{
							doBuyBomb();
						}else if(mode == 3)
						{
							// The spray choice shares the image before granting the uses.
							DoShare();
							doBuySpray();
						}
						ElectricBtn.SetActive(true);
						BombBtn.SetActive(true);
						tip.SetActive(true);
					}
					if(hit.transform.name.Equals("NextBtn"))
					{
						Application.LoadLevel("level");
						if(issoundon==2){
							sound.PlayOneShot(buttonSound);
						}
					}
				}
				break;
			}
		}
	}

	/// <summary>
	/// Mouse version of the touch flow; GetKey is true on every held frame, so picking and
	/// confirming both happen here without sounds, and the else-if chain handles at most one buy or
	/// confirm button per frame.
	/// </summary>
	private void selection() {
		if (Input.GetKey(KeyCode.Mouse0)) {			
			startPos = Input.mousePosition;
			ray = Camera.main.ScreenPointToRay(startPos);			
			if(Physics.Raycast(ray ,out hit, 100))
			{
				if(hit.transform.name.Equals("BuyBombBtn"))
				{
					if(mode == 0)
					{
						mode = 2;
						if(score < 300)
						{
							mode = 0;
							notEnough.SetActive(true);
							Confirm.SetActive(false);
						}else{
							Confirm.SetActive(true);
							notEnough.SetActive(false);
						}
						tip.SetActive(false);
					}
				}else if(hit.transform.name.Equals("BuyElectricBtn"))
				{
					if(mode == 0)
					{
						mode = 1;
						if(score < 150)
						{
							mode = 0;
							notEnough.SetActive(true);
							Confirm.SetActive(false);
						}else{
							Confirm.SetActive(true);
							notEnough.SetActive(false);
						}
						tip.SetActive(false);
					}
					Debug.Log("EEE");
				}else  if(hit.transform.name.Equals("BuySprayBtn"))
				{
					if(mode == 0)
					{
						mode= 3;
						Confirm.SetActive(true);
						tip.SetActive(false);
					}
				}else  if(hit.transform.name.Equals("ConfirmBtn"))
				{
					Confirm.SetActive(false);
					if(mode == 1)
					{
						doBuyElectric();
					}else if(mode == 2)
					{
						doBuyBomb();
					}else if(mode == 3)
					{
						DoShare();
						doBuySpray();
					}
					ElectricBtn.SetActive(true);
					BombBtn.SetActive(true);
					tip.SetActive(true);
				}
				if(hit.transform.name.Equals("NextBtn"))
				{
					Application.LoadLevel("level"); 
				}
			}
		}
	}

	/// <summary>
	/// Writes the PNG only once per instance; later calls keep the first photopath, named from the
	/// current time in the persistent data folder.
	/// </summary>
	public void SavePhoto()
	{
		if(isphotosaved)
		{
			return;
		}
		
		byte[] bytes = logo.EncodeToPNG();			
		photopath = System.IO.Path.Combine(Application.persistentDataPath, System.DateTime.Now.ToString("yyyy-MM-dd-HHmmss") + ".png");
		System.IO.File.WriteAllBytes( photopath, bytes ); 
		Debug.Log("IMAGE = "+photopath);
		
		isphotosaved = true;
	}

	
	public void DoShare() {																														
	
		SavePhoto();

		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));				
		AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
		AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://"+photopath);	
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
		intentObject.Call<AndroidJavaObject>("setType", "image/png");
		
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");		
		
		AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share using");
		currentActivity.Call("startActivity", jChooser);

	}
}
