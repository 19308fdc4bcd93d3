/*
 * Turns three child arms as a clock that starts at a random time and runs at a random speed.
 */
using UnityEngine;

public class ClockworkSmooth : MonoBehaviour {

	private float seconds;
	private float minutes;
	private float hour;
	public float clockSpeed;
	private float msecs;
	
	private Transform pointerSeconds;
	private Transform pointerMinutes;
	private Transform pointerHours;
	
	public void Start() {
		pointerSeconds = transform.FindChild("armSec");
		pointerMinutes = transform.FindChild("armMin");
		pointerHours = transform.FindChild("armHr");
		// The integer Random.Range excludes its maximum, so speed is 2 to 299, minutes 0 to 59 and
		// hours 0 to 11 plus the minute fraction.
		clockSpeed = Random.Range(2,300);   
		//Set initial time to random
		minutes = Random.Range(0,60);    
		hour = Random.Range(0,12) + (minutes/60);   
			
		
	}
	
	public void Update() {
		
		msecs +=  Time.deltaTime*clockSpeed;
		seconds += Time.deltaTime*clockSpeed;
		// Minutes advance at 1/60 and hours at 1/3600 of the seconds rate.
		minutes += Time.deltaTime*1/60*clockSpeed;
		hour += Time.deltaTime*1/3600*clockSpeed;
		// Wrapping keeps the overshoot, so 60.3 seconds becomes 0.3 instead of snapping to 0.
		if(seconds >= 60) seconds = 0 + (seconds-60);
		if(minutes >= 60) minutes = 0 + (minutes-60);
		if(hour >= 12) hour = 0 + (hour-12);
		// 6 degrees per second or minute and 30 per hour each make a full 360-degree turn.
		float angleS = 6.0f*seconds; // Clock numbers has only 60 for seconds
		float angleM = 6.0f*minutes;
		float angleH = 30.0f*hour; 
		
		pointerSeconds.transform.localEulerAngles = new Vector3(-90,-angleS,0) ;
		pointerMinutes.transform.localEulerAngles = new Vector3(-90,-angleM ,0)  ;
		pointerHours.transform.localEulerAngles = new Vector3(-90,-angleH ,0) ;
		
	}
}
