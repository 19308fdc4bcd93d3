using UnityEngine;

/// <summary>
/// Spins the trap's ball on all three axes; scaling by deltaTime keeps the speed per second, not
/// per frame.
/// </summary>
public class PowerStickTrapSpinBall : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		transform.Rotate(10* Time.deltaTime, 800* Time.deltaTime, 138* Time.deltaTime);
		
	}
}
