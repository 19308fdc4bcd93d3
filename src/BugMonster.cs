/*
 * Turns a bug into a sphere-eating monster: after a random delay, touching a solid, uneaten sphere
 * latches the bug onto it, stops its movement and adds an infection overlay. Each frame the sphere
 * shrinks and the lost area, as a fraction of the room area, is reported to FillCalculation. At
 * scale 1 the sphere is destroyed, its remaining area is reported, and the bug is detached, hidden
 * for one frame and moves again. A sticky trap blocks latching until the trap object is gone.
 */
using UnityEngine;


[System.Serializable]
public class BugMonster: MonoBehaviour {

	private Transform currentSphere;

	private float timeToMonster;
	private bool isMonster;
	private int moveToCenterSpeed;
	private Transform dummyMonster;
	private Transform raycastMonster;
	public Transform dummyMonsterInsp;
	private Transform infection;
	public Transform infectionInsp;

	private Vector3 deadSpherePos;

	public Transform bugMonsterInsp;
	private Transform bugMonster;
	private bool resetPos;
	public bool stuck;
	private GameObject stickyTrapObj;

	private float sphereRadius;
	private float sphereStartArea;
	private float sphereCurrentArea ;
	private float sphereAreaDiff;
	private float sphereAccumulativeDiff;
	private float sphereLastBitArea;

	public GameObject ScriptsHolder;

	private float roomArea;
	private float sphereAreaPercent;
	private float percentAccumulativeDiff;
	private Transform newDumbMonster;
	private float mTimeFixed;
	private float mTimeVariable;
	private float eatSpeed;

	public BugMonster () 
	{
		moveToCenterSpeed = 10;
		mTimeFixed = 6f;
		mTimeVariable = 6f;
		eatSpeed = 0.4f;
	}

	
	public virtual void Start () {
		// timeToMonster is an absolute time; with the constructor's 6 and 6 the bug can start
		// eating 6 to 12 seconds from now.
		timeToMonster = mTimeFixed + Random.value*mTimeVariable + Time.time;
		ScriptsHolder = GameObject.Find("ScriptsHolder");
		roomArea = FillCalculation.area;
	}
	
