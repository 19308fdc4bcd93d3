/*
 * Moves the object up by one unit per second in local space and spins it at random speeds. It is
 * destroyed once its local y passes 5.5.
 */
using System;
using UnityEngine;
public class SphereMovement : MonoBehaviour
{
	
	float rotateSpdX ;
	float rotateSpdY ;
	float rotateSpdZ ;
	
	// Use this for initialization
	public virtual void  Start (){
		// Each axis gets its own speed, between -200 and 200 degrees per second, so no two spheres
		// spin alike.
		rotateSpdX = UnityEngine.Random.Range(-200.0f, 200.0f);
		rotateSpdY = UnityEngine.Random.Range(-200.0f, 200.0f);
		rotateSpdZ = UnityEngine.Random.Range(-200.0f, 200.0f);
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y  + Time.deltaTime*1, transform.localPosition.z);
		transform.Rotate(rotateSpdX * Time.deltaTime, rotateSpdY * Time.deltaTime, rotateSpdZ * Time.deltaTime);
		
		// A sphere starting at local y -1 passes 5.5 after about 6.5 seconds.
		if(transform.localPosition.y > 5.5){
			Destroy(this.gameObject);
		}		
	}
}
