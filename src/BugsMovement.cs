/*
 * Moves a bug in a straight line inside the camera's orthographic view, bouncing off the edges and
 * spinning. On touching another bug, certain power objects or a solid sphere, the bug picks a new
 * direction and switches for a few physics steps from a kinematic trigger to a gravity-driven
 * rigidbody, then back; while rigid its own movement pauses. Touching a fragile sphere destroys it
 * and updates the ball count, flash, vibration and sound. contactCount is raised by OnTriggerEnter
 * and cleared each FixedUpdate, which tells a first contact from a second within one step.
 */
using UnityEngine;


[System.Serializable]
public class BugsMovement: MonoBehaviour {

	public float speed;
	public float life;

	private float orthCamSize;
	private float resHeight;
	private float resWidth;

	private float halfScreenHeight;
	private float halfScreenWidth;
	private float aspectRatio;

	private float bugStepX;
	private float bugStepY;
	private Vector2 bugStep;
	private Vector3 bugDirection;
	private float bugRadius;

	private Vector3 theNormal;
	/// <summary>
	/// Trigger entries since the last FixedUpdate; it picks which branch of OnTriggerEnter handles
	/// a contact.
	/// </summary>
	private int contactCount;
	/// <summary>
	/// Zero means no recent contact, which makes OnTriggerEnter use plain reflection instead of the
	/// two-circle push.
	/// </summary>
	private int rigidStepsLeft = 0;
	
	/// <summary>
	/// The last three touched objects, newest first; the two-circle cases use prev1Sphere as the
	/// second circle.
	/// </summary>
	private Transform currentSphere;
	private Transform prev1Sphere;
	private Transform prev2Sphere;

	private float radiusA;
	private float radiusB;
	private Vector3 ABLine;
	private Vector3 ABTouchPt;
	private float radiusOwn;

	private float timeStamp;
	public bool stuck;

	public GameObject ScriptsHolder;
	public GameObject BGImage;
	public Transform bugBurnt;
	private Transform deadBug;
	public float rotateSpeed;

	private GameObject soundAndVibration;
	private int vib;
	
	private bool isRigidBody;
	public Collider[] whoTouchMe;
	public Collider whoTouchedMe;

	public virtual void Start () {
		resHeight = Screen.height;
		resWidth = Screen.width;
		aspectRatio = resWidth/resHeight;
		// The orthographic size is half the view height; times width over height it gives half the
		// width, e.g. size 5 at aspect 1.5 gives 7.5.
		halfScreenHeight = GameObject.Find("MainCamera").camera.orthographicSize;
		halfScreenWidth = halfScreenHeight*aspectRatio;
		// Child bugs keep their spawn spot; others get a random one with margins of 1, or 3 on the
		// left, matching the narrower left boundary used below.
		if (gameObject.tag != "bugChild") transform.position = new Vector3(Random.Range(-halfScreenWidth+3, halfScreenWidth-1) , Random.Range(-halfScreenHeight+1, halfScreenHeight-1) , 0);
		
		bugStep = Random.insideUnitCircle; //To Randomize bug movement
		bugStep = bugStep.normalized;
		bugStepX = bugStep.x;
		bugStepY = bugStep.y;
		bugDirection = new Vector3(bugStepX,bugStepY,0).normalized;
		bugRadius = transform.localScale.x*0.5f;

		// Speed is in world units per second and depends only on the tag; unknown tags get 8.
		if (gameObject.tag == "bugFly") speed = 8;
		else if (gameObject.tag == "bugFast") speed = 14;
		else if (gameObject.tag == "bugForceful") speed = 8;
		else if (gameObject.tag == "bugBreeder") speed = 6;
		else if (gameObject.tag == "bugChild") speed = 10;
		else if (gameObject.tag == "bugMonster") speed = 6;
		else speed = 8;
		
		if (gameObject.tag == "bugFly") life = 1;
		else if (gameObject.tag == "bugFast") life = 1.5f;
		else if (gameObject.tag == "bugForceful") life = 1.75f;
		else if (gameObject.tag == "bugBreeder") life = 1.75f;
		else if (gameObject.tag == "bugChild") life = 0.66f;
		else if (gameObject.tag == "bugMonster") life = 1.25f;
		else life = 1;

		
		ScriptsHolder = GameObject.Find("ScriptsHolder");
		BGImage = GameObject.Find("BackgroundFlash");
		// RotateMonzi's random spin is replaced just below by 50 times the option level (50, 100
		// or 150 degrees per second), or 0 when the option is off; later contacts and edge bounces
		// call RotateMonzi again.
		RotateMonzi();
		if (VariableInOptions.V5RotatingMonsters>=1 && VariableInOptions.V5RotatingMonsters<=3)
			rotateSpeed = 50* VariableInOptions.V5RotatingMonsters;
		else rotateSpeed = 0*5;
		
		soundAndVibration = GameObject.Find("SoundAndVibration");
		// Vibration happens only when this preference equals 1.
		vib = PlayerPrefs.GetInt("Vibration");
	}

