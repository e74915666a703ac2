/*
 * Spins the showcase car about its vertical axis at 20 degrees per second, independent of frame
 * rate.
 */
using UnityEngine;

public class Car1_Rotate : MonoBehaviour {

	void Start () {
	}
	
	void Update () {
		transform.Rotate(new Vector3(0,1,0) * 20 * Time.deltaTime);
	}
void OnMouseDown() 
{
    if (Input.GetKey("mouse 0"))
    {
        Debug.Log("Box Clicked!");
    }
	
}
}
