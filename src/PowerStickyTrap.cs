using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Sticky trap: grows to full size, then freezes bugs that enter until its time runs out, then
/// restores their speed and destroys itself.
/// </summary>
public class PowerStickyTrap : MonoBehaviour {
	
	/// <summary>
	/// stuckBugs and bugsSpeed are parallel lists; index i of one must match index i of the other
	/// when bugs are freed.
	/// </summary>
	ArrayList stuckBugs = new ArrayList();		//contains all bugs stucked, to assign the time back
	
	ArrayList bugsSpeed = new ArrayList();		//contains all bugs speed.
	Transform stuckBug;
	float trapTime = 20f; 	// the force will disappear for 20 seconds
	float trapDestroyTime;	// when the trap life time is destroyed
	
	
	float timerSize;		// the size of the timer
	float timerMaxSize = 0.54f;		// when the timerSize reaches this, the power should all disappear.
	
	float bugSpd;				//store the bug's speed
	
	int powStickyTrapLevel;
	
	bool trapIsGrowing = true;
	
	float trapFinalSize = 2.6f;
		
	// Use this for initialization
	void Start () {
		// A level outside 0..9 keeps the default of 20 seconds.
		powStickyTrapLevel = PlayerPrefs.GetInt("PowerStickyTrapLvl");
		
		PlayerPrefs.SetInt("PowStickyTrap_lvl",0);
		
		switch(powStickyTrapLevel){
		case 0:
			trapTime = 16;
		break;
		
		case 1:
			trapTime = 18;
		break;
		
		case 2:
			trapTime = 20;
		break;
		
		case 3:
			trapTime = 22;
		break;
		
		case 4:
			trapTime = 24;
		break;
		
		case 5:
			trapTime = 26;
		break;
		
		case 6:
			trapTime = 28;
		break;
		
		case 7:
			trapTime = 30;
		break;
		
		case 8:
			trapTime = 32;
		break;
		
		case 9:
			trapTime = 40;
		break;
		}
		
		
		// set a timer
		trapDestroyTime = Time.time + trapTime;
		transform.Find("StickyTimer").transform.localScale = new Vector3(0.001f, 0.001f, 0.001f);		
	
		(GameObject.Find("SoundAndVibration").GetComponent(typeof(SoundFXScript)) as SoundFXScript).StickyTrapDeploy();
	}
	
	/// <summary>
	/// Bugs entering while the trap is still growing are ignored, and the stuck flag keeps a bug
	/// from being added twice.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider other) {		// when bugs enter the trap
		stuckBug = other.transform;
		
		if(stuckBug.GetComponent(typeof(BugsMovement)) && (stuckBug.GetComponent(typeof(BugsMovement)) as BugsMovement).stuck == false && trapIsGrowing == false){			// in case error if a transform doesnt have the component attached.
			// stuck bug;
			
			bugSpd = (stuckBug.GetComponent(typeof(BugsMovement)) as BugsMovement).speed;		//store its speed.
			bugsSpeed.Add (bugSpd);
			(stuckBug.GetComponent(typeof(BugsMovement)) as BugsMovement).speed = 0;		
			
			
			stuckBugs.Add (stuckBug);				// add the current stuckBug to the array list
			(stuckBug.GetComponent(typeof(BugsMovement)) as BugsMovement).stuck = true;
		
			(stuckBug.GetComponent(typeof(BugsMovement)) as BugsMovement).rotateSpeed = 0;
			
		
			Rigidbody rbody;
			rbody = stuckBug.rigidbody;
			// Sleeping the rigidbody stops any leftover physics motion on the frozen bug.
			rbody.Sleep();
		 	
			(GameObject.Find("SoundAndVibration").GetComponent(typeof(SoundFXScript)) as SoundFXScript).StickyBugTrapped();
			
			// Sets rotateSpeed to 0 again a moment later in case it was set back in between; by
			// then stuckBug may hold a later collider, so this bug is read from other.
			yield return new WaitForSeconds(0.1f);
		 	(other.GetComponent(typeof(BugsMovement)) as BugsMovement).rotateSpeed = 0;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(trapIsGrowing == false){
			
			// Fraction of trap time used, times the maximum size, e.g. 10 of 20 seconds gives
			// 0.27.
			timerSize = (trapTime - (trapDestroyTime - Time.time))/trapTime * timerMaxSize;
			
			transform.Find("StickyTimer").transform.localScale = new Vector3(timerSize, timerSize, timerSize);
			
			if(Time.time > trapDestroyTime){
				// The lists are read by the same index, so they must have been filled in the same
				// order. A bug destroyed while stuck, by a bomb or a turret, is skipped.
				for(int i = 0 ; i < stuckBugs.Count; i++){						//for each items of stuckbugs list, free the stuckbug.
					object obj = stuckBugs[i] as Transform;
					Transform bugs = (Transform) obj;
					if (bugs == null) continue;
					
					
					object objSpeed = bugsSpeed[i];

					(bugs.GetComponent(typeof(BugsMovement)) as BugsMovement).speed = (float) objSpeed;
					(bugs.GetComponent(typeof(BugsMovement)) as BugsMovement).stuck = false;
				}					
					
				
				// Destroy takes effect at frame end, so the sound call below still runs.
				Destroy(this.gameObject);
				(GameObject.Find("SoundAndVibration").GetComponent(typeof(SoundFXScript)) as SoundFXScript).StickyTrapDestroyed();
			}
		}//END if trapisgrowing == false
		else if(trapIsGrowing == true){
			
			if(transform.localScale.x < trapFinalSize){
				float growSpeed = 8;
				
				// Grows 8 units per second; the last step may overshoot the final size.
				transform.localScale = transform.localScale + new Vector3(growSpeed*Time.deltaTime, growSpeed*Time.deltaTime,growSpeed*Time.deltaTime);
					
			}
			else{
				trapIsGrowing = false;
				// Snaps to the exact final size after any overshoot.
				transform.localScale = new Vector3(trapFinalSize,trapFinalSize,trapFinalSize);
			}
			
		}
		
		
		
		
	}
}
