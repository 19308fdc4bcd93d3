/*
 * Logs every collision, adding one more line for objects tagged Wall and another when that wall is
 * named WallTop.
 */
using System;
using UnityEngine;

[Serializable]
public class deflection : MonoBehaviour
{
	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Wall")
		{
			if (collision.gameObject.name == "WallTop")
			{
				Debug.Log("hit Wall Top.");
			}
			Debug.Log("hit Wall.");
		}
		Debug.Log("hit.");
	}
	
	public virtual void Main()
	{
	}
}
