using UnityEngine;

public class FlagReflectOrientation : MonoBehaviour {

	// Use this for initialization
	public void Start () 
	{
	}
	
	// Update is called once per frame
	public void Update () 
	{
		// Re-aims every frame at the world point (0, 0, -1), whatever the object's position.
		transform.LookAt(-Vector3.forward);
	}
}
