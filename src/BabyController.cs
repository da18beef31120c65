/*
 * Moves a baby object down the screen while the game manager reports PLAYING, drifting sideways in
 * the direction set by setDir and reversing at a horizontal limit. Speeds and limits scale with
 * screen width over 768. After setAlive(false) it shows the bloodied animation and stops, and on
 * its fiftieth playing frame afterwards calls showWin(false). Passing below the bottom limit
 * deactivates it.
 */
using UnityEngine;

public class BabyController : MonoBehaviour {

	private int time;
	private GameManager gameManager;
	private bool isstop;
	private float x;
	private float y;
	private float z;

	private float step = -3;
	private float stepx;

	private bool isalive = true;

	public GameObject anim;
	public GameObject blood;
	public GameObject no;

	public GameObject GM;

	public GameObject shadow;

	private float sc = 1;

	private void Start () {
		float defaultWidth = 768;
		// For example, a 1536-pixel-wide screen gives sc = 2, which doubles the speeds and the
		// bounds.
		sc = Screen.width/defaultWidth;

		x = this.gameObject.transform.position.x;
		y = this.gameObject.transform.position.y;
		z = this.gameObject.transform.position.z;
		setAlive(true);

		
		gameManager = GM.GetComponent<GameManager>();
	}


	
	private void OnEnable () {
		reset();
	}




	/// <summary>
	/// Any value other than 1, 2 or 3 leaves stepx unchanged.
	/// </summary>
	public void setDir(int dir){
		if(dir == 1){
		this.stepx = 0;
		}else if(dir == 2){
		this.stepx = -1;		
		}else if(dir == 3){
		this.stepx = 1;
		}	
	}
	
	public void setSpeed(int st){
		this.step = st;
	}
	
	public void setAlive(bool alive){
		this.isalive = alive;
		if(isalive){
			this.anim.GetComponent<Animator>().SetInteger("babystate",2);
		}else{
			this.anim.GetComponent<Animator>().SetInteger("babystate",1);
			blood.SetActive(true);
			shadow.SetActive(false);
			no.SetActive(true);
			setLayer(3);
			this.time = 0;
			this.step = 0;
		}
	}
	
	public void setLayer(int order){
		Renderer renderer = this.anim.GetComponent<Renderer>();
		if (renderer != null) {
	          renderer.sortingOrder = order;
      	}
	}
	
	/// <summary>
	/// OnEnable calls this, so a reactivated baby restarts from its current position with the
	/// default downward step of -3.
	/// </summary>
	public void reset(){
		this.blood.SetActive(false);
		this.anim.SetActive(true);
		this.setAlive(true);
		shadow.SetActive(true);
		this.no.SetActive(false);
		this.time = 0;
		this.step = -3;
		this.stepx = 0;		
		this.x = this.gameObject.transform.position.x;
		this.y = this.gameObject.transform.position.y;
		this.z = this.gameObject.transform.position.z;
	}
	


	private void Update () {


		// Any state other than PLAYING freezes the baby in place. WINLOSE also hides it.
		if(this.gameManager.getGameState () != GameManager.GAMESTATE.PLAYING){
			this.isstop = true;
			if(this.gameManager.getGameState() == GameManager.GAMESTATE.WINLOSE){
				this.gameObject.SetActive(false);
			}
			return;
		}else{
			if(this.isstop){
				this.isstop = false;
			}
		}

		// time counts only playing frames and is capped at 10000 below.
		this.time ++;
		
		if(!this.isalive){

			if(this.time == 50){

				this.gameManager.showWin(false);

			}
			return;
		}
		


		// With step -3 and sc 1, y drops 0.06 units per frame, and x drifts 0.01 per frame.
		this.y += this.step * 0.02f * sc;
		this.x += this.stepx * 0.01f * sc;


		// x is not clamped, so after the flip it comes back inside the bounds over the next
		// frames.
		if(x > 4*sc || x < -4*sc){
			this.stepx = -stepx;
		}

		this.gameObject.transform.position = new Vector3(x,y,z);
			
		if(this.y < -7*sc){
			this.y = -7*sc;
			this.gameObject.SetActive(false);
		}
			
		if(this.time >= 10000){
			this.time = 10000;
		}	
	}
}
