using UnityEngine;

public class Selected : MonoBehaviour {
	public int level = 1;
	// Use this for initialization
	void Start () {
		// Resets only the field; the saved SELECTED_LEVEL is left unchanged.
		level = 1; 
	}
	public void setLevel(int lv)
	{
		level = lv;
		// This is the same key that map nodes write when they are tapped.
		PlayerPrefs.SetInt("SELECTED_LEVEL",level);
	}
	public int getLevel()
	{
		return level;
	}
	// Update is called once per frame
	void Update () {
	
	}
}
