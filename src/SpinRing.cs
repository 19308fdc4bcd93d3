/*
 * Spins about the up axis at a new random rate of 100 to 9999 degrees per second each frame, so
 * the constructor's 8234 is replaced on the first Update.
 */
using UnityEngine;

public class SpinRing : MonoBehaviour {

    private float rotSpeed; 
    
	public SpinRing()
    {
        rotSpeed = 8234;    
    } 
	
	// Update is called once per frame
	public void Update () {
	
        rotSpeed = Random.Range (100, 10000);
        transform.Rotate(Vector3.up*Time.deltaTime*rotSpeed);
	}
}
