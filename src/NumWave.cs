/*
 * Shows a wave count as a digit label at x -0.9 relative to this object, replacing any earlier
 * label on each setNumwave; setPosition moves the whole display.
 */
using UnityEngine;

public class NumWave : MonoBehaviour {
	public GameObject number;
	private GameObject label;
	private int wave = 1;
	private int time;
	public NumWave(){
	}
	void Awake ()
	{
	}
	void OnEnable()
	{
		time = 0;
	}
	public void setNumwave(int waves)
	{
		wave = waves;
		setLabel(wave);
	}
	public void setPosition(Vector3 p)
	{
		transform.position = p;
	}
	private void setLabel(int num)
	{
		if(label != null)
		{
			Destroy(label);
		}
		label = number.GetComponent<NumberController>().getNumber(num,0.4f);
		label.transform.parent = transform;
		label.transform.localPosition = new Vector3(-0.9f,0f,0f);
		label.transform.localScale = new Vector3(0.5f,0.5f,1f);
		label.SetActive(true);
	}
	// Update is called once per frame
	void Update () {
		// Counts frames since enable, capped at 10000 so it cannot overflow.
		time++;
		if(time > 10000)
			time = 10000;
	}
}
