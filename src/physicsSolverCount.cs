/*
 * Declares a component that has only an empty Main method.
 */
using System;
using UnityEngine;

[Serializable]
public class physicsSolverCount : MonoBehaviour
{
	public virtual void Main()
	{
	}
}
