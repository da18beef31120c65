/*
 * Represents one map road segment holding five level nodes. Awake clones the anode template five
 * times at fixed local positions under this road, names the clones NODE_0 to NODE_4, and hides the
 * template. MapController activates each road clone before calling setLevels, so Awake has filled
 * the node fields by then. setLevels gives the nodes consecutive level numbers derived from the
 * road index.
 */
using UnityEngine;

public class RoadController : MonoBehaviour {
	public GameObject anode;
	int roadindex;
	GameObject node1;
	GameObject node2;
	GameObject node3;
	GameObject node4;
	GameObject node5;
	void Awake(){
		doInit ();
	}
	void OnEnable () {
	
	}
	public void setLevels(int index){
		roadindex = index;
		// For example, index 2 gives levels 11 to 15.
		node1.gameObject.GetComponent<NodeController> ().setLevel (roadindex * 5 + 1);
		node2.gameObject.GetComponent<NodeController> ().setLevel (roadindex * 5 + 2);
		node3.gameObject.GetComponent<NodeController> ().setLevel (roadindex * 5 + 3);
		node4.gameObject.GetComponent<NodeController> ().setLevel (roadindex * 5 + 4);
		node5.gameObject.GetComponent<NodeController> ().setLevel (roadindex * 5 + 5);
	}
	public void doInit(){
		node1=Instantiate(anode);
		node1.transform.parent = transform;
		node1.transform.localPosition = new Vector3(-0.94f,-3.2f,0);
		node2=Instantiate(anode);
		node2.transform.parent = transform;
		node2.transform.localPosition = new Vector3(1.57f,-3f,0);
		node3=Instantiate(anode);
		node3.transform.parent = transform;
		node3.transform.localPosition = new Vector3(1.57f,-1f,0);
		node4=Instantiate(anode);
		node4.transform.parent = transform;
		node4.transform.localPosition = new Vector3(-0.79f,-0.66f,0);
		node5=Instantiate(anode);
		node5.transform.parent = transform;
		node5.transform.localPosition = new Vector3(0.89f,1.6f,0);
		// The clones are activated individually, so they stay visible after the template is
		// deactivated below.
		node1.SetActive (true);
		node2.SetActive (true);
		node3.SetActive (true);
		node4.SetActive (true);
		node5.SetActive (true);
		node1.transform.name = "NODE_0";
		node2.transform.name = "NODE_1";
		node3.transform.name = "NODE_2";
		node4.transform.name = "NODE_3";
		node5.transform.name = "NODE_4";
		anode.SetActive (false);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
