/*
 * Counts frames since enable or the last setState and, on the twentieth frame, moves the
 * Animator's healthstate from 2 to 3; other states stay as set.
 */
using UnityEngine;

public class Heart : MonoBehaviour {
	int time;
	public Heart()
	{
	}
	void Start () {
	
	}
	void OnEnable() {
		time = 0 ;
		
	}
	
	// Update is called once per frame
	void Update () {
		time++;
		if(time == 20 && gameObject.GetComponent<Animator>().GetInteger("healthstate") == 2)
		{
				Debug.Log(">>>");
				gameObject.GetComponent<Animator>().SetInteger("healthstate",3);

		}
		// Caps the frame counter so it cannot overflow.
		if(time >=200)
		{
			time = 200;

		}
	}
	public void setState(int state)
	{
		time = 0;
		gameObject.GetComponent<Animator>().SetInteger("healthstate",state);

	}
}
