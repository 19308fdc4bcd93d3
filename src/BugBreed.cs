/*
 * Counts down a random 15 to 30 seconds, blinks by switching the texture offset during the last 5
 * seconds, then, unless held by a sticky trap, replaces itself with a cluster of child bugs, a
 * breeder sound and an explosion. A trap's hold lasts only until that trap object is destroyed.
 */
using UnityEngine;


[System.Serializable]
public class BugBreed: MonoBehaviour {

	private float timeToBreed;
	private float timeToBlink;
	private float timeStarted;
	private bool blinkStarted;
	private bool blinkMid;
	public Transform bugChildInsp;
	private Transform bugChild;
	private int bugNum;
	private int bugQuantity;
	public Transform explodeBreeder;
	private Transform explode;
	private Vector3 theNormal;
	private bool stuck;
	private GameObject stickyTrapObj;

	public virtual void Start () {
		timeStarted = Time.time;
		// Breeding fires 15 to 30 seconds after Start, and blinking begins 5 seconds earlier, so
		// between 10 and 25 seconds in.
		timeToBreed = 15 + 15 * Random.value;
		timeToBlink = timeToBreed-5;
	}
	
	public BugBreed () {
		bugQuantity = 3;
	}
	
	public virtual void OnTriggerEnter (Collider other) {
		if (other.gameObject.tag == "powerStickyTrap"){
			stickyTrapObj = other.gameObject;
			stuck = true;
		}
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (stuck == true){
			if (stickyTrapObj == null) stuck = false;
		}
		if (timeToBlink + timeStarted < Time.time && blinkStarted ==false){
			InvokeRepeating("BlinkOn",0.001f,0.12f);
			blinkStarted = true;
		}
		// The 0.06 second lag puts BlinkOff half a period behind BlinkOn, so the texture
		// alternates between offsets 0 and 0.5.
		if (timeToBlink + timeStarted +0.06f  < Time.time && blinkMid ==false){
			InvokeRepeating("BlinkOff",0.001f,0.12f);
			blinkMid = true;
		}

		// With bugQuantity 3 the nested loops spawn 9 children, each shifted 0.05 further along x
		// (0 up to 0.4) and named bugChild0 to bugChild8.
		if (timeToBreed + timeStarted  < Time.time && stuck == false ){
			Vector3 here = transform.position;
			for(int ix =0; ix < bugQuantity; ix++)
					for(int iy =0; iy < bugQuantity; iy++)
					{		
					bugChild = Instantiate(bugChildInsp, here+new Vector3(bugNum*0.05f,0,0) , Quaternion.identity) as Transform;
					bugChild.name = "bugChild"+bugNum;
					bugNum++;
			}
		SoundFXScript mSound;
		mSound = (SoundFXScript)GameObject.Find("SoundAndVibration").GetComponent(typeof(SoundFXScript));
		mSound.BreederExplode();
		Destroy(gameObject);
		// here was read before Destroy, and Unity removes the object at the end of the frame, so
		// the explosion still spawns at the breeder's position.
		explode = Instantiate(explodeBreeder, here , Quaternion.identity) as Transform;
		}
		
	}

	public virtual void BlinkOn () {
		renderer.material.SetTextureOffset("_MainTex",new Vector2(0,0));
	}
	public virtual void BlinkOff () {
		renderer.material.SetTextureOffset("_MainTex",new Vector2(0.5f,0));
	}
}
