using UnityEngine;

[System.Serializable]
public class BugMonsterEating : MonoBehaviour {

	private float twoPi;
	private float phase;
	public BugMonsterEating () {
		twoPi = 2*Mathf.PI;
	}

	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// The phase advances 10 radians per second and wraps at 2π.
		phase+=Time.deltaTime*10;
		if (phase> twoPi) phase = 0;
		// Grey level swings between 0.1 and 1.0 with the sine, giving a pulsing brightness.
		renderer.material.color = new Color(0.45f*Mathf.Sin(phase)+0.55f,0.45f*Mathf.Sin(phase)+0.55f,0.45f*Mathf.Sin(phase)+0.55f,1f);
	}
}
