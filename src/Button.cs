/*
 * Swaps a button between its "normal" and "pressed" child objects when the first touch or the held
 * left mouse button raycasts onto a collider whose object has the same name as the name field.
 * Each frame Update runs the touch check and then the mouse check, and a touch ending or a mouse
 * release restores the normal image.
 */
using UnityEngine;
using System;

public class Button : MonoBehaviour {
	/// <summary>
	/// Compared with the hit object's name, so the scene object must carry exactly this name; the
	/// default is "BUTTON".
	/// </summary>
	public string name = "BUTTON";
	private Ray ray;
	private RaycastHit hit = new RaycastHit();
	private Vector2 startPos;
	GameObject normal;
	GameObject pressed;
	// Use this for initialization
	void Awake () {
		// Both children must exist under these names, or FindChild returns null and Awake throws.
		normal = base.transform.FindChild("normal").gameObject;
		pressed = base.transform.FindChild("pressed").gameObject;
		pressed.SetActive(false);
	}
	
	
	// Update is called once per frame
	void Update () {
		doTouch();
		selection();
	}
	
	void doTouch(){
		if(Input.touchCount > 0){
			Touch touch = Input.GetTouch(0);
			print("touch");
			
			switch(touch.phase){
				case TouchPhase.Began:
					startPos = touch.position;
					//RayCastを飛ばす
					ray = Camera.main.ScreenPointToRay (startPos);
					// Rayの当たったオブジェクトの情報を格納する変数
					if( Physics.Raycast (ray, out hit, 100) ){
						//押された時の動きは
						if(hit.transform.name.Equals(name)){
						normal.SetActive(false);
						pressed.SetActive(true);
						}
					}
					break;
				case TouchPhase.Moved:
					startPos = touch.position;
					//RayCastを飛ばす
					ray = Camera.main.ScreenPointToRay (startPos);
					// Rayの当たったオブジェクトの情報を格納する変数
					if( Physics.Raycast (ray, out hit, 100) ){
						//押された時の動きは
						if(hit.transform.name.Equals(name)){
						normal.SetActive(false);
						pressed.SetActive(true);
						}
					}
					break;
				// Lifting the finger resets the images wherever it lands, so a touch that slides
				// off the button keeps it pressed until then.
				case TouchPhase.Ended:
					normal.SetActive(true);
					pressed.SetActive(false);
					break;
			}
		}
	}
	/// <summary>
	/// Holding the mouse shows the pressed image; releasing it restores the normal one.
	/// </summary>
	void selection(){
		if (Input.GetKeyUp(KeyCode.Mouse0)) {
			normal.SetActive(true);
			pressed.SetActive(false);
		}
		if (Input.GetKey(KeyCode.Mouse0)) {
			startPos = Input.mousePosition;
			//RayCastを飛ばす
			ray = Camera.main.ScreenPointToRay (startPos);
			// Rayの当たったオブジェクトの情報を格納する変数
			if( Physics.Raycast (ray, out hit, 100) ){
				//押された時の動きは
				if(hit.transform.name.Equals(name)){
				normal.SetActive(false);
				pressed.SetActive(true);
				}
			}
				
		}
			
	}

}
