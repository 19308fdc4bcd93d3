/*
 * Pushes any "Sphere"-tagged body entering this trigger directly away from this object's centre
 * with a force of 70000.
 */
using UnityEngine;

[System.Serializable]
public class ForceBugForceful : MonoBehaviour {

	float bugForce = 70000;
	
	Vector3 theNormal;
	
	void OnTriggerEnter(Collider other) {
		
		if (other.gameObject.tag == "Sphere") {
			theNormal = (other.gameObject.transform.position - transform.position).normalized;
			other.rigidbody.AddForce(theNormal * bugForce);
		}
	}

}
