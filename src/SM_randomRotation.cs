using System;
using UnityEngine;
/// <summary>
/// Gives a random starting rotation within plus or minus each maximum, per axis.
/// </summary>
public class SM_randomRotation : MonoBehaviour
{
	public float rotationMaxX ;
	/// <summary>
	/// A maximum of 0 gives no rotation on that axis.
	/// </summary>
	public float rotationMaxY = 360 ;	//set this to 0 if you do not need y rotation at all
	public float rotationMaxZ ;
	
	public virtual void  Start (){
		float randomRotX = UnityEngine.Random.Range(-rotationMaxX, rotationMaxX);
		float randomRotY = UnityEngine.Random.Range(-rotationMaxY, rotationMaxY);
		float randomRotZ = UnityEngine.Random.Range(-rotationMaxZ, rotationMaxZ);
		transform.Rotate(randomRotX, randomRotY, randomRotZ);
	}
	
}
