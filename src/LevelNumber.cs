/*
 * Shows a level as a digit-sprite label built by the NumberController on number; each setLevel
 * destroys the previous label and places the new one at half size, 0.5 to the right of this
 * object.
 */
using UnityEngine;

public class LevelNumber : MonoBehaviour {
	public GameObject number;
	private GameObject label;
	private int level = 1;
	public LevelNumber(){
	}
	void Awake ()
	{
	
	}
	public void setLevel(int lv)
	{
		level = lv;
		setLabel(level);
	}
	private void setLabel(int num)
	{
		if(label != null)
		{
			Destroy(label);
		}
		label = number.GetComponent<NumberController>().getNumber(num,0.4f);
		label.transform.parent = transform;
		label.transform.localPosition = new Vector3(0.5f,0f,0f);
		label.transform.localScale = new Vector3(0.5f,0.5f,1f);
		label.SetActive(true);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
