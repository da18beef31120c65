/*
 * Drives a draggable bomb power-up whose stock is read from the PlayerPrefs key "bomb" on Awake,
 * shown as a number label, and written back by doReset. While selected, Update reads the first
 * touch. Beginning or moving the touch drags the bomb sprites to the touch's world point, and
 * lifting it calls doFire. doFire spends one bomb, shows the blast animation and effect, and plays
 * a sound when the "issound" preference is 2. Thirty selected frames after firing the blast
 * clears, and at forty doReset returns the sprites to their start.
 */
using UnityEngine;

public class Bomb : MonoBehaviour {


	private int time;
	private float x;
	private float y;
	private float z;
	private float step;
	
	private Ray ray;
	private RaycastHit hit;
	private Vector2 startPos;
	private bool isonfire;
	private int power;
	
	private GameObject anim;
	private GameObject bomb;
	private GameObject effect;
	private GameObject disable;

	
	private bool isSelected;
	private float radius = 4;
	
	public GameObject number;
	private GameObject label;

	private AudioSource sound;
	public AudioClip bombsound;
	private int issoundon = 2;

	private float sc = 1;

	private void Awake(){
		
		float defaultWidth = 768;
		sc = Screen.width/defaultWidth;
		
		this.radius *= sc;

		// If any of these four children is missing, FindChild returns null and reading .gameObject
		// throws.
		anim = this.transform.FindChild("anim").gameObject;
		bomb = this.transform.FindChild("bomb").gameObject;
		effect = this.transform.FindChild("effect").gameObject;
		disable = this.transform.FindChild("disable").gameObject;

		// GetInt returns 0 when the key is absent, so a first run starts with no bombs.
		power = PlayerPrefs.GetInt("bomb");
		if(power < 0){
			power = 0;
		}

		this.setLabel(power);
		bomb.SetActive((power > 0));
		disable.SetActive((power <= 0));

		sound = GetComponent<AudioSource>();
		this.issoundon = PlayerPrefs.GetInt("issound");

	}
	

	private void Start () {

		// Start runs after Awake, so the child lookups exist when the start position is saved for
		// doReset.
		x = this.bomb.transform.position.x;
		y = this.bomb.transform.position.y;
		z = this.bomb.transform.position.z;

	}
	

	/// <summary>
	/// Each call destroys any earlier label and builds a new one, parented here at half scale, 0.2
	/// below centre.
	/// </summary>
	private void setLabel(int num){
		if(label != null){
			Destroy(label);
		}
		this.label = number.GetComponent<NumberController>().getNumber(num,0.4f);
		this.label.transform.parent = this.transform;
		this.label.transform.localPosition = new Vector3(0,-0.2f,0);
		this.label.transform.localScale = new Vector3(0.5f,0.5f,1);
		this.label.SetActive(true);
	}
	
	public void doReset(){
		bomb.transform.position = new Vector3(x,y,z);
		anim.transform.position = new Vector3(x,y,z);
		disable.transform.position = new Vector3(x,y,z);
		bomb.SetActive((power > 0));
		disable.SetActive((power <= 0));
		effect.SetActive(false);
		isSelected = false;
		isonfire = false;

		PlayerPrefs.SetInt("bomb", this.power);
		this.setLabel(this.power);
	}

	public void setSelected(bool ison){
		this.isSelected = ison;
		if(!ison){
			anim.SetActive(false);
			isonfire = false;
		}
	}

	
	/// <summary>
	/// Only spending (po below zero) from a positive stock sets isonfire and shows the blast; a
	/// purchase changes the stock alone. A result below zero is clamped to 0.
	/// </summary>
	private void addPower(int po){
		if(power > 0 && po < 0){
			this.isonfire = true;
		}
		power += po;
		if(power < 0){
			power = 0;
		}
		if(po < 0){
			setFire(isonfire);
		}
	}

	/// <summary>
	/// A positive amount only changes the stock. It is neither saved nor shown on the label until
	/// the next doReset.
	/// </summary>
	public void buyPower(int po){
		this.addPower(po);
	}


