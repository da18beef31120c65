/*
 * Keeps ten pre-made copies each of four prefabs, created inactive under this object in Awake so
 * nothing is instantiated during play. Each getter scans its array and returns the first inactive
 * copy, or null when all ten are active. The getter does not activate it, so a caller claims a
 * copy by activating it and returns it by deactivating it.
 */
using UnityEngine;

public class PoolManager : MonoBehaviour {
	public GameObject zombie1,zombie2,zombie3,baby;
	GameObject[] z1;
	GameObject[] z2;
	GameObject[] z3;
	GameObject[] babies;
	int index1,index2,index3,index4;
	public PoolManager(){
	} 
	void Awake () {
		z1 = new GameObject[10];
		z2 = new GameObject[10];
		z3 = new GameObject[10];
		babies = new GameObject[10];
		for(int i=0;i<10;i++ )
		{
			z1[i] = Instantiate(zombie1);
			z2[i] = Instantiate(zombie2);
			z3[i] = Instantiate(zombie3);
			babies[i] = Instantiate(baby);
			z1[i].SetActive(false);
			z2[i].SetActive(false);
			z3[i].SetActive(false);
			babies[i].SetActive(false);
			z1[i].transform.parent = transform;
			z2[i].transform.parent = transform;
			z3[i].transform.parent = transform;
			babies[i].transform.parent = transform;
		}
		
	}
	
	public GameObject getZombie1()
	{
		// Calling twice without activating the result returns the same copy.
		GameObject tmp = null;
		for(int i=0;i<10;i++)
		{
			if(!z1[i].activeSelf)
			{
				tmp = z1[i];
				break;
			}
		}
		return tmp;
	}
	
	public GameObject getZombie2()
	{
		GameObject tmp = null;
		for(int i=0;i<10;i++)
		{
			if(!z2[i].activeSelf)
			{
				tmp = z2[i];
				break;
			}
		}
		return tmp;
	}
	
	public GameObject getZombie3()
	{
		GameObject tmp = null;
		for(int i=0;i<10;i++)
		{
			if(!z3[i].activeSelf)
			{
				tmp = z3[i];
				break;
			}
		}
		return tmp;
	}
	
	public GameObject getBaby()
	{
		GameObject tmp = null;
		for(int i=0;i<10;i++)
		{
			if(!babies[i].activeSelf)
			{
				tmp = babies[i];
				break;
			}
		}
		return tmp;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
