/*
 * Holds level parameters in static fields, which the settings screen fills before loading the test
 * scene. Awake keeps this object alive across scene loads.
 */
using UnityEngine;
public class TestLevelInitials : MonoBehaviour
{
	public static  int numBalls = 20 ;

	public static  int numBugFly ;
	public static  int numBugFast ;
	public static  int numBugForceful ;
	public static  int numBugBreeder ;
	public static  int numBugMonster ;

	public static  float percentRequired ;

	public virtual void  Awake (){
		DontDestroyOnLoad(transform.gameObject);
	}
	
}
