/*
 * Runs a horizontal electric line weapon whose use count is stored in PlayerPrefs under
 * "electric". Its anim icon shows one of four animator states depending on how many uses are left.
 * While the weapon is selected, a touch or a held right mouse button moves the icon to the pointer
 * and sets the line (tiadien) to the pointer's height at x 0. Releasing the touch fires it, and so
 * does each frame of holding the mouse button. oy keeps that height for ZombieController, which
 * kills a zombie near it while isonfire is set. Update ends the fire after 50 frames and resets
 * and deselects at frame 60.
 */
using UnityEngine;

public class Voltaire : MonoBehaviour {
	RaycastHit hit = new RaycastHit();
	private int time=0;
	private float x;
	private float y;
	private float z;
	/// <summary>
	/// World y of the last aim; getY returns it and ZombieController compares each zombie's y
	/// against it.
	/// </summary>
	private float oy;
	private float step;
	private int power = 10;
	private GameObject anim;
	private GameObject tiadien;
	private Ray ray;
	private Vector2 startPos;

	private bool isSelected = false;
	private bool isonfire;

	int issoundon = 2;
	AudioSource sound;
	public AudioClip lightsound;

	public GameObject number;
	private GameObject label;


	/// <summary>
	/// Start runs after Awake has found tiadien and keeps its starting position; doReset puts anim
	/// at that point and the line at x 0 on the same height.
	/// </summary>
	void Start () {
		x = tiadien.transform.position.x;
		y = tiadien.transform.position.y;
		z = tiadien.transform.position.z;
	}

	void Awake() {
		anim = transform.FindChild("anim").gameObject;
		tiadien =  transform.FindChild("tiadien").gameObject;
		power = PlayerPrefs.GetInt("electric");
		if(power<0)
		{
			power = 0;
		}
		setLabel (power);
		// Maps the count to the animator's "electricstate": 3 or more gives 4, 2 gives 3, 1 gives
		// 2, 0 gives 1; a count of 5 still shows 4.
		if (power>=3){
			anim.GetComponent<Animator>().SetInteger("electricstate", 4);
		}else if (power==2){
			anim.GetComponent<Animator>().SetInteger("electricstate", 3);
		}else if (power==1){
			anim.GetComponent<Animator>().SetInteger("electricstate", 2);
		}else if (power<=0){
			anim.GetComponent<Animator>().SetInteger("electricstate", 1);
		}

		sound = GetComponent<AudioSource>();
		issoundon = PlayerPrefs.GetInt("issound");
	}



	public void setSelected(bool ison)
	{
		isSelected = ison;
		// Deselecting hides the line and ends any fire, so zombies stop being hit at once.
		if (!ison) {
			tiadien.SetActive (false);		
			isonfire = false;	
		}
	}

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
	/// Writes the current count to PlayerPrefs and clears isSelected, so Update stops until the
	/// weapon is selected again.
	/// </summary>
	public void doReset()
	{
		tiadien.transform.position = new Vector3 (0, y, 0);
		anim.transform.position = new Vector3 (x, y, z);
		isSelected = false;
		isonfire = false;	
		PlayerPrefs.SetInt("electric", power);
		setLabel(power);
	}

	/// <summary>
	/// When spending (po below zero), isonfire follows the count before the change, so spending the
	/// last use still turns the line on; a purchase changes the count and its icon state alone.
	/// </summary>
	private void addPower(int po)
	{
		if(power>0 && po<0)
		{
			isonfire = true;
		}
		power+=po;
		if (power<0){
			power = 0;
		}
		// Runs on both purchase and spend, so the icon always matches the new count.
		if (power>=3){
			anim.GetComponent<Animator>().SetInteger("electricstate", 4);
		}else if (power==2){
			anim.GetComponent<Animator>().SetInteger("electricstate", 3);
		}else if (power==1){
			anim.GetComponent<Animator>().SetInteger("electricstate", 2);
		}else if (power<=0){
			anim.GetComponent<Animator>().SetInteger("electricstate", 1);
		}
		if(po<0)
		{
			setFire(isonfire);
		}

	}

	/// <summary>
	/// Called with a positive count, so the icon updates but setFire is not reached.
	/// </summary>
	public void buyPower(int po)
	{
		addPower(po);
	}

	/// <summary>
	/// Costs one use when any remain. Resetting time restarts the 50-frame kill window. A fire while
	/// the line is on is ignored.
	/// </summary>
	public void doFire()
	{
		if(isonfire)
		{
			return;
		}
		time = 0;
		setFire(power>0);

		if(power>0)
		{
			addPower(-1);
			if(issoundon==2){
				sound.PlayOneShot(lightsound);
			}
		}
	}

	/// <summary>
	/// The line follows the argument while the anim icon is always shown.
	/// </summary>
	private void setFire(bool ison)
	{
		tiadien.SetActive (ison);	
		anim.SetActive (true);		
	}

	public bool isOnFire()
	{
		return isonfire;
	}

	public bool isPower()
	{
		return power >0;
	}

	/// <summary>
	/// Returns the last aimed height even when no fire is active; callers check isOnFire first.
	/// </summary>
	public float getY()
	{
		return oy;
	}
	
	void Update () {
		if (!isSelected)
			return;
		// The mouse check runs before the touch check, so on a frame with both, touch handling has
		// the final say on position.
		selection ();
		doTouch ();
		time++;
		// Example: after doFire zeroes time, frames 1 to 49 keep the line live, frame 50 turns it
		// off and frame 60 resets and deselects.
		if (time >= 50) {
			isonfire = false;
			tiadien.SetActive (false);	
		}
		if(time==60)
		{
			doReset();
		}
		if(time > 10000)
		{
			time = 10000;
		}
	}

	/// <summary>
	/// Only the first touch is read, and while a fire is running the aim does not move.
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
					anim.transform.position = new Vector3(p.x, p.y, 0);			
					oy = p.y;
					// The line is always centred at x 0, so only its height depends on the touch.
					tiadien.transform.position = new Vector3(0, p.y , 0);	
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
					anim.transform.position = new Vector3(p.x, p.y, 0);	
					oy = p.y;
					// While dragging, the icon is shown and the line hidden until release.
					anim.SetActive (true);	
					tiadien.SetActive (false);	
					tiadien.transform.position = new Vector3(0, p.y , 0);	
				}
				break;
			// Release aims at the final position and fires; doFire turns the line back on when
			// uses remain.
			case TouchPhase.Ended:	
				if(!isonfire)
				{
					Vector3 p = Camera.main.ScreenToWorldPoint(new Vector3(t.position.x, t.position.y, 0));
					anim.transform.position = new Vector3(p.x, p.y, 0);			
					oy = p.y;
					tiadien.transform.position = new Vector3(0, p.y , 0);	
					tiadien.SetActive (false);	
					doFire ();
				}
				break;
			}
		}
	}


	private void selection() {
		// While the right mouse button is held, the line follows the cursor height; it fires again
		// only once the last fire has ended.
		if (Input.GetKey(KeyCode.Mouse1)) {						
			startPos = Input.mousePosition;
			Vector3 p = Camera.main.ScreenToWorldPoint(new Vector3(startPos.x,startPos.y, 0));
			anim.transform.position = new Vector3(p.x, p.y, 0);			
			oy = p.y;
			tiadien.transform.position = new Vector3(0, p.y , 0);	
			Debug.Log("POWER"+power);
			doFire ();
		}
	}
}
