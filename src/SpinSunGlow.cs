/*
 * Each frame sets a random scale from 1.30 to 1.35 with z at 0, faces the point (0,0,1000), then
 * rolls by a random rate of -360 to 359 times deltaTime; LookAt resets the rotation first, so the
 * roll only jitters and never builds up.
 */
using UnityEngine;

public class SpinSunGlow : MonoBehaviour {

    float rotDir; 
    float glowSize;
    public Camera cam;
    
	public SpinSunGlow()
    {
        rotDir = 7216;  
        
    } 
	//
	
	// Update is called once per frame
	public void Update ()
    {
        
        glowSize = Random.Range (1.30F, 1.35F);
        transform.localScale = new Vector3(glowSize,glowSize,0);
        rotDir = Random.Range (-360, 360);
        transform.LookAt(new Vector3(0,0,1000));
        transform.Rotate(Vector3.forward*Time.deltaTime*rotDir);

	}
}