	public virtual void OnTriggerEnter (Collider other) {
		
		// Collider radius times x scale gives each sphere collider's world radius.
		radiusA = ((SphereCollider)other.gameObject.GetComponent(typeof(SphereCollider))).radius*other.gameObject.transform.localScale.x;
		radiusOwn = ((SphereCollider)transform.gameObject.GetComponent(typeof(SphereCollider))).radius*transform.localScale.x;
		
		// Shifting the history makes prev1Sphere the object touched just before this one, possibly
		// earlier in the same physics step.
		prev2Sphere = prev1Sphere;
		prev1Sphere = currentSphere;
		currentSphere = other.transform;
		
		contactCount ++;
		
		//Trigger the counter
		timeStamp = Time.time*1000;	
		
		// First contact in a step with no recent rigid phase reflects the direction about the line
		// between centers; moving (1,0) into an object straight to the right gives normal (1,0)
		// and new direction (-1,0).
		if (rigidStepsLeft == 0 && contactCount == 1) {
			if (other.gameObject.tag =="bugFly" || other.gameObject.tag =="bugFast" || other.gameObject.tag =="bugForceful"
				|| other.gameObject.tag =="bugBreeder" 
				|| other.gameObject.tag =="bugChild"|| other.gameObject.tag =="bugMonster" 
				|| other.gameObject.tag =="powerTimeBomb"|| other.gameObject.tag =="powerTurretRay"
				||(other.gameObject.tag =="Sphere" && ((CollisionSphereIsHere)other.gameObject.GetComponent(typeof(CollisionSphereIsHere))).fragile == false))
			{
				theNormal = ( other.gameObject.transform.position - transform.position).normalized;
				bugDirection = Vector3.Reflect(bugDirection, theNormal).normalized;
				bugStepX = bugDirection.x;
				bugStepY = bugDirection.y;	
				//Kinematic to Rigid body upon first time of contact
			   	isRigidBody = true;
			   	rigidbody.isKinematic = false;
			   	rigidbody.useGravity = true;	
			   	collider.isTrigger = false;	
			}
			// The countdown restarts even when no tag matched, so another first contact within two
			// steps takes the two-circle branch.
			rigidStepsLeft = 2;
		}
		else if (rigidStepsLeft > 0 && contactCount == 1){
		if (other.gameObject.tag =="bugFly" || other.gameObject.tag =="bugFast" || other.gameObject.tag =="bugForceful"
									|| other.gameObject.tag =="bugBreeder" 
									|| other.gameObject.tag =="bugChild"|| other.gameObject.tag =="bugMonster" 
									|| (other.gameObject.tag =="Sphere" && ((CollisionSphereIsHere)other.gameObject.GetComponent(typeof(CollisionSphereIsHere))).fragile == false))
		{
			// With half the x scale as radius, the touch point lies from A toward B at rA/(rA+rB)
			// of the way; A at (0,0) with radius 1 and B at (3,0) with radius 2 gives (1,0).
			radiusA = other.gameObject.transform.localScale.x*0.5f;
			// Without a previous object, radiusB and ABLine keep their values from the last
			// contact that had one.
			if (prev1Sphere){
			radiusB = prev1Sphere.transform.localScale.x*0.5f; 
			ABLine = prev1Sphere.transform.position - other.gameObject.transform.position; 
			}
			ABTouchPt = ABLine*(radiusA/(radiusA + radiusB))+ other.gameObject.transform.position;
			
			bugDirection = (transform.position - ABTouchPt).normalized;

			bugStepX = bugDirection.x;
			bugStepY = bugDirection.y;	
				//Kinematic to Rigid body upon first time of contact
			   	isRigidBody = true;
			   	rigidbody.isKinematic = false;
			   	rigidbody.useGravity = true;	
			   	collider.isTrigger = false;	
		}
			rigidStepsLeft = 2;
		}
		
		// A second contact in the same step uses the first one, now prev1Sphere, as circle B; like
		// the branch above, its list leaves out the power objects.
		if (contactCount == 2) {
		if (other.gameObject.tag =="bugFly" || other.gameObject.tag =="bugFast" || other.gameObject.tag =="bugForceful"
									|| other.gameObject.tag =="bugBreeder" 
									|| other.gameObject.tag =="bugChild"|| other.gameObject.tag =="bugMonster" 
									|| (other.gameObject.tag =="Sphere" && ((CollisionSphereIsHere)other.gameObject.GetComponent(typeof(CollisionSphereIsHere))).fragile == false))
		{
			radiusA = other.gameObject.transform.localScale.x*0.5f;
			radiusB = prev1Sphere.transform.localScale.x*0.5f; 
			ABLine = prev1Sphere.transform.position - other.gameObject.transform.position; 
			ABTouchPt = ABLine*(radiusA/(radiusA + radiusB))+ other.gameObject.transform.position;
			
			bugDirection = (transform.position - ABTouchPt).normalized;
			
			bugStepX = bugDirection.x;
			bugStepY = bugDirection.y;
				//Kinematic to Rigid body upon first time of contact
			   	isRigidBody = true;
			   	rigidbody.isKinematic = false;
			   	rigidbody.useGravity = true;	
			   	collider.isTrigger = false;					
		}
			rigidStepsLeft = 2;
		}
		
		// A fragile sphere is popped whatever the branches above did, and the ball count drops by
		// one before the display refresh.
		if (other.gameObject.tag == "Sphere" && ((CollisionSphereIsHere)other.gameObject.GetComponent(typeof(CollisionSphereIsHere))).fragile) //The bug hitting the fragile check
		{
			Destroy(other.gameObject);
			ballLeft.ballQuantity -= 1;
			((ballLeft)ScriptsHolder.GetComponent(typeof(ballLeft))).BallsCountDisplay();
			CHBGRedFlash.changeTime = 0;
			if (vib ==1 ) soundAndVibration.SendMessage("VibrateBallBurst");
			
	  		SoundFXScript mSound;
  			mSound = (SoundFXScript)GameObject.Find("SoundAndVibration").GetComponent(typeof(SoundFXScript));
		
  			mSound.SphereBurst();
		}
		// Every trigger entry gives the bug a new random spin.
		RotateMonzi();
	}
	
	
	public virtual void FixedUpdate () {
		//Check how many number of Colliders are in the bug vicinity
		whoTouchMe = Physics.OverlapSphere (transform.position, bugRadius);
		// Only the entry at index 1 is checked: if it is not a wall, is the same collider as last
		// step and moves at 4 or less, the rigid phase is held at 2 steps so slow pushes keep
		// physics on.
		if (whoTouchMe.Length>1 && !(whoTouchMe[1].gameObject.tag =="Wall")) {
			if (whoTouchMe[1] == whoTouchedMe) 
				 if (whoTouchMe[1].rigidbody.velocity.magnitude <=4 ) rigidStepsLeft = 2;
			whoTouchedMe = whoTouchMe[1];
		}//If more than 1 in vicinity, which means the current bug touch another		
		
		// rigidStepsLeft counts down each step; at 1 the bug goes back to kinematic trigger mode.
		if (rigidStepsLeft ==1) {
			//Rigid body to Kinematic upon the break of contacts
			isRigidBody = false;
		   	rigidbody.isKinematic = true;
		   	rigidbody.useGravity = false;
		   	collider.isTrigger = true;	
		   	// Clearing whoTouchedMe means holding the rigid phase again needs two matching steps
		   	// in a row.
		   	whoTouchedMe = null;											
		}
		if (rigidStepsLeft >0) rigidStepsLeft --;

		// Kinematic bugs move speed units per second along bugDirection; rigid bugs are left to
		// the physics engine.
		if (isRigidBody ==false) transform.position = transform.position + bugDirection*Time.deltaTime*speed;
		
		// Cleared each step so the next OnTriggerEnter counts as a first contact.
		contactCount =0;
		
		transform.Rotate( Vector3.forward * Time.fixedDeltaTime * rotateSpeed );
		
			// Past the top or bottom edge, less the bug radius, the y step flips and bugDirection
			// is rebuilt from both steps.
			if(transform.position.y > halfScreenHeight-bugRadius||transform.position.y <= -(halfScreenHeight- bugRadius))
			{
				bugStepY = -bugStepY;
				bugDirection = new Vector3(bugStepX,bugStepY,0);
				RotateMonzi();
			}
			// The left edge sits 2.75 units inside the view, so the playfield is narrower on that
			// side.
			if(transform.position.x > halfScreenWidth-bugRadius || transform.position.x <= -(halfScreenWidth -2.75f - bugRadius))
			{
				bugStepX = -bugStepX;
				bugDirection = new Vector3(bugStepX,bugStepY,0);
				RotateMonzi();
			}
		
		// Kinematic bugs are set 0.01 back inside so the bounce above does not flip them again
		// next step; rigid bugs are not clamped.
		if (isRigidBody == false){
			if  (transform.position.y > halfScreenHeight-bugRadius){
				transform.position = new Vector3(transform.position.x, halfScreenHeight-bugRadius-0.01f , 0);}
			
			if  (transform.position.y < -(halfScreenHeight-bugRadius)){
				transform.position = new Vector3(transform.position.x, -(halfScreenHeight-bugRadius)+0.01f , 0);}
			
			if(transform.position.x > halfScreenWidth-bugRadius ) {
				transform.position = new Vector3(halfScreenWidth-bugRadius-0.01f,transform.position.y, 0);}
			
			if(transform.position.x < -(halfScreenWidth -2.75f - bugRadius))
				transform.position = new Vector3(-(halfScreenWidth -2.75f - bugRadius)+0.01f,transform.position.y, 0);
		}
		// z is forced to 0 for every bug, rigid ones under gravity included.
		transform.position = new Vector3(transform.position.x,transform.position.y,0);
		
		// Once the target is reached every bug leaves a burnt copy at its position and is
		// destroyed.
		if (CHTargetsChecks.reachedTarget)
		{
			deadBug = Instantiate(bugBurnt, transform.position, Quaternion.identity) as Transform;
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// Picks a random spin of 60 to 120 degrees per second in either direction, unless the bug is
	/// stuck or the rotating-monsters option (1 to 3) is off.
	/// </summary>
	public virtual void RotateMonzi () {
		if (stuck == false && VariableInOptions.V5RotatingMonsters>=1 && VariableInOptions.V5RotatingMonsters<=3){
		float rotChance = Random.value;
		if (rotChance > 0.5f) rotateSpeed = Random.Range(-120f, -60f);
		else rotateSpeed = Random.Range(120f, 60f);
		}
		
	}
}
