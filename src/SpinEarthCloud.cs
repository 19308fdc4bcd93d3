/*
 * Turns the object about its up axis twice per frame, at rotSpeed and at 20% of it, for 2.4
 * degrees per second in total.
 */
using UnityEngine;

public class SpinEarthCloud : MonoBehaviour {

    private float rotSpeed; 
    
	public SpinEarthCloud()
    {
        rotSpeed = 2;    
    } 
	
	// Update is called once per frame
	public void Update () {
	
        transform.Rotate(Vector3.up*Time.deltaTime*rotSpeed);
        transform.Rotate(Vector3.up*Time.deltaTime*rotSpeed*0.2F);
	}
}
