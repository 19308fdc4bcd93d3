using UnityEngine;

[System.Serializable]
public class BugsMovement_BKUP02 : MonoBehaviour
{
  public float speed;
  public float life;

  float orthCamSize;
  float resHeight;
  float resWidth;
  float halfScreenHeight;
  float halfScreenWidth;
  float aspectRatio;
  float bugStepX;
  float bugStepY;
  Vector2 bugStep;
  Vector3 bugDirection;
  float bugRadius;
  Vector3 theNormal;
  int contactCount = 0;
  int rigidStepsLeft = 0;
  
  Transform currentSphere;
  Transform prev1Sphere;
  Transform prev2Sphere;
  float radiusA;
  float radiusB;
  Vector3 ABLine;
  Vector3 ABTouchPt;
  float radiusOwn;
  
  float timeStamp;
  public bool stuck = false;

  public GameObject ScriptsHolder;
  public GameObject BGImage;
    
  public Transform bugBurnt; //the prefab of the squashed bug which will be spawned when the target is reached, mimicking an eatenn bugghorse
  Transform deadBug; // instansiated copy of prefab above

  public float rotateSpeed;
  GameObject soundAndVibration;
  int vib;



  /// <summary>
  /// Start this instance.
  /// </summary>
  public virtual void Start ()
  {

    resHeight = Screen.height;  // resolution height
    resWidth = Screen.width;	// resolution width
    aspectRatio = resWidth / resHeight;
    halfScreenHeight = GameObject.Find ("MainCamera").camera.orthographicSize; //is value exactly half the resolution height
    halfScreenWidth = halfScreenHeight * aspectRatio;

    // let's define random spawn locations for the sphere, avoiding the side menu to some extent.

		if (gameObject.tag != "bugChild") 
		{
    	transform.position = new Vector3 (
							    Random.Range (-halfScreenWidth+3, halfScreenWidth-1), 
								Random.Range (-halfScreenHeight+1, halfScreenHeight-1),
								0);
		}

    // we'll only hold the X and Y coords of the bug's step to make it have a unit lenght
		bugStep = Random.insideUnitCircle;
		bugStep = bugStep.normalized;
		bugStepX = bugStep.x;
		bugStepY = bugStep.y;

    // our bug travels along a randomized direction along both X and Y
		bugDirection = new Vector3 (bugStepX, bugStepY, 0).normalized;
    // the bug's radius is half the size of the sphere in x-axis
		bugRadius = transform.localScale.x * 0.5f;

    // there are different speeds that depend on type of bughorse
	switch (gameObject.tag)
		{
		  case  "bugFly" : 
		    speed = 8;
		    break;
		  case  "bugFast" : 
		    speed = 16;
		    break; 
		  case  "bugForceful" : 
		    speed = 8;
		    break;
		  case  "bugBreeder" : 
		    speed = 6;
		    break;
		  case  "bugChild" : 
		    speed = 10;
		    break;		  
		  case  "bugMonster" : 
		    speed = 6;
		    break;
		  default: 
		    speed = 8;
		    break;
		}

    // also life varies for each bug type
		switch (gameObject.tag)
		{
		  case  "bugFly" : 
		    life = 1;
		    break;
		  case  "bugFast" : 
		    life = 1.5f;
		    break;
		  case  "bugForceful" : 
		    life = 2;
		    break;
		  case  "bugBreeder" : 
		    life = 2;
		    break;
		  case  "bugChild" : 
		    life = 0.66f;
		    break;		  
		  case  "bugMonster" : 
		    life = 2;
		    break;
		  default: 
		    life = 1;
		    break;
		}
    ScriptsHolder = GameObject.Find ("ScriptsHolder");
    // Uses a different background object name than BugsMovement_BKUP.
    BGImage = GameObject.Find ("BackgroundFlash");

    // Gives the bug its initial spin before its first FixedUpdate.
    RotateMonzi ();


    soundAndVibration = GameObject.Find ("SoundAndVibration"); //find the script holding object
    // The value 1 enables vibration; any other value, including an unset key (0), turns it off.
    vib = PlayerPrefs.GetInt("Vibration"); //check whether vibration is allowed to



	} // end START()

     
  /// <summary>
  /// Raises the trigger enter event.
  /// </summary>
  /// <param name="other">Other.</param>
  public virtual void OnTriggerEnter (Collider other) 
  {
    
    // The radius comes from the SphereCollider radius times the x scale, so both objects must have
    // a SphereCollider. The wedge branches below still use half the x scale.
    radiusA = (((SphereCollider)other.gameObject.GetComponent(typeof(SphereCollider))).radius) * other.gameObject.transform.localScale.x;
    radiusOwn = (((SphereCollider)transform.gameObject.GetComponent(typeof(SphereCollider))).radius) * transform.localScale.x;

    

    transform.position = (other.gameObject.transform.position - (other.gameObject.transform.position - transform.position).normalized * (radiusA + radiusOwn + 0.05f)); //adjusting own position based on contact to avoid embedding oneself inside the other sphere
    prev2Sphere = prev1Sphere;
    prev1Sphere = currentSphere;
    currentSphere = other.transform; //current is the other sphere it came in contact with
    contactCount ++;//number of spheres in contact

    timeStamp = Time.time * 1000; 
       
    if (rigidStepsLeft == 0 && contactCount == 1)
      {
        if (other.gameObject.tag == "bugFly" || other.gameObject.tag == "bugFast" || other.gameObject.tag == "bugForceful" || other.gameObject.tag == "bugBreeder" || other.gameObject.tag == "bugChild" || other.gameObject.tag == "bugMonster" || other.gameObject.tag == "powerTimeBomb" || other.gameObject.tag == "powerTurretRay"  || (other.gameObject.tag == "Sphere" && !other.gameObject.GetComponent<CollisionSphereIsHere> ().fragile))
          {
            theNormal = (other.gameObject.transform.position - transform.position).normalized; 
            bugDirection = Vector3.Reflect (bugDirection, theNormal).normalized;
            bugStepX = bugDirection.x;
            bugStepY = bugDirection.y;
          }
        rigidStepsLeft = 2;
      } else if (rigidStepsLeft > 0 && contactCount == 1)
      {
        if (other.gameObject.tag == "bugFly" || other.gameObject.tag == "bugFast" || other.gameObject.tag == "bugForceful" || other.gameObject.tag == "bugBreeder" || other.gameObject.tag == "bugChild" || other.gameObject.tag == "bugMonster" || (other.gameObject.tag == "Sphere" && !other.gameObject.GetComponent<CollisionSphereIsHere> ().fragile))
          {
          radiusA = other.gameObject.transform.localScale.x * 0.5f;
          if (prev1Sphere) {
          radiusB = prev1Sphere.transform.localScale.x * 0.5f;
          ABLine = prev1Sphere.transform.position - other.gameObject.transform.position; 
          }
          ABTouchPt = ABLine * (radiusA / (radiusA + radiusB)) + other.gameObject.transform.position;
          bugDirection = (transform.position - ABTouchPt).normalized;
          bugStepX = bugDirection.x;
          bugStepY = bugDirection.y;    
          }
        rigidStepsLeft = 2;
      }
      if (contactCount == 2)
        if (other.gameObject.tag == "bugFly" || other.gameObject.tag == "bugFast" || other.gameObject.tag == "bugForceful" || other.gameObject.tag == "bugBreeder" || other.gameObject.tag == "bugChild" || other.gameObject.tag == "bugMonster" || (other.gameObject.tag == "Sphere" && !other.gameObject.GetComponent<CollisionSphereIsHere> ().fragile))
          {

        radiusA = other.gameObject.transform.localScale.x * 0.5f;
        radiusB = prev1Sphere.transform.localScale.x * 0.5f;
        ABLine = prev1Sphere.transform.position - other.gameObject.transform.position;         // AB vector = A position - B position  
        ABTouchPt = ABLine * (radiusA / (radiusA + radiusB)) + other.gameObject.transform.position;
        bugDirection = (transform.position - ABTouchPt).normalized;
        bugStepX = bugDirection.x;
        bugStepY = bugDirection.y;    
          }

    if (other.gameObject.tag == "Sphere" && (other.gameObject.GetComponent <CollisionSphereIsHere> ().fragile)) // check if bugs touches fragile sphere
    {
      Destroy (other.gameObject); //destroy the ball
      ballLeft.ballQuantity -= 1;  // update the ball counter
      ((ballLeft)ScriptsHolder.GetComponent (typeof(ballLeft))).BallsCountDisplay (); // display it's value in Canvas
	    // Starts the red screen flash by resetting the shared timer.
	    CHBGRedFlash.changeTime = 0.0f; //set visual component into action and start flashing the screen red a few times
      // and then play a vibration asset and a SFX assets to emphasize impact
      if (vib == 1)
      	soundAndVibration.SendMessage ("VibrateBallBurst"); //call the vibration function in the scripts holder
      ((SoundFXScript)GameObject.Find ("SoundAndVibration").GetComponent (typeof(SoundFXScript))).SphereBurst ();//Call the asset

    }


      // Picks a new spin on every trigger, including contacts that did not change direction.
      RotateMonzi (); // call a method deciding which way to rotate

  }// end On triggerEnter ()
	
