/*
 * Keeps the bomb count saved in PlayerPrefs under "bomb" and shows it as a number object beside
 * this item; Awake loads it, addPower changes and saves it, and each change rebuilds the display
 * through setLabel.
 */
using UnityEngine;

public class BombItem : MonoBehaviour {
	public GameObject number;
	GameObject label;
	int bombpower = 10;
	// Use this for initialization
	void Awake () {
		//セーブされたデータがあれば
		bombpower = PlayerPrefs.GetInt("bomb");
		if(bombpower < 0){
			bombpower = 0;
		}
		setPower(bombpower);
	}
	public void setPower(int power){
		// Only stores and redraws; unlike addPower it does not write the value to PlayerPrefs.
		bombpower = power;
		setLabel(bombpower);
	}
	public void addPower(int power){
		bombpower += power;
		if(bombpower < 0){
			bombpower = 0;
		}
		PlayerPrefs.SetInt("bomb",bombpower);
		setLabel(bombpower);
	}
	
	void setLabel(int num){
		//ボムのdataが変わったら、表示物も変わる
		if(label != null){
			Destroy(label);
		}
		//ボムのパワーをセットして、新しく表示
		label = number.GetComponent<NumberController>().getNumber(num,0.4f);
		label.transform.parent = transform;
		label.transform.localPosition = new Vector3(0.7f,0,0.0f);
		label.transform.localScale = new Vector3(0.7f,0.7f,1);
		label.SetActive(true);
	}
	
	
	// Update is called once per frame
	void Update () {
		
	}
}
