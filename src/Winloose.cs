/*
 * Animates a result panel that reveals stars according to GameManager's health: at frame 20 the
 * sun and first star show if health is above 0, at 30 the second if above 1, and at 40 the third
 * if above 2.
 */
using UnityEngine;

public class Winloose : MonoBehaviour {
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	public GameObject sun;
	public GameObject GM;
	private GameManager  gameManager;
	
	private int time;
	private float x;
	private float y;
	private float z;
	private float step;
	
	void Start () {
		x = gameObject.transform.position.x;
		y = gameObject.transform.position.y;
		z = gameObject.transform.position.z;
		gameManager = GM.GetComponent<GameManager>();
	}

	void OnEnable() {
		// Zeroing time here replays the star reveal each time the panel is enabled.
		time = 0;	
	}
	
	void Update () {
		time++;
		y += step*0.02f;
		gameObject.transform.position = new Vector3(x, y, z);
		if(time == 20 && gameManager.getHealth() > 0)
		{
			step = 0;
			sun.SetActive(true);
			star1.SetActive(true);
		}
		if(time == 30 && gameManager.getHealth() > 1)
		{
			star2.SetActive(true);
		}
		if(time == 40 && gameManager.getHealth() > 2)
		{
			star3.SetActive(true);
		}
		if(time > 10000)
		{
			time = 10000;
		}
	}
}
