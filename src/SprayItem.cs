/*
 * Keeps the spray count saved in PlayerPrefs under "spray" and shows it beside this item; here
 * setPower itself clamps and saves, so Awake writes the loaded value back and addPower just
 * delegates to it.
 */
using UnityEngine;

public class SprayItem : MonoBehaviour {
	//すべて0いかには制限しておくことにする。
	public GameObject number;
	GameObject label;
	int spraypower;
	// Use this for initialization
	void Awake () {
		//セーブされたデータがあれば
		spraypower= PlayerPrefs.GetInt("spray");
		//ないかセーブを0にして
		if(spraypower < 0){
			spraypower = 0;
		}
		setPower(spraypower);
	}
	public void setPower(int power){
		spraypower = power;
		if(spraypower < 0){
			spraypower = 0;
		}
		PlayerPrefs.SetInt("spray",spraypower);
		setLabel(spraypower);
	}
	public void addPower(int power){
		spraypower += power;
		if(spraypower < 0){
			spraypower = 0;
		}
		// For example, a count of 3 with addPower(-5) becomes -2, is clamped to 0, then setPower
		// saves and shows 0.
		setPower(spraypower);
	}
	
	void setLabel(int num){
		//セーブデータのspraypowerが変わったら、表示物も変わる
		if(label != null){
			Destroy(label);
		}
		//スプレーのパワーをセットして、新しく表示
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