	/// <summary>
	/// With stock 0, it restarts the timer and setFire(false) hides all four sprites. With stock 2,
	/// it leaves 1, shows the blast and plays the sound.
	/// </summary>
	public void doFire(){
		if(this.isonfire){
			return;
		}

		time = 0;
		this.setFire(power > 0);
		if(power > 0){
			addPower(-1);
			if(this.issoundon == 2){
				this.sound.PlayOneShot(this.bombsound);
			}
		}
	}
	
	
	/// <summary>
	/// The armed and disabled sprites are hidden in both cases, until doReset or a drag shows one
	/// again.
	/// </summary>
	private void setFire(bool ison){
		anim.SetActive(ison);
		effect.SetActive(ison);
		bomb.SetActive(false);
		disable.SetActive(false);
		
	}

	public bool isOnFire(){
		return isonfire;
	}


	/// <summary>
	/// Only x and y count. At sc 1 the radius is 4, so a point 3 units away is inside and one 5
	/// units away is not.
	/// </summary>
	public bool isOnRadius(Vector3 p){
		return new Vector3(p.x-bomb.transform.position.x,p.y-bomb.transform.position.y,0).magnitude < this.radius;
	}


	public bool isPower(){
		return this.power > 0;
	}

	
	private void Update () {

		if(!this.isSelected){
			return;
		}

		selection();
		doTouch();
		
		// time restarts at 0 in doFire. The blast clears from 30 on, and doReset runs on the frame
		// where time is exactly 40.
		time ++;
		if(time >= 30){
			this.isonfire = false;
			anim.SetActive(false);
			effect.SetActive(false);

		}
		
		if(this.time == 40){
			this.doReset();
		}
		
		if(time >= 10000){
			time = 10000;
		}
	}
	
	
	private void doTouch(){
		
		// Only the first touch is read.
		if(Input.touchCount > 0){
			Touch  touch = Input.GetTouch (0);
			
			print ("touch");

			switch (touch.phase) {
			case  TouchPhase.Began:
				startPos = touch.position;
				if(!isonfire){
					// The sprites follow the touch in world space with z forced to 0.
					Vector3 touchPoint = Camera.main.ScreenToWorldPoint(new Vector3(touch.position.x,touch.position.y,0));
					anim.transform.position = new Vector3(touchPoint.x,touchPoint.y,0);
					effect.transform.position = new Vector3(touchPoint.x,touchPoint.y,0);
					bomb.transform.position = new Vector3(touchPoint.x,touchPoint.y,0);
					disable.transform.position = new Vector3(touchPoint.x,touchPoint.y,0);
					
					anim.SetActive(false);
					effect.SetActive(false);
					// The label stays hidden until setLabel redraws it in doReset.
					label.SetActive(false);
				}
				ray = Camera.main.ScreenPointToRay(startPos);
				if(Physics.Raycast(ray,out hit,100))
				{
				}
				break;
			case  TouchPhase.Moved:
				if(!isonfire){
					Vector3 touchPoint = Camera.main.ScreenToWorldPoint(new Vector3(touch.position.x,touch.position.y,0));
					anim.transform.position = new Vector3(touchPoint.x,touchPoint.y,0);
					effect.transform.position = new Vector3(touchPoint.x,touchPoint.y,0);
					bomb.transform.position = new Vector3(touchPoint.x,touchPoint.y,0);
					disable.transform.position = new Vector3(touchPoint.x,touchPoint.y,0);
					anim.SetActive(false);
					bomb.SetActive((power > 0));
					disable.SetActive((power <= 0));
					effect.SetActive(false);
				}
				break;
				
			// Lifting the finger fires at the last touch point, unless a blast is still showing.
			case  TouchPhase.Ended:
				if(!isonfire){
					Vector3 touchPoint = Camera.main.ScreenToWorldPoint(new Vector3(touch.position.x,touch.position.y,0));
					anim.transform.position = new Vector3(touchPoint.x,touchPoint.y,0);
					effect.transform.position = new Vector3(touchPoint.x,touchPoint.y,0);
					bomb.transform.position = new Vector3(touchPoint.x,touchPoint.y,0);
					disable.transform.position = new Vector3(touchPoint.x,touchPoint.y,0);
					anim.SetActive(false);
					bomb.SetActive(false);
					disable.SetActive(false);
					effect.SetActive(false);
					
					doFire();
				}
				break;
			}
		}
	}
	
	private void selection(){
		if(Input.GetKey(KeyCode.Mouse0)){
			startPos = Input.mousePosition;
		}
	}	
}
