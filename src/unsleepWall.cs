using System;
using UnityEngine;

[Serializable]
public class unsleepWall : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	/// <summary>
	/// Wakes the rigidbody whenever it is found asleep, checked once per frame.
	/// </summary>
	public virtual void Update()
	{
		if (rigidbody.IsSleeping())
		{
			rigidbody.WakeUp();
		}
	}
	
	public virtual void Main()
	{
	}
}