	/// <summary>
	/// Raises the fixed update event.
	/// </summary>
	public virtual void FixedUpdate () 
	{

		if (rigidStepsLeft > 0)
		{
		  rigidStepsLeft -= 1;
		} 

    // default movement if nothing is going on in the immediate vicinity
    transform.position = transform.position + bugDirection * Time.deltaTime * speed;
      contactCount = 0;
   
   // let's 'spin' a bit...
   
    transform.Rotate (Vector3.forward*Time.fixedDeltaTime*rotateSpeed);
    
    // now let's bounce the hoppers off the limit lines around, keeping clear of the side menu at the left

    if (transform.position.y > (halfScreenHeight - bugRadius) || transform.position.y < (-halfScreenHeight + bugRadius))
    {
      bugStepY = -bugStepY;
      bugDirection = new Vector3 (bugStepX, bugStepY, 0);

      // A new spin is picked on each edge bounce, and again if both edges are hit in the same
      // step.
      RotateMonzi ();
    }

    if (transform.position.x > (halfScreenWidth - bugRadius) || transform.position.x < (-halfScreenWidth + 2.75f + bugRadius))
    {
      bugStepX = -bugStepX;
      bugDirection = new Vector3 (bugStepX, bugStepY, 0);

      RotateMonzi ();
    }

      if (transform.position.y > (halfScreenHeight - bugRadius))
      {
        transform.position = transform.position = new Vector3(transform.position.x,(halfScreenHeight - bugRadius - .01f), transform.position.z);
      }
      if (transform.position.y < (-halfScreenHeight + bugRadius))
        {
        transform.position = transform.position = new Vector3(transform.position.x,(-(halfScreenHeight - bugRadius) + .01f), transform.position.z);;
      }

      if (transform.position.x > (halfScreenWidth - bugRadius))
      {
        transform.position = transform.position = new Vector3((halfScreenWidth - bugRadius - .01f), transform.position.y, transform.position.z);
      }
      if (transform.position.x <	(-halfScreenWidth + 2.75f + bugRadius))
        {
        transform.position = transform.position = new Vector3((-(halfScreenWidth - 2.75f - bugRadius) + .01f), transform.position.y, transform.position.z);
      }
  
      transform.position = transform.position = new Vector3(transform.position.x,transform.position.y,0);


// once the target is reached
		if (CHTargetsChecks.reachedTarget)
		{
			// Every bug swaps itself for a bugBurnt instance in the same step once the shared flag
			// is set. bugBurnt must be assigned in the inspector.
			deadBug = Instantiate (bugBurnt, transform.position, Quaternion.identity) as Transform; //spawn model of the dead bug in it's last position
			Destroy (gameObject); //destroy bug object 
		}
    
  }// end FixedUpdate ()
 
	/// <summary>
	/// Sets a spin of 60 to 120 degrees per second in either direction, each with equal chance.
	/// While stuck is true, the current spin is kept.
	/// </summary>
	public virtual void RotateMonzi ()
	{
    	// Bugs have 50/50 chance to change the Z rotation direction
		if (stuck == false)
		{
			float rand = Random.value;
			if (rand <= 0.5f)
				rotateSpeed = Random.Range (120f, 60f);
			else
				rotateSpeed = Random.Range (-120f, -60f);
		}
	} // end RotateMonzi ()



  public virtual void Main () {
		
	}
}
