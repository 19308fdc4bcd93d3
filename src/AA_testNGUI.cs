/*
 * Logs a fixed debug message whenever the object receives a click.
 */
using UnityEngine;

[System.Serializable]
public class AA_testNGUI : MonoBehaviour {

	public virtual void OnClick()
	{
		Debug.Log("hey");
	}
}
