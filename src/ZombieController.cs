/*
 * Moves one zombie down the screen and kills it when one of three weapons catches it. Each playing
 * frame, y falls by step and x drifts by stepx, turning back past ±4*sc, then the Voltaire line,
 * Bomb and Spray are checked. A hit sets animator state 3 and zeroes time. The dead zombie's
 * animation hides at frame 80, and at 140 it moves to the top, tells GameManager and deactivates.
 * Reaching y below -7*sc calls updateHealth and deactivates it instead. OnEnable's reset readies a
 * pooled object for reuse.
 */
using UnityEngine;

public class ZombieController : MonoBehaviour {
	/// <summary>
	/// Vertical speed; negative moves down, and -3 gives -0.06*sc per frame.
	/// </summary>
	private float step = -3;		
	private int time=0;
	public GameObject anim; 
	public GameObject blood;
	public GameObject GM;
	public GameObject shadow;
	
	private float x;
	private float y;
	private float z;
	private GameManager  gameManager;
	private Animator an;
	
	private bool isalive = true;
	private bool isstop;

	public GameObject electric;
	public GameObject bomb;
	public GameObject spray;
	private Voltaire vt;
	private Bomb bom;
	private Spray sp;

	private float stepx = 0;
	
	int qtime = 5;
	int stime = 10;
	int ro;
	private float sc = 1;
	
	void Start () {

		float defaultWidth = 768;
		sc = Screen.width/defaultWidth;

		x = gameObject.transform.position.x;
		y = gameObject.transform.position.y;
		z = gameObject.transform.position.z;
		gameManager = GM.GetComponent<GameManager>();	
		an = anim.GetComponent<Animator>();
		vt = electric.GetComponent<Voltaire>();
		bom = bomb.GetComponent<Bomb >();
		sp = spray.GetComponent<Spray>();
		setAlive(true);
		qtime = Random.Range(5, 10);
		stime = Random.Range(10, 15);
	}
	
	/// <summary>
	/// Re-reads the position on every enable, so a zombie moved before reactivation starts from its
	/// new spot.
	/// </summary>
	void OnEnable() {
		reset ();	
	}

	public void setLayer(int order)
	{
		Renderer r= anim.GetComponent<Renderer>();
		if(r != null)
		{
			r.sortingOrder = order;
		}
	}
	
	/// <summary>
	/// The dead path shows blood, hides the shadow, zeroes time and draws the body on sorting layer
	/// 3; the weapon checks instead set animator state 3 directly.
	/// </summary>
	public void setAlive(bool alive)
	{
		isalive = alive;
		if(isalive)
		{
			anim.GetComponent<Animator>().SetInteger("zombiestate", 2);	
		}else{
			anim.GetComponent<Animator>().SetInteger("zombiestate", 1);
			blood.SetActive(true);
			shadow.SetActive(false);
			time = 0;

			setLayer(3);
		}
	}
	
	public bool isAlive()
	{
		return isalive;
	}
	
	public void reset()
	{
		blood.SetActive(false);
		shadow.SetActive(true);
		anim.SetActive(true);
		setAlive(true);
		time = 0;
		step = -3;
		stepx = 0; 
		x = gameObject.transform.position.x;
		y = gameObject.transform.position.y;
		z = gameObject.transform.position.z;		
	}
	
	/// <summary>
	/// Only height matters: with sc 1 and the line at y 1.0, a zombie at 1.3 dies and one at 1.6
	/// does not.
	/// </summary>
	private void checkElectric()
	{
		if(vt.isOnFire() && isalive)
		{
			if(Mathf.Abs(y-vt.getY())<0.5f*sc)
			{
				step = 0;
				time = 0;
				isalive = false;
				anim.GetComponent<Animator>().SetInteger("zombiestate", 3);
			}
		}
	}

	private void checkBomb()
	{
		if(bom.isOnFire() && isalive)
		{
			if(bom.isOnRadius( transform.position))
			{
				step = 0;
				time = 0;
				isalive = false;
				anim.GetComponent<Animator>().SetInteger("zombiestate", 3);
			}
		}
	}

	/// <summary>
	/// Uses Spray's box test around its animation with the zombie's world position.
	/// </summary>
	private void checkSpray()
	{
		if(sp.isOnFire() && isalive)
		{
			if(sp.isOnRadius( transform.position))
			{
				step = 0;
				time = 0;
				isalive = false;
				anim.GetComponent<Animator>().SetInteger("zombiestate", 3);
			}
		}
	}
	
	public void setSpeed(int st  )
	{
		step = st;
	}
	
	public void setPause( bool ison)
	{
		isstop = ison;
	}

	/// <summary>
	/// 1 walks straight, 2 drifts left, 3 drifts right; any other value keeps the current drift.
	/// </summary>
	public void setDir(int dir)
	{
		if(dir == 1){
		   stepx = 0;
					}else if(dir == 2){
				stepx = -1;
		}else if(dir == 3){
				stepx = 1;
				}

	}

	
	/// <summary>
	/// Outside PLAYING the zombie freezes. On WINLOSE it is also deactivated, so none remain on the
	/// result screen. setPause(true) freezes it until setPause(false).
	/// </summary>
	void Update () {		
		if(gameManager.getGameState()!=GameManager.GAMESTATE.PLAYING)
		{
			if(gameManager.getGameState() == GameManager.GAMESTATE.WINLOSE)
			{
				gameObject.SetActive(false);
			}
			return;
		}
		if(isstop)
		{
			return;
		}
		time++;
		if(!isalive)
		{
			// The death timeline counts frames since the hit zeroed time.
			if(time == 80)
			{
				anim.SetActive(false);
			}
			if(time == 140)
			{
				blood.SetActive(false);
				// Parked at 5*sc before deactivation, so the death is reported with the zombie off
				// the field.
				y = 5*sc;		
				gameObject.transform.position = new Vector3(x, y, z);	
				gameManager.doCheckNumofZombies();
				gameObject.SetActive(false);
			}
			if(time>200)
			{
				time = 200;
				reset();
			}
			return;
		}
		// Example with sc 1, step -3 and stepx 1: each frame y drops 0.06 and x moves 0.01.
		y += step*0.02f*sc;	
		x += stepx*0.01f*sc;
		
		// Flipping stepx sends the zombie back on the next frame once it passes ±4*sc.
		if(x>4*sc || x<-4*sc)
		{
			stepx = -stepx;
		}
		
		gameObject.transform.position = new Vector3(x, y, z);		
		checkElectric ();
		checkBomb ();
		checkSpray ();

		// Clamped to the bottom edge, and health is reduced once before the zombie is deactivated.
		if(y<-7*sc)
		{
			y = -7*sc;
			Debug.Log("REACHED");
			gameManager.updateHealth();
			gameObject.SetActive(false);
		}
		if(time > 10000)
		{
			time = 10000;
		}
	}
}
