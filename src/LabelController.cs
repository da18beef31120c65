/*
 * Shows a level on a TextMesh drawn at sorting order SortLayer; the text stays empty until
 * setLevel.
 */
using UnityEngine;

public class LabelController : MonoBehaviour {
	TextMesh tm;
	public int SortLayer  = 9;
	public 	LabelController(){
	} 
	void Awake () {
		Renderer rend = gameObject.GetComponent<Renderer>();
		if(rend != null){
			rend.sortingOrder = SortLayer;
		}
		tm = gameObject.GetComponent<TextMesh>();
		tm.text = string.Empty;
	
	}
	
	public void setLevel(int lv)
	{
		// Always prefixes "0": 5 shows "05", 12 shows "012".
		tm.text = "0"+lv;
	}
	// Update is called once per frame
	void Update () {
	
	}
}
