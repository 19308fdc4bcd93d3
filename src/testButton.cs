/*
 * Prints a fixed message to the console whenever sayStuffs is called.
 */
using System;
using UnityEngine;

[Serializable]
public class testButton : MonoBehaviour
{
	public virtual void sayStuffs()
	{
		print("said stuffs");
	}
	
	public virtual void Main()
	{
	}
}
