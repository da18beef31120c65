using UnityEngine;

public class Director : MonoBehaviour {
	int dwidth;
	int dheight;
	float sc = 1.0f;
	// Use this for initialization
	void Start () {
		//端末の解像度
		//scはwidthの倍率
		float defaultWidth = 768;
		
		// Width ratio to 768, for example 1536 wide gives 2.0.
		sc = Screen.width/defaultWidth;
		//カメラのビューの調整
		Camera.main.orthographicSize = 5 * sc ;
		transform.localScale = new Vector3(sc,sc,1);
	}
	

	void Update () {
		
	}
}
