using System;
using UnityEngine;
/// <summary>
/// Lightning from the parent ball to the nearest bug in range; it drains that bug's life each frame
/// and removes the whole turret once its lifetime ends.
/// </summary>
public class PowerTurretRay : MonoBehaviour
{
	private GameObject targetObject;	//Object to track/project lightning from
	private LineRenderer lineRenderer;
	public Transform hitSpot ;
 

	private Collider[] colliders;	
	private Collider closestCollider;
	private float radius = 6f;		//How close an enemy has to be to lightningball

	private bool gotBugInRange;
	private bool gotBugToShoot;

	private bool nopeNotBug;

	public Transform bugExplosionBase ;
	private Transform explode ;

	private float turretLifeTime = 15f;
	private float turretDisappearTime ;
	
	private int  powTurretRayLevel ;

	private bool stopBlink = false;
	private float turretBallBrightness ;

	private	bool fire = true;
	
	public virtual void  Start (){
		powTurretRayLevel = PlayerPrefs.GetInt ("PowerRayTurretLvl");
		// Levels outside 0 to 9 keep the 15 second default.
		switch (powTurretRayLevel) {
		case 0:
			turretLifeTime = 6;
			break;
		case 1:
			turretLifeTime = 7;
			break;
		case 2:
			turretLifeTime = 9;
			break;
		case 3:
			turretLifeTime = 10;
			break;
		case 4:
			turretLifeTime = 12;
			break;
		case 5:
			turretLifeTime = 14;
			break;
		case 6:
			turretLifeTime = 16;
			break;
		case 7:
			turretLifeTime = 18;
			break;
		case 8:
			turretLifeTime = 20;
			break;
		case 9:
			turretLifeTime = 25;
			break;
		}

		lineRenderer = (LineRenderer)GetComponent (typeof(LineRenderer));
		// Absolute expiry time, checked against Time.time in every Update.
		turretDisappearTime = Time.time + turretLifeTime;

		((SoundFXScript)GameObject.Find("SoundAndVibration").GetComponent(typeof(SoundFXScript))).RayTurretDeploy();
	}
	
	public virtual void  Update (){
		colliders = Physics.OverlapSphere (this.transform.position, radius);
		closestCollider = null;
		foreach (Collider col in colliders) {

			// Turrets, the player sphere, walls and other power-ups are never targets.
			if(col.collider.gameObject.tag == "powerTurretRay" || col.collider.gameObject.tag == "Sphere" || col.collider.gameObject.tag == "Wall" || col.collider.gameObject.tag == "powerStickyTrap" || col.collider.gameObject.tag == "powerTimeBomb" || col.collider.gameObject.tag == "powerTurretRay"){
				nopeNotBug = true;
			}else{
				nopeNotBug = false;
			}

			if(!nopeNotBug){
				if(col.collider.gameObject.tag == "bugFly" || col.collider.gameObject.tag == "bugFast" || col.collider.gameObject.tag == "bugForceful" || col.collider.gameObject.tag == "bugBreeder" || col.collider.gameObject.tag == "bugMonster" || col.collider.gameObject.tag == "bugChild"){
					gotBugInRange = true;
					RaycastHit mHit = new RaycastHit();
					// A bug hidden behind the Sphere is dropped as a target.
					if( Physics.Raycast(this.transform.position,( col.transform.position - this.transform.position).normalized,out mHit,radius) ){
						if(mHit.collider != null ){
							if(mHit.collider.gameObject.tag == "Sphere"){
								gotBugInRange = false;
								nopeNotBug = true;
							}
						}
					}	
				}else{
					nopeNotBug = true;
				}
			}
						
			// The first bug in sight becomes the starting candidate, so the distance comparison
			// below always has something to compare with.
			if (closestCollider == false  && !nopeNotBug) {
				closestCollider = col;						
			}
			
			if (gotBugInRange && !nopeNotBug ) {
				// Distances are taken from the parent ball, not this object; with <= a later
				// collider at the same distance takes the target.
				if (Vector3.Distance (this.transform.parent.position, col.transform.position) <= Vector3.Distance (this.transform.parent.position, closestCollider.transform.position)) {
					closestCollider = col;
				}	
			}												
		}


		if (closestCollider != null) {	
			targetObject = closestCollider.gameObject;			//Set the target to just a plain game object
			particleSystem.Play ();	
			// The fire sound plays once each time a target is acquired and rearms after a frame
			// without one.
			if(fire){
				((SoundFXScript)GameObject.Find("SoundAndVibration").GetComponent(typeof(SoundFXScript))).RayTurretFire();
				fire = false;
			}
		} else { //When you have no target, you want the end point to go back inside the lightning ball
			targetObject = this.transform.parent.gameObject;
			particleSystem.Stop();	 //Don't emit particles
			fire = true;
		}
		//Normalize points along the line
		lineRenderer.SetPosition (0, this.transform.parent.position);
		// The 10-point line needs at least 10 positions on the LineRenderer; points 1 to 8 are
		// evenly spaced between the ends with jitter of up to 0.3 in x and y.
		for (var i = 1; i < 9; i++) {
				var mVector = Vector3.Lerp (this.transform.parent.position, targetObject.transform.position, i / 9f);
				mVector.x += UnityEngine.Random.Range (-.3f, .3f);			//Randomize the x and y for the lightning bolt
				mVector.y += UnityEngine.Random.Range (-.3f, .3f);
				lineRenderer.SetPosition (i, mVector);
		}
			
		lineRenderer.SetPosition (9, targetObject.transform.position);  //Set the ending of the line renderer to always connect to the hit point
		hitSpot.position = targetObject.transform.position + (this.transform.parent.position - targetObject.transform.position).normalized*.4f + new Vector3(0,0,-2); //Have the hit effect offset a little bit so it only renders on Player Sphere

		if (targetObject != this.transform.parent.gameObject) {	//only available for the bugs/enemies and not for sphere
			((BugsMovement)targetObject.GetComponent (typeof(BugsMovement))).life -= Time.deltaTime;	

			if(((BugsMovement)targetObject.GetComponent (typeof(BugsMovement))).life < 0){ 

				Destroy(targetObject);
				// The target's position is still readable here because Destroy takes effect only
				// at the end of the frame.
				explode = (Transform)Instantiate(bugExplosionBase,targetObject.transform.position + new Vector3(0,0,-2), Quaternion.identity);
				((SoundFXScript)GameObject.Find("SoundAndVibration").GetComponent(typeof(SoundFXScript))).RayTurretExplode();
			}

			stopBlink = false;
			var turretBallRandomColor = UnityEngine.Random.Range(180.0f, 300.0f);
			turretBallBrightness = turretBallRandomColor/255;
			// Each frame brightness is a random value from about 0.71 to 1.18, so the ball
			// flickers while it fires.
			this.transform.parent.renderer.material.color = new Color(turretBallBrightness, turretBallBrightness, turretBallBrightness, 1);

		} else if(targetObject == this.transform.parent.gameObject && stopBlink == false ){
			// Resets to the steady grey once per loss of target; stopBlink keeps it from resetting
			// every frame.
			this.transform.parent.renderer.material.color = new Color(0.784313f, 0.784313f, 0.784313f, 1);
			stopBlink = true;
		}

		if(turretDisappearTime < Time.time){
			((SoundFXScript)GameObject.Find("SoundAndVibration").GetComponent(typeof(SoundFXScript))).StickyTrapDestroyed();
			// Destroying the parent removes this component with it.
			Destroy(this.transform.parent.gameObject);
		}

	}
	
}
