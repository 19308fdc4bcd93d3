/*
 * Drives a placed ball that grows and spins while floating until it first touches another
 * "Sphere"-tagged object. That contact decrements ballLeft.ballQuantity, and on the next Update
 * the ball gets gravity and reports its circle area to FillCalculation once, guarded by preSolid.
 * A ball below y -20 is destroyed.
 */
using UnityEngine;

[System.Serializable]
public class CollisionSphereIsHere : MonoBehaviour {

	public bool fragile = true;
	bool preSolid = true;
	GameObject mainCam;
	float growthRate = 4;
	float rotateSpdX;
	float rotateSpdY;
	float rotateSpdZ;
	public GameObject ScriptsHolder;

	float ballRadius;
	float circleArea;

	public bool isEaten = false;

	static public bool isFlat = false;

	int i=0;

	void OnCollisionEnter(Collision collision) {

		//	one collision collides with everything so that fragile protection is needed
		if (fragile) 
		if (collision.gameObject.tag == "Sphere") {
			
			i++;	//	counter for adjusting collider
			fragile = false;
			// The fragile check above ensures only the first Sphere contact counts against the
			// ball total.
			ballLeft.ballQuantity = ballLeft.ballQuantity - 1;
			((ballLeft)ScriptsHolder.GetComponent(typeof(ballLeft))).BallsCountDisplay();
		}

	}

	// Use this for initialization
	void Start () {
		
		rigidbody.useGravity = false;
		rotateSpdX = Random.Range(-400f,400f);
		rotateSpdY = Random.Range(-400f,400f);
		rotateSpdZ = Random.Range(-400f,400f);
		
		ScriptsHolder = GameObject.Find("ScriptsHolder");
		
		if(isFlat)
			transform.rotation = Quaternion.identity;
	}
	
	// Update is called once per frame
	void Update () {

		// Keeps the rigidbody from sleeping while it floats without gravity.
		rigidbody.WakeUp();

		//grow sphere collider
		if (fragile && preSolid) {
			
			// deltaTime shrinks with timeScale, so the larger rate offsets slow motion. At
			// timeScale 0.25, 16 times 0.25 gives 4 units per real second, the same as normal
			// speed.
			if (Time.timeScale >= 1)
				growthRate = 4;
			else 
				growthRate = 16;
			
			float d = Time.deltaTime*growthRate;
			transform.localScale += new Vector3(d, d, d);

			if(isFlat)
				transform.Rotate(0, 0, rotateSpdZ*Time.deltaTime);
			else 
				transform.Rotate( rotateSpdX*Time.deltaTime, rotateSpdY*Time.deltaTime, rotateSpdZ*Time.deltaTime);
		}

		if (!fragile && preSolid) {
			
			rigidbody.useGravity = true;
			
			GameObject mainCam = GameObject.Find("MainCamera");
			
			createcircle.@object = null;
			
			// Scale is treated as diameter. A scale of 2 gives radius 1 and area of about 3.14.
			ballRadius = transform.localScale.x/2;
			circleArea = Mathf.PI * ballRadius * ballRadius;
			
			((FillCalculation)ScriptsHolder.GetComponent(typeof(FillCalculation))).fillUpdate(circleArea);
			
			preSolid = false;
			audio.Stop();
			
		}
		
		if (gameObject.transform.position.y < -20) 
			Destroy(gameObject);
	}
}
