/*
 * Gives the object a random orientation once, when it starts.
 */
using UnityEngine;

[System.Serializable]
public class RandomRotateFor3DSphere : MonoBehaviour
{
	public virtual void Start()
	{
		transform.rotation = Random.rotation;
	}
}
