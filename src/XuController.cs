/*
 * Plays a coin reward: 50 frames after enabling, it shows the coin and moves up 0.04 units per
 * frame, then at frame 80 hides it and destroys the object after a 1.2-unit rise.
 */
using UnityEngine;

public class XuController : MonoBehaviour {
			
	private int time;
	private float x;
	private float y;
	private float z;
	private float step;
	
	public GameObject coin;
	
	void Start () {
		x = gameObject.transform.position.x;
		y = gameObject.transform.position.y;
		z = gameObject.transform.position.z;
	}

	void OnEnable() {
		time = 0;	
	}
	
	void Update () {
		time++;
		y += step*0.02f;
		gameObject.transform.position = new Vector3(x, y, z);
		if(time == 50)
		{
			step = 2;
			coin.SetActive(true);
		}
		if(time == 80)
		{
			step = 0;
			coin.SetActive(false);
			Destroy(gameObject);
			
		}
		if(time > 10000)
		{
			time = 10000;
		}
	}
}
