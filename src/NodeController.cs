/*
 * Drives one level node on a map. setLevel names the node "NODE_" plus its level, draws the level
 * number and loads the saved state from PlayerPrefs; setState then shows the locked or unlocked
 * avatar and the star sprite for 0 to 3 stars. Each frame a touch begin or a mouse press casts a
 * ray up to 100 units. Only the node whose name matches the hit reacts, and only when unlocked: it
 * stores SELECTED_LEVEL and loads the shop scene on every second such press.
 */
using UnityEngine;

public class NodeController : MonoBehaviour {
	Ray ray;
	RaycastHit hit = new RaycastHit ();
	Vector2 startPos;
	public GameObject avatar1;
	public GameObject avatar2;
	GameObject star1;
	GameObject star2;
	GameObject star3;
	GameObject star0;
	int state;
	public GameObject number;
	private GameObject label;
	private int level = 1;
	private bool isSelected = true;
	// Use this for initialization
	void Awake () 
	{
		// Child objects with these four names must exist; setState toggles them, so Awake has to
		// run before setState or setLevel.
		star0 = transform.FindChild("avatar_star").gameObject;
		star1 = transform.FindChild("avatar_1star").gameObject;
		star2 = transform.FindChild("avatar_2star").gameObject;
		star3 = transform.FindChild("avatar_3star").gameObject;
	}
	
	private void setLabel(int num)
	{
		if(label != null)
		{
			Destroy(label);
		}
		label = number.GetComponent<NumberController>().getNumber(num,0.4f);
		label.transform.parent = transform;
		label.transform.localPosition = new Vector3(-0.1f,0.7f,0f);
		label.transform.localScale = new Vector3(0.5f,0.5f,1f);
		label.SetActive(true);
	}
	
	private void setStar(bool ison)
	{
		star0.SetActive(ison);
		star1.SetActive(ison);
		star2.SetActive(ison);
		star3.SetActive(ison);
	}
	public bool isUnlocked()
	{
		return state > 0;
	}
	public void setState(int st)
	{
		state = st;
		// Level 1 reads an unset state 0 as 4, so the first level is always unlocked even with
		// nothing saved.
		if(level == 1 && state == 0)
		{
			state = 4;	
		}
		// 0 shows avatar1 with the empty star; 4 shows avatar2 with the empty star; 1 to 3 show
		// avatar2 with that many stars.
		if(state == 0)
		{
			avatar1.SetActive(true);
			avatar2.SetActive(false);
			setStar(false);
			star0.SetActive(true);
		}else if(state == 4)
		{
			avatar1.SetActive(false);
			avatar2.SetActive(true);
			setStar(false);
			star0.SetActive(true);
		}else if(state == 1)
		{
			avatar1.SetActive(false);
			avatar2.SetActive(true);
			setStar(false);
			star1.SetActive(true);
		}else if(state == 2)
		{
			avatar1.SetActive(false);
			avatar2.SetActive(true);
			setStar(false);
			star2.SetActive(true);
		}
		else if(state == 3)
		{
			avatar1.SetActive(false);
			avatar2.SetActive(true);
			setStar(false);
			star3.SetActive(true);
		}
		else
		{
			// Other values swap the avatars but leave the stars as they were.
			avatar1.SetActive(false);
			avatar2.SetActive(true);
		}
	}
	public void setLevel(int lv)
	{
		level = lv;
		// The raycast handlers compare the hit's name with this name, so each node needs a
		// distinct level to react alone.
		transform.name = "NODE_"+level;
		setLabel(level);
		// This local hides the field; setState stores the value, and a level that was never saved
		// reads as 0.
		int state = PlayerPrefs.GetInt("NODESTATE_"+level);
		Debug.Log(transform.name);
		setState(state);
	}
	
	public int getLevel()
	{
		Debug.Log("GETLEVEL ="+level);
		return level;
	}
	
	void Update () {
		doTouch();
		selection();
	}
	
	void doTouch()
	{
		if(Input.touchCount>0)
		{
			Touch touch=Input.GetTouch(0);
			print("touch");
			switch(touch.phase)
			{
				case TouchPhase.Began:
				{
					startPos = touch.position;
					ray = Camera.main.ScreenPointToRay (startPos);
					
					if (Physics.Raycast(ray, out hit, 100))
					{
						if(hit.transform.tag.Equals("Node") && hit.transform.name.Equals(transform.name))
						{
							if(state <= 0) 
								return;
							Debug.Log(hit.transform.name);
							Debug.Log("level = "+level);
							PlayerPrefs.SetInt("SELECTED_LEVEL",level);
							// isSelected starts true, so the first press only flips it to false
							// and the second press loads the shop; SELECTED_LEVEL is written on
							// both.
							isSelected = !isSelected;
							if(isSelected)
								Application.LoadLevel("shop");
						}
					}
					break;
				}
				
				case TouchPhase.Moved:
				{
					
					break;
				}
				
				case TouchPhase.Ended: {
					
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// Acts once a mouse press, and not for the mouse that a touch device makes of a touch, which
	/// doTouch has already taken.
	/// </summary>
	void selection() {
		if (Input.GetKeyDown (KeyCode.Mouse0) && Input.touchCount == 0) 
		{
			
			startPos = Input.mousePosition;
			ray = Camera.main.ScreenPointToRay (startPos);
			
			if (Physics.Raycast(ray, out hit, 100))
			{
				if(hit.transform.tag.Equals("Node") && hit.transform.name.Equals(transform.name))
				{
					if(state <= 0) 
						return;
					Debug.Log(hit.transform.name);
					Debug.Log("level = "+level);
					PlayerPrefs.SetInt("SELECTED_LEVEL",level);
					isSelected = !isSelected;
					if(isSelected)
						Application.LoadLevel("shop");
				}
			}
		}
	}
	
}
