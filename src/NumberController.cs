/*
 * Builds a number label from ten digit prefabs. getNumber clamps the value, splits it into seven
 * place values, then picks the branch for the highest non-zero place so no leading zeros appear.
 * Each shown digit becomes a copy of digits[d], parented to a new empty label object and laid left
 * to right at spacing intervals from x 0. The caller receives that label and owns it: the shown
 * callers reparent it, scale it and destroy the previous one before asking again.
 */
using UnityEngine;

public class NumberController : MonoBehaviour {
	/// <summary>
	/// Must hold ten prefabs, where index d draws digit d, because getNumber indexes it with each
	/// place value from 0 to 9.
	/// </summary>
	public GameObject[] digits;
	float x, y, z;
	
	public NumberController(){
	} 
	/// <summary>
	/// Stores this controller's world position; getNumber places digits relative to the new label
	/// and does not read these values.
	/// </summary>
	void Start () {
		x = transform.position.x;
		y = transform.position.y;
		z = transform.position.z;
	}
	/// <summary>
	/// number must not be negative, because each place value indexes digits directly.
	/// </summary>
	public GameObject getNumber(int number,float spacing)
	{
		Vector3 totalPos = new Vector3(0f,0f,0f);
		// Values above the seven-digit limit clamp to 9999999; 9500000 still shows as 9500000.
		if(number > 9999999)
			number = 9999999;
		// Splits the number into place values. For example, 40213 gives digit5=4, digit4=0,
		// digit3=2, digit2=1 and digit1=3.
		int digit7 = number/1000000;
		// Each lower place subtracts the higher places already taken before dividing; for 9500000,
		// digit7 is 9 and digit6 is (9500000-9000000)/100000 = 5.
		int digit6 = (number-digit7*1000000)/100000;
		int digit5 = (number-digit7*1000000-digit6*100000)/10000;
		int digit4 = (number-digit7*1000000-digit6*100000-digit5*10000)/1000;
		int digit3 = (number-digit7*1000000-digit6*100000-digit5*10000-digit4*1000)/100;
		int digit2 = (number-digit7*1000000-digit6*100000-digit5*10000-digit4*1000-digit3*100)/10;
		// The ones place is the plain remainder, which equals the subtraction form for any
		// non-negative number.
		int digit1 = number % 10;
		float offx = 0f;
		
		// A new empty object holds the digits as children; the caller moves and scales this
		// object, so digit positions stay relative to it.
		GameObject label = new GameObject();
		// Seven places: the leading digit is non-zero, and zero places after it are still drawn,
		// so 1000000 shows all seven digits.
		if(digit7 >0)
		{
			GameObject d1 = Instantiate(digits[digit7]);
			d1.transform.parent = label.transform;
			// totalPos is zero, so each digit lands at x = offx; offx grows by spacing after each,
			// giving seven digits from 0 to 6 × spacing.
			d1.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= spacing;
			
			GameObject d2 = Instantiate(digits[digit6]);
			d2.transform.parent = label.transform;
			d2.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= spacing;
			
			GameObject d3 = Instantiate(digits[digit5]);
			d3.transform.parent = label.transform;
			d3.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= spacing;
			
			GameObject d4 = Instantiate(digits[digit4]);
			d4.transform.parent = label.transform;
			d4.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= spacing;
			
			GameObject d5 = Instantiate(digits[digit3]);
			d5.transform.parent = label.transform;
			d5.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= spacing;
			
			GameObject d6 = Instantiate(digits[digit2]);
			d6.transform.parent = label.transform;
			d6.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= spacing;
			
			GameObject d7 = Instantiate(digits[digit1]);
			d7.transform.parent = label.transform;
			d7.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= spacing;
			// SetActive(true) shows each copy whatever the prefab's own active state was.
			d1.SetActive(true);
			d2.SetActive(true);
			d3.SetActive(true);
			d4.SetActive(true);
			d5.SetActive(true);
			d6.SetActive(true);
			d7.SetActive(true);
		}
		else if(digit6 >0)
		{
			// Six places, reached when digit7 is 0 and digit6 is not; 250000 gives 2, 5, 0, 0, 0,
			// 0.
			GameObject d1 = Instantiate(digits[digit6]);
			d1.transform.parent = label.transform;
			d1.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= spacing;
			
			GameObject d2 = Instantiate(digits[digit5]);
			d2.transform.parent = label.transform;
			d2.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= spacing;
			
			GameObject d3 = Instantiate(digits[digit4]);
			d3.transform.parent = label.transform;
			d3.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= spacing;
			
			GameObject d4 = Instantiate(digits[digit3]);
			d4.transform.parent = label.transform;
			d4.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= spacing;
			
			GameObject d5 = Instantiate(digits[digit2]);
			d5.transform.parent = label.transform;
			d5.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= spacing;
			
			GameObject d6 = Instantiate(digits[digit1]);
			d6.transform.parent = label.transform;
			d6.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= spacing;
			d1.SetActive(true);
			d2.SetActive(true);
			d3.SetActive(true);
			d4.SetActive(true);
			d5.SetActive(true);
			d6.SetActive(true);
			
		}
		else if(digit5 >0)
		{
			// Five places; 40213 lands here, with digits at x 0, 0.4, 0.8, 1.2 and 1.6 for spacing
			// 0.4.
			GameObject d1 = Instantiate(digits[digit5]);
			d1.transform.parent = label.transform;
			d1.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= spacing;
			
			GameObject d2 = Instantiate(digits[digit4]);
			d2.transform.parent = label.transform;
			d2.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= spacing;
			
			GameObject d3 = Instantiate(digits[digit3]);
			d3.transform.parent = label.transform;
			d3.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= spacing;
			
			GameObject d4 = Instantiate(digits[digit2]);
			d4.transform.parent = label.transform;
			d4.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= spacing;
			
			GameObject d5 = Instantiate(digits[digit1]);
			d5.transform.parent = label.transform;
			d5.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= spacing;
			d1.SetActive(true);
			d2.SetActive(true);
			d3.SetActive(true);
			d4.SetActive(true);
			d5.SetActive(true);
			
		}
		else if(digit4 > 0)
		{
			// Four places, for 1000 to 9999.
			GameObject d1 = Instantiate(digits[digit4]);
			d1.transform.parent = label.transform;
			d1.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= spacing;
			
			GameObject d2 = Instantiate(digits[digit3]);
			d2.transform.parent = label.transform;
			d2.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= spacing;
			
			GameObject d3 = Instantiate(digits[digit2]);
			d3.transform.parent = label.transform;
			d3.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= spacing;
			
			GameObject d4 = Instantiate(digits[digit1]);
			d4.transform.parent = label.transform;
			d4.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= spacing;
			d1.SetActive(true);
			d2.SetActive(true);
			d3.SetActive(true);
			d4.SetActive(true);
			
		}else if(digit3 > 0)
		{
			// Three places; 105 gives 1, 0 and 5, keeping the inner zero.
			GameObject d1 = Instantiate(digits[digit3]);
			d1.transform.parent = label.transform;
			d1.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= spacing;
			GameObject d2 = Instantiate(digits[digit2]);
			d2.transform.parent = label.transform;
			d2.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= spacing;
			GameObject d3 = Instantiate(digits[digit1]);
			d3.transform.parent = label.transform;
			d3.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= spacing;
			
			d1.SetActive(true);
			d2.SetActive(true);
			d3.SetActive(true);
			
		}else if(digit2 > 0)
		{
			// Two places, for 10 to 99.
			GameObject d1 = Instantiate(digits[digit2]);
			d1.transform.parent = label.transform;
			d1.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= spacing;
			
			GameObject d2 = Instantiate(digits[digit1]);
			d2.transform.parent = label.transform;
			d2.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= spacing;
			
			d1.SetActive(true);
			d2.SetActive(true);
			
		}else if(digit1 >= 0)
		{
			// Each digit sits spacing to the right of the last; with spacing 0.4, three digits land
			// at x 0, 0.4 and 0.8.
			GameObject d1 = Instantiate(digits[digit1]);
			d1.transform.parent = label.transform;
			d1.transform.localPosition = new Vector3(totalPos.x+offx, totalPos.y, totalPos.z);
			offx+= spacing;
			
			
			// Reached for 0 to 9, so 0 itself draws a single zero digit rather than an empty
			// label.
			d1.SetActive(true);
		}
		// The label spans (count − 1) × spacing from its origin, unscaled; callers apply their own
		// scale.
		return label;
		
	}
	// Update is called once per frame
	void Update () {
	
	}
}
