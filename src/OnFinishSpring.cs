/*
 * Prints "finished." to the console when OnFinished is called; the rest is empty.
 */
using UnityEngine;

[System.Serializable]
public class OnFinishSpring : MonoBehaviour
{
	public GameObject ttt;

	public virtual void Start() {}

	public virtual void Update() {}

	public virtual void OnFinished() { print("finished."); }
}
