using UnityEngine;

[System.Serializable]
public class BugsMovement_BKUP : MonoBehaviour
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


  /// <summary>
  /// Start this instance.
  /// </summary>
  public virtual void Start ()
  {

    resHeight = Screen.height;  // resolution height
    resWidth = Screen.width;	// resolution width
    aspectRatio = resWidth / resHeight;
    // Unity's orthographicSize is half the visible height in world units, not in pixels, so all
    // the bounds below are in world units.
    halfScreenHeight = GameObject.Find ("MainCamera").camera.orthographicSize; //is value exactly half the resolution height
    halfScreenWidth = halfScreenHeight * aspectRatio;

    // let's define random spawn locations for the sphere, avoiding the side menu to some extent.

		if (gameObject.tag != "bugChild") 
		{
    	// Child bugs keep the position they were created at; every other type is placed at random,
    	// with 3 units kept clear on the left for the side menu.
    	transform.position = new Vector3 (
							    Random.Range (-halfScreenWidth+3, halfScreenWidth-1), 
								Random.Range (-halfScreenHeight+1, halfScreenHeight-1),
								0);
		}

    // we'll only hold the X and Y coords of the bug's step to make it have a unit lenght
		bugStep = Random.insideUnitCircle;
		// Normalizing gives a unit step, so speed alone sets distance per second. If
		// insideUnitCircle returns the zero vector, the step stays zero and the bug never moves.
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
    BGImage = GameObject.Find ("BG image");
	}

     
  /// <summary>
  /// Raises the trigger enter event.
  /// </summary>
  /// <param name="other">Other.</param>
  public virtual void OnTriggerEnter (Collider other) 
  {

      radiusA = other.gameObject.transform.localScale.x * 0.5f;
      radiusOwn = transform.localScale.x * 0.5f;
      // Moves this bug out to touching distance plus 0.05 along the line between the centres, so
      // the trigger is not still overlapping next step. Example: radii 0.5 and 0.5 put the centres
      // 1.05 apart.
      transform.position = (other.gameObject.transform.position - (other.gameObject.transform.position - transform.position).normalized * (radiusA + radiusOwn + 0.05f)); //adjusting own position based on contact to avoid embedding oneself inside the other sphere
      prev2Sphere = prev1Sphere;
      prev1Sphere = currentSphere;
      currentSphere = other.transform; //current is the other sphere it came in contact with
      contactCount ++;//number of spheres in contact
      // Milliseconds since startup.
      timeStamp = Time.time * 1000; 
       
      // First contact when no bounce happened in the last two physics steps: mirror the direction
      // about the centre-to-centre normal. Time bombs and turret rays reflect here but not in the
      // branches below.
      if (rigidStepsLeft == 0 && contactCount == 1)
      {
        if (other.gameObject.tag == "bugFly" || other.gameObject.tag == "bugFast" || other.gameObject.tag == "bugForceful" || other.gameObject.tag == "bugBreeder" || other.gameObject.tag == "bugChild" || other.gameObject.tag == "bugMonster" || other.gameObject.tag == "powerTimeBomb" || other.gameObject.tag == "powerTurretRay"  || (other.gameObject.tag == "Sphere" && !other.gameObject.GetComponent<CollisionSphereIsHere> ().fragile))
          {
            theNormal = (other.gameObject.transform.position - transform.position).normalized; 
            bugDirection = Vector3.Reflect (bugDirection, theNormal).normalized;
            bugStepX = bugDirection.x;
            bugStepY = bugDirection.y;
          }
        // Blocks a second plain reflection for the next two FixedUpdate calls, so overlapping
        // contacts do not flip the direction back and forth.
        rigidStepsLeft = 2;
      } else if (rigidStepsLeft > 0 && contactCount == 1)
      {
        // A new contact within two steps of the last bounce is treated as being wedged between two
        // bodies. prev1Sphere holds the previous contact, which may have been destroyed since.
        if (other.gameObject.tag == "bugFly" || other.gameObject.tag == "bugFast" || other.gameObject.tag == "bugForceful" || other.gameObject.tag == "bugBreeder" || other.gameObject.tag == "bugChild" || other.gameObject.tag == "bugMonster" || (other.gameObject.tag == "Sphere" && !other.gameObject.GetComponent<CollisionSphereIsHere> ().fragile))
          {
          radiusA = other.gameObject.transform.localScale.x * 0.5f;
          if (prev1Sphere) {
          radiusB = prev1Sphere.transform.localScale.x * 0.5f;
          ABLine = prev1Sphere.transform.position - other.gameObject.transform.position; 
          }
          // Point on the line between the two centres, split by their radii. Example: radii 1 and
          // 3 put it a quarter of the way from the new contact toward the previous one. The bug
          // then heads straight away from that point.
          ABTouchPt = ABLine * (radiusA / (radiusA + radiusB)) + other.gameObject.transform.position;
          bugDirection = (transform.position - ABTouchPt).normalized;
          bugStepX = bugDirection.x;
          bugStepY = bugDirection.y;    
          }
        rigidStepsLeft = 2;
      }
      // A second contact in the same step uses the same escape-from-both rule.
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
      Destroy (other.gameObject);
      // The shared ball counter and its display are updated here, so every fragile hit removes
      // exactly one ball.
      ballLeft.ballQuantity = ballLeft.ballQuantity - 1;
      ((ballLeft)ScriptsHolder.GetComponent (typeof(ballLeft))).BallsCountDisplay ();
	    RedBG.changeTime = 0.0f; //set visual component into action and start flashing the screen red a few times
    }	// end IF touching a fragile sphere
       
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
      // Cleared every step, so contactCount only counts triggers entered since the last
      // FixedUpdate.
      contactCount = 0;
    
    // now let's bounce the hoppers off the limit lines around, keeping clear of the side menu at the left

    if (transform.position.y > (halfScreenHeight - bugRadius) || transform.position.y < (-halfScreenHeight + bugRadius))
    {
      // Flipping one component reflects off a horizontal edge. The position is clamped just inside
      // below, so the flip does not repeat on the next step.
      bugStepY = -bugStepY;
      bugDirection = new Vector3 (bugStepX, bugStepY, 0);
    }

    // The left limit is moved 2.75 units inward to keep clear of the side menu.
    if (transform.position.x > (halfScreenWidth - bugRadius) || transform.position.x < (-halfScreenWidth + 2.75f + bugRadius))
    {
      bugStepX = -bugStepX;
      bugDirection = new Vector3 (bugStepX, bugStepY, 0);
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
  
      // Keeps the bug on the z = 0 plane after the collision push-outs.
      transform.position = transform.position = new Vector3(transform.position.x,transform.position.y,0);

  }// end FixedUpdate ()
 

  public virtual void Main () {
		
	}
}
