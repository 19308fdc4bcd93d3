/*
 * Removes its object six seconds after Start. SpoonJumps turns on gravity, flings and spins the
 * body, and plays the deploy sounds.
 */
using System;
using UnityEngine;

[Serializable]
public class CHGrenadeSpoon : MonoBehaviour 
{
	public virtual void Start () => Destroy(gameObject, 6);

	public virtual void SpoonJumps ()
	{
		rigidbody.useGravity = true;
		// Placing the blast centre one unit down and one unit left pushes the spoon up and to the
		// right.
		rigidbody.AddExplosionForce(2200, this.transform.position - new Vector3(1,1,0), 3, 3);
		rigidbody.AddTorque(Vector3.forward * 680);
		
		((SoundFXScript)GameObject.Find("SoundAndVibration").GetComponent(typeof(SoundFXScript))).TimeBombDeploy();
		audio.Play();

	}
}
