/*
 * Sets up a level's bugs and counters once, when the scene starts. Start copies the ball count,
 * the five bug counts and the required percentage from TestLevelInitials' statics into this
 * class's own statics. It then hands the percentage to CHTargetsChecks and the ball count to
 * ballLeft. For each bug type it spawns that many copies of the prefab assigned in the inspector,
 * all at the origin.
 */
using UnityEngine;
using System;

public class InstantiateBug : MonoBehaviour {
	
	[System.NonSerialized]
	public static int numBalls;
	
	[System.NonSerialized]
	public static int numBugFly;
	[System.NonSerialized]
	public static int numBugFast;
	[System.NonSerialized]
	public static int numBugForceful;
	[System.NonSerialized]
	public static int numBugBreeder;
	[System.NonSerialized]
	public static int numBugMonster;
	
	
	[System.NonSerialized]
	public static float percentRequired;
	
	public Transform bugFlyInsp;
	Transform bugFly;
	
	public Transform bugFastInsp;
	Transform bugFast;
	
	public Transform bugForcefulInsp;
	Transform bugForceful;
	
	public Transform bugBreederInsp;
	Transform bugBreeder;
	
	public Transform bugMonsterInsp;
	Transform bugMonster;
	
	public Transform ScriptsHolder;


	/// <summary>
	/// Suffix for the next clone's name; it is reset to 0 after each bug type, so every type
	/// numbers its clones from 0.
	/// </summary>
	private int bugNum;		//like running bugfly00, 01, 02 and etc.
	private int debugNum;
	private int i;
	
	// Use this for initialization
	void Start () {
		
		// TestLevelInitials' values must already be set when this Start runs, or every count read
		// here is whatever those statics hold at that moment.
		numBalls = TestLevelInitials.numBalls;
		
		numBugFly = TestLevelInitials.numBugFly;
		numBugFast = TestLevelInitials.numBugFast;
		numBugForceful = TestLevelInitials.numBugForceful;
		numBugBreeder = TestLevelInitials.numBugBreeder;
		numBugMonster = TestLevelInitials.numBugMonster;
		
		percentRequired = TestLevelInitials.percentRequired;
		CHTargetsChecks.percentTarget = percentRequired;
		
			
		
		
		//Bugs Initialization
		if(numBugFly > 0){
			for(i = 0; i < numBugFly; i++){
			// Each clone spawns at the origin with no rotation; for example, numBugFly = 3 gives
			// bugFly0, bugFly1 and bugFly2.
			bugFly = Instantiate(bugFlyInsp, new Vector3(0,0,0), Quaternion.identity) as Transform;
			bugFly.name = "bugFly"+bugNum;
			bugNum++;
			}
			bugNum = 0;  i = 0;
		}
		
		if(numBugFast > 0){
			for(i = 0; i < numBugFast; i++){
			bugFast = Instantiate(bugFastInsp, new Vector3(0,0,0), Quaternion.identity) as Transform;
			bugFast.name = "bugFast"+bugNum;
			bugNum++;
			}
			bugNum = 0;  i = 0;
		}
		
		if(numBugForceful > 0){
			for(i = 0; i < numBugForceful; i++){
			bugForceful = Instantiate(bugForcefulInsp, new Vector3(0,0,0), Quaternion.identity) as Transform;
			bugForceful.name = "bugForceful"+bugNum;
			// Forceful clones, and breeder clones below, are turned 90 degrees about X after
			// spawning; fly, fast and monster clones keep the identity rotation.
			bugForceful.transform.Rotate(new Vector3(90,0,0));
			bugNum++;
			}
			bugNum = 0;  i = 0;
		}
		
		if(numBugBreeder > 0){
			for(i = 0; i < numBugBreeder; i++){
			bugBreeder = Instantiate(bugBreederInsp, new Vector3(0,0,0), Quaternion.identity) as Transform;
			bugBreeder.name = "bugBreeder"+bugNum;
			bugBreeder.transform.Rotate(new Vector3(90,0,0));
			bugNum++;
			}
			bugNum = 0;  i = 0;
		}
		
		if(numBugMonster > 0){
			for(i = 0; i < numBugMonster; i++){
			bugMonster = Instantiate(bugMonsterInsp, new Vector3(0,0,0), Quaternion.identity) as Transform;
			bugMonster.name = "bugMonster"+bugNum;
			bugNum++;
			}
			bugNum = 0;  i = 0;
		}
		
		

		// The ball count goes into ballLeft's static ballQuantity, which PowerAddBalls later
		// raises.
		ballLeft.ballQuantity = numBalls;
	}

	// Update is called once per frame
	void Update () {
		
	}
}
