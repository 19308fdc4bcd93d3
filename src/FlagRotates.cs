using UnityEngine;  

public class FlagRotates : MonoBehaviour {

	// Use this for initialization
	public void Start () 
	{
		
	}
	
	// Update is called once per frame
	public void Update () 
	{
		
		// Turns 20 degrees per second about local Y and slows with Time.timeScale.
		transform.Rotate (0,Time.deltaTime*20,0);
	}
}
