/*
 * Unity component whose Start and Update methods have empty bodies.
 */
using UnityEngine;

[System.Serializable]
public class BackgroundFrameAlpha : MonoBehaviour
{
	public virtual void Start () 
	{
	
	}
	
	public virtual void Update(){
	
	}
}
