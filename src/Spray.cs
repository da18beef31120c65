/*
 * Runs a limited-use spray weapon whose use count is stored in PlayerPrefs under "spray" and shown
 * as a number label. While selected, the first touch drags the spray icon, and lifting the finger
 * calls doFire, which spends one use and turns on the spray animation and isonfire. Update counts
 * frames from that fire: from frame 30 the fire is over, and at frame 40 doReset puts every piece
 * back, saves the count and deselects. ZombieController reads isOnFire and isOnRadius each frame
 * to decide hits.
 */
using UnityEngine;

public class Spray : MonoBehaviour {
	RaycastHit hit = new RaycastHit();
	private int time=0;
	private float x;
	private float y;
	private float z;
	private float step;
	private int power = 10;
	private Ray ray;
	private Vector2 startPos;
	private bool isonfire;

	float radius = 4;
	private GameObject anim;
	private GameObject spray;
	private GameObject disable;

	private bool isSelected = false;

	int issoundon = 2;
	AudioSource sound;
	public AudioClip spraysound;

	private Animator sp;
	public GameObject number;
	private GameObject label;
	private float sc = 1;
	void Awake() {
	
		// defaultWidth is a float, so the division is not integer: a 1536-pixel-wide screen gives
		// sc 2, which doubles the hit box and touch offsets.
		float defaultWidth = 768;
		sc = Screen.width/defaultWidth;

		anim = transform.FindChild("anim").gameObject;
		spray =  transform.FindChild("spray").gameObject;
		disable = transform.FindChild("disable").gameObject;
		// A count below zero is raised to 0, so the icons below show the disabled state.
		power = PlayerPrefs.GetInt("spray");
		if(power<0)
		{
			power = 0;
		}
		setLabel (power);
		// Only one of the two icons is visible: the spray icon while uses remain, the disable icon
		// at zero.
		spray.SetActive(power>0);
		disable.SetActive(power<=0);
		sound = GetComponent<AudioSource>();
		issoundon = PlayerPrefs.GetInt("issound");
	}

	/// <summary>
	/// Start runs after Awake has found the children, and keeps the spray icon's starting position
	/// for doReset to return all three pieces to.
	/// </summary>
	void Start () {
		x = spray.transform.position.x;
		y = spray.transform.position.y;
		z = spray.transform.position.z;
	}

	/// <summary>
	/// Destroys the previous label before making a new one, so only one number is ever attached;
	/// the new label is parented to this object, slightly below it and at half scale.
	/// </summary>
	private void setLabel(int num )
	{
		if (label != null) {
			Destroy(label);
		}
		label = number.GetComponent<NumberController >().getNumber (num, 0.4f);
		label.transform.parent = transform;
		label.transform.localPosition = new Vector3 (0, -0.2f, 0);
		label.transform.localScale= new Vector3(0.5f,0.5f,1.0f);
		label.SetActive(true);

	}

	/// <summary>
	/// Besides moving pieces back, this is where a spent use is written to PlayerPrefs; clearing
	/// isSelected stops Update until setSelected(true) is called again.
	/// </summary>
	public void doReset()
	{
		spray.transform.position = new Vector3 (x, y, z);
		anim.transform.position = new Vector3 (x, y, z);
		disable.transform.position = new Vector3 (x, y, z);
		spray.SetActive(power>0);
		disable.SetActive(power<=0);
		isSelected = false;
		isonfire = false;
		PlayerPrefs.SetInt("spray", power);
		setLabel(power);
	}

	public void setSelected(bool ison)
	{
		isSelected = ison;
		if (!ison) {
			anim.SetActive (false);	
			isonfire = false;	
		}
	}

	/// <summary>
	/// When spending (po below zero), isonfire is decided from the count before the change.
	/// Spending the last use therefore still marks the spray active and shows it; a purchase
	/// changes the count alone.
	/// </summary>
	private void addPower(int po)
	{
		if(power >0 && po<0)
		{
			isonfire = true;
		}
		power+=po;
		if(power<0)
		{
			power = 0;
		}
		if(po<0)
		{
			setFire (isonfire);
		}
	}
	
	/// <summary>
	/// A purchase passes a positive count, so addPower never calls setFire on this path.
	/// </summary>
	public void buyPower(int po)
	{
		addPower(po);
	}

