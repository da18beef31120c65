/*
 * Shows the saved score as a digit label and keeps it in PlayerPrefs under "score"; Awake loads it
 * (0 when never saved) and setScore saves and redraws.
 */
using UnityEngine;

public class Score : MonoBehaviour {
	public GameObject number;
	private GameObject label;
	private int score = 1;
	NumberController numberController;
	public Score(){
	}
	void Awake ()
	{
		score = PlayerPrefs.GetInt("score");
		// setScore relies on this cached controller, so it must not run before Awake.
		numberController = number.GetComponent<NumberController>();
		setLabel(score);
	}
	public void setScore(int sc)
	{
		score = sc;
		PlayerPrefs.SetInt("score",score);
		setLabel(score);
	}
	private void setLabel(int num)
	{
		if(label != null)
		{
			Destroy(label);
		}
		label = numberController.getNumber(num,0.4f);
		label.transform.parent = transform;
		label.transform.localPosition = new Vector3(0.7f,0f,0f);
		label.transform.localScale = new Vector3(0.5f,0.5f,1f);
		label.SetActive(true);
	}
	// Update is called once per frame
	void Update () {
	}
}
