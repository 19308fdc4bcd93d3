using UnityEngine;

[System.Serializable]
public class BugMonsterSuicide : MonoBehaviour {

	// Use this for initialization
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Every monster of this kind disappears once the target is reached.
		if (CHTargetsChecks.reachedTarget) 
			Destroy (gameObject);
	}
}