	/// <summary>
	/// Example with one use left: setFire(true) shows the animation, then addPower(-1) sets
	/// isonfire from the old count 1, drops power to 0 and keeps the animation on.
	/// </summary>
	public void doFire()
	{
		if (isonfire) {
			return;		
		}
		// Zeroing time restarts the 30-frame fire window and the 40-frame reset in Update.
		time = 0;
		setFire (power>0);
		if(power>0)
		{
			addPower(-1);
			if(issoundon==2){
				sound.PlayOneShot(spraysound);
			}
		}

	}

	/// <summary>
	/// The spray icon is re-shown whatever the argument; only the animation follows it.
	/// </summary>
	private void setFire(bool ison)
	{
		anim.SetActive (ison);	
		spray.SetActive (true);
	}

	public bool isOnFire()
	{
		return isonfire;
	}

	/// <summary>
	/// A box test around the animation, not a circle: half-width 2.2*sc, half-height 1.0*sc. With
	/// sc 1 and the animation at (0, -1), a point at (2, -0.5) is inside and one at (2.5, -1) is
	/// not.
	/// </summary>
	public bool isOnRadius(Vector3 p)
	{
		float dx = Mathf.Abs (p.x - anim.transform.position.x);
		float dy = Mathf.Abs (p.y - anim.transform.position.y);
		return dx < 2.2f*sc && dy <1.0f*sc;
	}

	public bool isPower()
	{
		return power >0;
	}
	
	void Update () {
		if (!isSelected)
						return;
		doTouch ();
		// time is zeroed only by doFire, so the thresholds below count frames since the last fire.
		time++;
		if (time >= 30) {
						isonfire = false;
						anim.SetActive (false);	
				}
		if(time==40)
		{
			doReset();
		}
		// Clamping keeps the counter from growing without bound while selected.
		if(time > 10000)
		{
			time = 10000;
		}
	}

	/// <summary>
	/// Reads only the first touch; while a fire is running, the pieces stay where they are.
	/// </summary>
	private void doTouch() {
		if(Input.touchCount>0)
		{
			Touch t = Input.GetTouch(0);
			print ("touch");
			switch(t.phase)
			{
			case TouchPhase.Began:
				startPos = t.position;
				if(!isonfire)
				{
					Vector3 p = Camera.main.ScreenToWorldPoint(new Vector3(t.position.x, t.position.y, 0));
					// The animation is offset by (-0.67, -1.3)*sc from the finger so it lines up
					// with the spray icon, which sits at the finger itself.
					anim.transform.position = new Vector3(p.x-0.67f*sc, p.y-1.3f*sc, 0);				
					spray.transform.position = new Vector3(p.x, p.y, 0);	
					disable.transform.position = new Vector3(p.x, p.y , 0);	
					anim.SetActive (false);
					label.SetActive(false);
				}
				ray = Camera.main.ScreenPointToRay(startPos);				
				if(Physics.Raycast(ray ,out hit, 100))
				{
				}
				break;
			case TouchPhase.Moved:					
				if(!isonfire)
				{
					Vector3 p = Camera.main.ScreenToWorldPoint(new Vector3(t.position.x, t.position.y, 0));
					anim.transform.position = new Vector3(p.x-0.67f*sc, p.y-1.3f*sc, 0);	
					spray.transform.position = new Vector3(p.x, p.y, 0);		
					disable.transform.position = new Vector3(p.x, p.y, 0);	
					anim.SetActive (false);	
					spray.SetActive (power>0);
					disable.SetActive (power<=0);
				}
				break;
			// Lifting the finger hides both icons and fires at the last finger position.
			case TouchPhase.Ended:	
				if(!isonfire)
				{
					Vector3 p = Camera.main.ScreenToWorldPoint(new Vector3(t.position.x, t.position.y, 0));
					anim.transform.position = new Vector3(p.x-0.67f*sc, p.y-1.3f*sc, 0);				
					spray.transform.position = new Vector3(p.x, p.y, 0);			
					anim.SetActive (false);	
					spray.SetActive (false);
					disable.SetActive (false);
					doFire ();
				}
				break;
			}
		}
	}
}
