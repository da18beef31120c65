using UnityEngine;

public class Loader : MonoBehaviour {
	int time;
	public Loader()
	{
	}
	// Use this for initialization
	void Start () {
		time = 0;
	}
	
	// Update is called once per frame
	void Update () {
		time ++;
		// Counts Update calls rather than seconds, so the menu loads once, on the 500th frame.
		if(time == 500)
		{
			Application.LoadLevel("menu");
		}
	}
}
