/*
 * Builds and scrolls the level-select map. Awake computes a scale from screen width against 768
 * pixels, pins the menu button near the top-right, records the start position and reads the sound
 * setting. doInit then clones the road segments and puts the selector on the saved level. Each
 * frame, doTouch and selection handle node picks and swipes. Update then moves the map vertically
 * by step, clamps it, and uses time to end a swipe's motion.
 */
using UnityEngine;

public class MapController : MonoBehaviour {
	RaycastHit hit = new RaycastHit();
	int time;
	float x;
	float y;
	float z;
	float step;
	Ray ray;

	private Vector2 startPos;
	private Vector3 dir;
	int msize=10;
	Transform currentNode;
		
	public GameObject road;

	bool onrollable;
	public GameObject selector;
	public GameObject menuBtn;
	AudioSource sound;
	public AudioClip buttonSound;
	int issoundon = 2;
	float sc = 1;

	float offsetY;
	void Awake(){
		float defaultWidth = 768;
		// For example, a 1536-pixel-wide screen gives sc = 2, doubling the button inset and the
		// scroll limits.
		sc=Screen.width/defaultWidth;
		Vector3 menuBtnPosition=Camera.main.ScreenToWorldPoint(new Vector3(Screen.width-50*sc,Screen.height-50*sc,0));
		menuBtn.transform.position=new Vector3(menuBtnPosition.x,menuBtnPosition.y,0);
		x = gameObject.transform.position.x;
		y = gameObject.transform.position.y;
		z = gameObject.transform.position.z;
		sound=GetComponent<AudioSource>();

		issoundon = PlayerPrefs.GetInt("issound");

		doInit ();
	}
	void doInit(){
		for (int i=0; i<msize; i++) {
			GameObject r=Instantiate(road);
			r.transform.name="ROAD_"+i;
			r.transform.parent=transform;
			// Segments are 7.91 units apart; with msize 10 the top one sits at 9 × 7.91 = 71.19,
			// the lower scroll limit used in Update.
			r.transform.position=new Vector3(0,i*7.91f,0);
			r.SetActive(true);
			// Segment i gets levels 5i+1 to 5i+5.
			r.GetComponent<RoadController>().setLevels(i);
		}
		road.SetActive (false);
		int selectedLevel = PlayerPrefs.GetInt ("SELECTED_LEVEL");
		// A missing pref reads as 0, so the map opens on level 1.
		if (selectedLevel < 1)
			selectedLevel = 1;
		setSelectedNode (selectedLevel - 1);
	}
	void setSelectedNode(int level){
		// level is zero-based here; for example level 7 lies on road 1.
		int r = level / 5;
		int n = level % 5;
		Transform rpos=transform.FindChild ("ROAD_" + r);
	
		Transform tpos = rpos.FindChild("NODE_"+(level+1));
		selector.SetActive (true);
		selector.transform.parent = tpos;
		selector.transform.position = tpos.position;

		// Scrolls down one segment height per road index; road 1 at sc = 1 moves y by -7.91.
		y =y -r*7.91f*sc;
	
	}
	// Update is called once per frame
	void Update () {
		doTouch ();

		selection ();

		time++;

		// Stops motion that would push past the top (y above 0) or the bottom (y below -71.19 ×
		// sc).
		if ((y > 0 && step > 0) || (y < -71.19f*sc && step < 0)) {
			step = 0;
		}
			
		y += step * 0.02f;
		gameObject.transform.position = new Vector3 (x, y, z);
		// Touch start and release reset time, so a release at step 4 glides 60 frames at 0.08
		// units per frame, which is 4.8 units.
		if (time == 60) {
			step = 0;		
		}
		if (time >= 100) {
			time = 100;
			step = 0;		
		}
	}
	
	void doTouch ()
	{
		if (Input.touchCount > 0) {
			var touch = Input.GetTouch(0);
			print ("touch");
			switch (touch.phase) {
			case TouchPhase.Began: 
				startPos = touch.position;
				time=0;
				ray = Camera.main.ScreenPointToRay (startPos);
				if (Physics.Raycast (ray, out hit, 100)) {
					if(hit.transform.tag.Equals("Node")){
						// The name "Selected" marks the current node; the previous one is renamed
						// so it can be picked again.
						if(!hit.transform.name.Equals("Selected")){
							if(currentNode!=null){
								currentNode.name= "Notselected";
							}
							hit.transform.name = "Selected";
							currentNode=hit.transform;
							
							selector.SetActive(true);
							selector.transform.parent=hit.transform;
							selector.transform.position = hit.transform.position;
								
						}
					}else{
						// A touch that starts on any other collider enables swipe scrolling.
						onrollable= true;
					}
				}
					break;
			case TouchPhase.Moved:
				dir = touch.position - startPos;
				// A 5-pixel dead zone filters jitter.
				if(dir.y>5){
					step=2;
				}else if(dir.y<-5){
					step=-2;
				}else{
					step=0;
				}
				// A swipe that began on a node or on empty space does not scroll.
				if(!onrollable){
					step=0;
				}
				break;
				case TouchPhase.Ended :
				dir = touch.position - startPos;
				if(dir.y>5){
					step=4;
				}else if(dir.y<-5){
					step=-4;
				}else{
					step=0;
				}
				time=0;
				if(!onrollable){
					step=0;
				}
				onrollable=false;
				ray = Camera.main.ScreenPointToRay (touch.position);
				if (Physics.Raycast (ray, out hit, 100) && hit.transform.name.Equals ("MenuBtn")) {
						if(issoundon==2){
						sound.PlayOneShot(buttonSound);
						}
						Application.LoadLevel("menu");
				}
				break;
			}
		}
	}
	void selection(){
			
		// GetKey stays true while the button is held, so this runs and plays the click sound every
		// frame a node is under the pointer.
		if (Input.GetKey(KeyCode.Mouse0)) {
			startPos=Input.mousePosition;
			ray = Camera.main.ScreenPointToRay (startPos);
			if (Physics.Raycast (ray, out hit, 100)) {
				if(hit.transform.tag.Equals("Node")){
					if(issoundon==2){
						sound.PlayOneShot(buttonSound);
					}
						if(!hit.transform.name.Equals("Selected")){
						Debug.Log(hit.transform.name);
						hit.transform.name = "Selected";
						if(currentNode!=null){
							currentNode.name= "Notselected";
						}
						currentNode=hit.transform;
						
						selector.SetActive(true);
						selector.transform.parent=hit.transform;
						selector.transform.position = hit.transform.position;
							
					}
				}else{
					onrollable= true;
					Debug.Log("BOXXX");
				}
				
			}
		}
	}
}
