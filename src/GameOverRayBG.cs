using UnityEngine;

public class GameOverRayBG : MonoBehaviour {

	// Use this for initialization
	public void Start () 
	{
        transform.localPosition = new Vector3 (0,0,9);
        transform.localScale = new Vector3 (1,1,1);
        
	}
	
	// Update is called once per frame
	public void Update () 
	{
        float temp = Time.deltaTime*30;
        // Grows 30 units per second from scale 1 until x reaches 42, about 1.4 s, and may
        // overshoot by one frame's step.
        if (transform.localScale.x < 42) {transform.localScale += new Vector3 (temp, temp, temp);}
        transform.Rotate(-Vector3.forward*Time.deltaTime*8);
        
        
	}
}