	public virtual void OnTriggerEnter (Collider other) {
		if (other.gameObject.tag == "powerStickyTrap"){
		stickyTrapObj = other.gameObject;
		   stuck = true;
		}
	// Latching needs every condition: not already eating, not stuck, the delay passed, and a
	// Sphere whose CollisionSphereIsHere is neither fragile nor eaten, so a sphere is eaten by one
	// monster at a time.
	if (isMonster == false && stuck == false && timeToMonster < Time.time && other.gameObject.tag == "Sphere" && ((CollisionSphereIsHere)other.gameObject.GetComponent(typeof(CollisionSphereIsHere))).fragile == false && ((CollisionSphereIsHere)other.gameObject.GetComponent(typeof(CollisionSphereIsHere))).isEaten == false){
			currentSphere = other.transform;
		    // Parenting to the sphere makes localPosition the offset from its center, which Update
		    // shrinks to pull the bug in; the disabled collider stops further triggers while
		    // eating.
		    transform.parent = other.transform; 
			((BugsMovement)transform.GetComponent(typeof(BugsMovement))).speed = 0;
			collider.enabled = false;
			
			// The dummy is created at the origin and only placed in Update, 10 units behind the
			// bug on z.
			newDumbMonster = Instantiate(dummyMonsterInsp, new Vector3(0,0,0) , Quaternion.identity) as Transform;
			newDumbMonster.rotation = transform.rotation;
			
			infection = Instantiate(infectionInsp, new Vector3(0,0,0) , Quaternion.identity) as Transform;		
			infection.transform.parent = other.transform;
			infection.transform.localPosition = new Vector3(0,0,0);
			infection.transform.localScale = new Vector3(1,0.2f,1);
			infection.transform.LookAt(new Vector3(0,1000000,10000));
			infection.name = "Inf3ction";
			
			isMonster = true;
			
			// The sphere counts as a circle of diameter localScale.x; scale 3 gives radius 1.5,
			// area about 7.07 and, with a room area of 100, a fraction of about 0.0707.
			sphereRadius = currentSphere.transform.localScale.x/2;
			sphereStartArea = Mathf.PI*sphereRadius*sphereRadius;
			sphereCurrentArea = sphereStartArea;
			sphereAreaPercent = sphereStartArea/roomArea;
			
			((CollisionSphereIsHere)other.gameObject.GetComponent(typeof(CollisionSphereIsHere))).isEaten = true;
			SoundFXScript mSound;
  			mSound = (SoundFXScript)GameObject.Find("SoundAndVibration").GetComponent(typeof(SoundFXScript));
  			mSound.MonsterBite();			
		}
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (stuck == true){
			if (stickyTrapObj == null) stuck = false;
		}
		// Runs on the frame after eating ends, putting the bug at the saved position with z 0 and
		// showing it again.
		if (resetPos == true ){ 
			transform.position = deadSpherePos;
			renderer.enabled = true;
			resetPos = false;
			
		}
		if(isMonster == true){
				// Each frame the offset from the sphere center shrinks by 1/60 of itself, times
				// timeScale, until it is within 0.005.
				if (transform.localPosition.magnitude > 0.005f )
					transform.localPosition = transform.localPosition -Time.timeScale *(transform.localPosition / 60);
			if (infection) {
				infection.transform.LookAt(new Vector3(0,1000000,10000));
				// The infection's y scale grows by 1/120 of itself per frame, from 0.2 up to about
				// 0.5.
				if (infection.transform.localScale.y < 0.5f)
				{
				float toLocalScale = (infection.transform.localScale.y + infection.transform.localScale.y/120);
				Vector3 theScale = infection.transform.localScale;
				theScale.y = toLocalScale;
				infection.transform.localScale = theScale;
				}
			}
			// The sphere shrinks by eatSpeed units of scale per second, with the step also
			// multiplied by Time.timeScale.
			if (currentSphere.transform.localScale.x > 1)
			{
				currentSphere.transform.localScale = currentSphere.transform.localScale 
													- new Vector3(1,1,1)*Time.timeScale*Time.deltaTime*eatSpeed;
				if (newDumbMonster) deadSpherePos = newDumbMonster.transform.position;
				
				sphereRadius = currentSphere.transform.localScale.x/2;
				// sphereAreaDiff is the area lost this frame; its negative fraction lowers the
				// fill gradually, while percentAccumulativeDiff keeps the running total for the
				// final call.
				sphereAreaDiff = sphereCurrentArea - Mathf.PI*sphereRadius*sphereRadius;
				sphereCurrentArea = Mathf.PI*sphereRadius*sphereRadius;
				sphereAccumulativeDiff += sphereAreaDiff;
				percentAccumulativeDiff += sphereAreaDiff/roomArea;
				((FillCalculation)ScriptsHolder.GetComponent(typeof(FillCalculation))).fillUpdateForMonster(-sphereAreaDiff/roomArea);
				if (newDumbMonster) newDumbMonster.position = transform.position+new Vector3(0,0,-10);
			}
			else 
			{
				if (currentSphere.transform.localScale.x <= 1)
				{
					// The position is read before detaching so deadSpherePos stays in world
					// coordinates; then the sphere and dummy are destroyed and speed, collider and
					// a new random delay are restored.
					newDumbMonster.position = transform.position;
					deadSpherePos = newDumbMonster.transform.position;
					deadSpherePos.z = 0;
					transform.parent = null;
					Destroy(newDumbMonster.gameObject);
					Destroy(currentSphere.gameObject);
					((BugsMovement)transform.GetComponent(typeof(BugsMovement))).speed =6;
					isMonster = false;
					collider.enabled = true;
					transform.localScale = new Vector3(1,1,1);
					timeToMonster = mTimeFixed + Random.value*mTimeVariable + Time.time;
					// The renderer stays hidden until the resetPos branch shows it on the next
					// frame.
					renderer.enabled = false;
					resetPos = true;
					((FillCalculation)ScriptsHolder.GetComponent(typeof(FillCalculation))).fillUpdateForMonster(percentAccumulativeDiff - sphereAreaPercent);
					// The accumulators are cleared so the next meal starts from zero.
					sphereAccumulativeDiff = 0;
					percentAccumulativeDiff = 0;
					sphereCurrentArea =0;
					sphereLastBitArea =0;
				}
			}
		}
	}
}
