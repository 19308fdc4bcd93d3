/*
 * Five independent timers spawn sphere prefabs, and each lane has its own x range and depth z.
 * Every sphere starts at y -1 with a random rotation. After a lane fires, its timer resets and a
 * new random interval is drawn, so lanes fire at irregular, overlapping times. Each sphere is
 * named Ball_ plus a running number and the lane letter, and the most recent spawn is kept in the
 * static @object.
 */
using System;
using UnityEngine;
public class SpheresInstantiate : MonoBehaviour
{
	/// <summary>
	/// These are only the delays before each lane's first spawn; random values replace them after
	/// that lane fires once.
	/// </summary>
	float intervalA = 3f;
	float intervalB = 2f;
	float intervalC = 1f;
	float intervalD = 1.5f;
	float intervalE = 3.5f;
	
	float timerA ;
	float timerB ;
	float timerC ;
	float timerD ;
	float timerE ;
	
	public static Transform  @object ;
	public Transform  sphere;
	
	int sphereNum;
	
	float x;
	
	// Use this for initialization
	public virtual void  Start (){
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		timerA += Time.deltaTime;
		// Example: lane A first fires when timerA passes 3 s and then waits 3 to 6 s before the
		// next spawn.
		if(timerA > intervalA){
			x = UnityEngine.Random.Range(-2.0f,2.0f);
			@object = (Transform)Instantiate(sphere,new Vector3(x,-1,-11),UnityEngine.Random.rotation);
			@object.name = "Ball_" + sphereNum + "_A";
			// sphereNum is shared by all five lanes, so the numbers in the names never repeat
			// across lanes.
			sphereNum += 1;
			intervalA = UnityEngine.Random.Range(3.0f, 6.0f);
			timerA = 0;		
		}
		timerB += Time.deltaTime;
		if(timerB > intervalB){
			x = UnityEngine.Random.Range(-3.5f,3.5f);
			@object = (Transform)Instantiate(sphere,new Vector3(x,-1,-7),UnityEngine.Random.rotation);
			@object.name = "Ball_" + sphereNum + "_B";
			sphereNum += 1;
			intervalB = UnityEngine.Random.Range(2.0f, 4.0f);
			timerB = 0;		
		}
		timerC += Time.deltaTime;
		if(timerC > intervalC){
			x = UnityEngine.Random.Range(-5f,5f);
			@object = (Transform)Instantiate(sphere,new Vector3(x,-1,-2),UnityEngine.Random.rotation);
			@object.name = "Ball_" + sphereNum + "_C";
			sphereNum += 1;
			intervalC = UnityEngine.Random.Range(1.0f, 3.0f);
			timerC = 0;		
		}
		timerD += Time.deltaTime;
		if(timerD > intervalD){
			// Lane D spawns only on the left side, with x from -7 to -0.25, at z 5.
			x = UnityEngine.Random.Range(-7.0f,-0.25f);
			@object = (Transform)Instantiate(sphere,new Vector3(x,-1,5),UnityEngine.Random.rotation);
			@object.name = "Ball_" + sphereNum + "_D";
			sphereNum += 1;
			intervalD = UnityEngine.Random.Range(2.0f, 4.0f);
			timerD = 0;		
		}
		timerE += Time.deltaTime;
		if(timerE > intervalE){
			x = UnityEngine.Random.Range(7.0f,0.25f);
			@object = (Transform)Instantiate(sphere,new Vector3(x,-1,5),UnityEngine.Random.rotation);
			@object.name = "Ball_" + sphereNum + "_E";
			sphereNum += 1;
			intervalE = UnityEngine.Random.Range(2.0f, 4.0f);
			timerE = 0;		
		}
	}	
}
