using UnityEngine;

/// <summary>
/// Builds a number from digit prefixes; digits must hold ten prefabs, for 0 to 9 in order.
/// </summary>
public class NumberController : MonoBehaviour {
	public GameObject[] digits;
	float x, y, z;
	
	public NumberController(){
	} 
	void Start () {
		x = transform.position.x;
		y = transform.position.y;
		z = transform.position.z;
	}
	/// <summary>
	/// numm must not be negative, because each place value indexes digits directly.
	/// </summary>
	public GameObject getNumber(int numm,float dd)
	{
		Vector3 totalPos = new Vector3(0f,0f,0f);
		int number = numm;
		// Values above the seven-digit limit clamp to 9999999; 9500000 still shows as 9500000.
		if(number > 9999999)
			number = 9999999;
		// Splits the number into place values. For example, 40213 gives uint5=4, uint4=0, uint3=2,
		// uint2=1 and uint1=3.
		int uint7 = number/1000000;
		int uint6 = (number-uint7*1000000)/100000;
		int uint5 = (number-uint7*1000000-uint6*100000)/10000;
		int uint4 = (number-uint7*1000000-uint6*100000-uint5*10000)/1000;
		int uint3 = (number-uint7*1000000-uint6*100000-uint5*10000-uint4*1000)/100;
		int uint2 = (number-uint7*1000000-uint6*100000-uint5*10000-uint4*1000-uint3*100)/10;
		int uint1 = number % 10;
		float offx = 0f;
		
		// The caller owns this empty parent and must destroy it, which the label scripts do before
		// they rebuild.
		GameObject tmp = new GameObject();
		// The branch for the highest nonzero place is chosen, so leading zeros are dropped and
		// inner zeros kept; 40213 shows five digits.
		if(uint7 >0)
		{
			GameObject d1 = Instantiate(digits[uint7]);
			d1.transform.parent = tmp.transform;
			d1.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= dd;
			
			GameObject d2 = Instantiate(digits[uint6]);
			d2.transform.parent = tmp.transform;
			d2.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= dd;
			
			GameObject d3 = Instantiate(digits[uint5]);
			d3.transform.parent = tmp.transform;
			d3.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= dd;
			
			GameObject d4 = Instantiate(digits[uint4]);
			d4.transform.parent = tmp.transform;
			d4.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= dd;
			
			GameObject d5 = Instantiate(digits[uint3]);
			d5.transform.parent = tmp.transform;
			d5.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= dd;
			
			GameObject d6 = Instantiate(digits[uint2]);
			d6.transform.parent = tmp.transform;
			d6.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= dd;
			
			GameObject d7 = Instantiate(digits[uint1]);
			d7.transform.parent = tmp.transform;
			d7.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= dd;
			// Digits are switched on after they are placed, so the digit prefabs can stay
			// inactive.
			d1.SetActive(true);
			d2.SetActive(true);
			d3.SetActive(true);
			d4.SetActive(true);
			d5.SetActive(true);
			d6.SetActive(true);
			d7.SetActive(true);
		}
		else if(uint6 >0)
		{
			GameObject d1 = Instantiate(digits[uint6]);
			d1.transform.parent = tmp.transform;
			d1.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= dd;
			
			GameObject d2 = Instantiate(digits[uint5]);
			d2.transform.parent = tmp.transform;
			d2.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= dd;
			
			GameObject d3 = Instantiate(digits[uint4]);
			d3.transform.parent = tmp.transform;
			d3.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= dd;
			
			GameObject d4 = Instantiate(digits[uint3]);
			d4.transform.parent = tmp.transform;
			d4.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= dd;
			
			GameObject d5 = Instantiate(digits[uint2]);
			d5.transform.parent = tmp.transform;
			d5.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= dd;
			
			GameObject d6 = Instantiate(digits[uint1]);
			d6.transform.parent = tmp.transform;
			d6.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= dd;
			d1.SetActive(true);
			d2.SetActive(true);
			d3.SetActive(true);
			d4.SetActive(true);
			d5.SetActive(true);
			d6.SetActive(true);
			
		}
		else if(uint5 >0)
		{
			GameObject d1 = Instantiate(digits[uint5]);
			d1.transform.parent = tmp.transform;
			d1.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= dd;
			
			GameObject d2 = Instantiate(digits[uint4]);
			d2.transform.parent = tmp.transform;
			d2.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= dd;
			
			GameObject d3 = Instantiate(digits[uint3]);
			d3.transform.parent = tmp.transform;
			d3.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= dd;
			
			GameObject d4 = Instantiate(digits[uint2]);
			d4.transform.parent = tmp.transform;
			d4.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= dd;
			
			GameObject d5 = Instantiate(digits[uint1]);
			d5.transform.parent = tmp.transform;
			d5.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= dd;
			d1.SetActive(true);
			d2.SetActive(true);
			d3.SetActive(true);
			d4.SetActive(true);
			d5.SetActive(true);
			
		}
		else if(uint4 > 0)
		{
			GameObject d1 = Instantiate(digits[uint4]);
			d1.transform.parent = tmp.transform;
			d1.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= dd;
			
			GameObject d2 = Instantiate(digits[uint3]);
			d2.transform.parent = tmp.transform;
			d2.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= dd;
			
			GameObject d3 = Instantiate(digits[uint2]);
			d3.transform.parent = tmp.transform;
			d3.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= dd;
			
			GameObject d4 = Instantiate(digits[uint1]);
			d4.transform.parent = tmp.transform;
			d4.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= dd;
			d1.SetActive(true);
			d2.SetActive(true);
			d3.SetActive(true);
			d4.SetActive(true);
			
		}else if(uint3 > 0)
		{
			GameObject d1 = Instantiate(digits[uint3]);
			d1.transform.parent = tmp.transform;
			d1.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= dd;
			GameObject d2 = Instantiate(digits[uint2]);
			d2.transform.parent = tmp.transform;
			d2.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= dd;
			GameObject d3 = Instantiate(digits[uint1]);
			d3.transform.parent = tmp.transform;
			d3.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= dd;
			
			d1.SetActive(true);
			d2.SetActive(true);
			d3.SetActive(true);
			
		}else if(uint2 > 0)
		{
			GameObject d1 = Instantiate(digits[uint2]);
			d1.transform.parent = tmp.transform;
			d1.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= dd;
			
			GameObject d2 = Instantiate(digits[uint1]);
			d2.transform.parent = tmp.transform;
			d2.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= dd;
			
			d1.SetActive(true);
			d2.SetActive(true);
			
		}else if(uint1 >= 0)
		{
			// Each digit sits dd to the right of the last; with dd 0.4, three digits land at x 0,
			// 0.4 and 0.8.
			GameObject d1 = Instantiate(digits[uint1]);
			d1.transform.parent = tmp.transform;
			d1.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= dd;
			
			
			d1.SetActive(true);
		}
		return tmp;
		
	}
	// Update is called once per frame
	void Update () {
	
	}
}
