/*
 * Moves the object 0.001 units along x each frame, so the speed depends on frame rate.
 */
using System;
using UnityEngine;

[Serializable]
public class moveSoSlowly : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		transform.position = transform.position + new Vector3(0.001f, 0, 0);
	}
	
	public virtual void Main()
	{
	}
}
