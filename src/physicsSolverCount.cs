using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class physicsSolverCount : MonoBehaviour
{
	/// <summary>
	/// Empty script with no behaviour of its own.
	/// </summary>
	public virtual void Main()
	{
	}
}
