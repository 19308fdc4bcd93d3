/*
 * Ends slow time after a period set by the saved upgrade level. PowerSlowdown raises the static
 * timerStart. On the next Update, this records an end time, moves two UI objects and sets
 * timerActivated. Once Time.time passes the end time, it restores Time.timeScale and clears both
 * flags.
 */
using UnityEngine;
using System;

public class PowerSlowdownTimer : MonoBehaviour {

	[NonSerialized()]
	public static bool timerStart = false;
		
	float period;
	
	[NonSerialized()]
	public static bool timerActivated = false;
	
	float startTime;	// current time
	float endTime;		// timer ending time
	
	int powSlowTimeLevel;
	
	// Use this for initialization
	void Start () {
		
		powSlowTimeLevel = PlayerPrefs.GetInt("PowerSlowTimeLvl");
		
		// Levels 0 to 8 give 1 + 0.2 × level seconds, so level 4 gives 1.8, and level 9 gives 3.2;
		// any other level leaves period at 0.
		switch(powSlowTimeLevel){
		case 0:
			period = 1;
		break;
		
		case 1:
			period = 1.2f;
		break;
		
		case 2:
			period = 1.4f;
		break;
		
		case 3:
			period = 1.6f;
		break;
		
		case 4:
			period = 1.8f;
		break;
		
		case 5:
			period = 2;
		break;
		
		case 6:
			period = 2.2f;
		break;
		
		case 7:
			period = 2.4f;
		break;
		
		case 8:
			period = 2.6f;
		break;
		
		case 9:
			period = 3.2f;
		break;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// The timerActivated check keeps a repeated start request from pushing the end time back
		// while a countdown runs.
		if(timerStart && timerActivated == false){
			startTime = Time.time;
			endTime = startTime + period;
			GameObject.Find("Sprite (butUsedPower2)").transform.localPosition = new Vector3( GameObject.Find("Sprite (butUsedPower2)").transform.localPosition.x, -210,GameObject.Find("Sprite (butUsedPower2)").transform.localPosition.z);
			
			GameObject.Find("Checkbox (SlowTime)").transform.localPosition = new Vector3(GameObject.Find("Checkbox (SlowTime)").transform.localPosition.x, -800, GameObject.Find("Checkbox (SlowTime)").transform.localPosition.z);
			
			timerActivated = true;
		}
		
		// Time.time is scaled, so at scale 0.2 a 1-second period lasts about 5 real seconds;
		// clearing both flags lets the next use start fresh.
		if(timerActivated == true && Time.time > endTime){
			
			Time.timeScale = 1f;
			timerActivated = false;
			timerStart = false;
			
		}
		
	}
}
