using UnityEngine;


[System.Serializable]
public class BugBurnt_destroyThisTimed : MonoBehaviour {
	
	private float destroyTime;
	
	public virtual void Start () {
		//Destroy the gameObject after the destroyTime
		destroyTime = 4 + 2* Random.value;
		// The object is removed 4 to 6 seconds after Start.
		Destroy (gameObject, destroyTime);
	}
}
