/*
 * Keeps the electric count saved in PlayerPrefs under "electric" and shows it as a number object
 * beside this item; Awake loads it, addPower changes and saves it, and setLabel rebuilds the
 * display.
 */
using UnityEngine;

public class ElectricItem : MonoBehaviour {
	//すべて0いかには制限しておくことにする。
	public GameObject number;
	GameObject label;
	int electricpower;
	// Use this for initialization
	void Awake () {
		//セーブされたデータがあれば
		electricpower= PlayerPrefs.GetInt("electric");
		//ないかセーブを0にして
		if(electricpower < 0){
			electricpower = 0;
		}
		// A missing key reads as 0, so a first run shows 0.
		setPower(electricpower);
	}
	public void setPower(int power){
		electricpower = power;
		setLabel(electricpower);
	}
	public void addPower(int power){
		electricpower += power;
		if(electricpower < 0){
			electricpower = 0;
		}
		PlayerPrefs.SetInt("electric",electricpower);
		setLabel(electricpower);
	}
	
	void setLabel(int num){
		//セーブデータのelectricpowerが変わったら、表示物も変わる
		if(label != null){
			// The old label is destroyed first so only one number object stays attached.
			Destroy(label);
		}
		//eのパワーをセットして、新しく表示
		label = number.GetComponent<NumberController>().getNumber(num,0.4f);
		label.transform.parent = transform;
		
		label.transform.localPosition = new Vector3(0.7f,0.0f,0.0f);
		label.transform.localScale = new Vector3(0.7f,0.7f,1);
		label.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
