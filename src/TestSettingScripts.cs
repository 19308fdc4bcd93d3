/*
 * A settings screen that keeps test level parameters in static fields, so their values survive a
 * reload of this scene. Start looks up seven UILabels by object name and shows the current values.
 * Each Add or Minus handler changes one value by 1 and then refreshes its label. StartButton
 * copies every value into TestLevelInitials and loads scene_inGameTest.
 */
using UnityEngine;
public class TestSettingScripts : MonoBehaviour
{
	/// <summary>
	/// The default of 100 applies only on first use; after that the static keeps the last chosen
	/// count.
	/// </summary>
	public static  int numBalls = 100 ;
   	
	public static  int numBugFly ;
	public static  int numBugFast ;
	public static  int numBugForceful ;
	public static  int numBugBreeder ;
	public static  int numBugMonster ;
	
	public static  float percentRequired = 50f;
	
	private UILabel numBallsLabel ;
	private UILabel numBugFlyLabel ;
	private UILabel numBugFastLabel ;
	private UILabel numBugForcefulLabel ;
	private UILabel numBugBreederLabel ;
	private UILabel numBugMonsterLabel ;
	private UILabel percentRequiredLabel ;
	
	public virtual void  Start (){
		// Start must run before any handler, because the handlers write to these labels. If no
		// object has the given name, GameObject.Find returns null and the GetComponent call
		// throws.
		numBallsLabel = (UILabel) GameObject.Find("numBalls").GetComponent (typeof(UILabel));
		numBugFlyLabel = (UILabel) GameObject.Find("numBugFly").GetComponent (typeof(UILabel));
		numBugFastLabel = (UILabel) GameObject.Find("numBugFast").GetComponent (typeof(UILabel));
		numBugForcefulLabel = (UILabel) GameObject.Find("numBugForceful").GetComponent (typeof(UILabel));
		numBugBreederLabel = (UILabel) GameObject.Find("numBugBreeder").GetComponent (typeof(UILabel));
		numBugMonsterLabel = (UILabel) GameObject.Find("numBugMonster").GetComponent (typeof(UILabel));
		percentRequiredLabel = (UILabel) GameObject.Find("percentRequired").GetComponent (typeof(UILabel));
		
		numBallsLabel.text = numBalls.ToString();
		numBugFlyLabel.text = numBugFly.ToString();
		numBugFastLabel.text = numBugFast.ToString();
		numBugForcefulLabel.text = numBugForceful.ToString();
		numBugBreederLabel.text = numBugBreeder.ToString();
		numBugMonsterLabel.text = numBugMonster.ToString();
		percentRequiredLabel.text = percentRequired.ToString();
		
	}
	
	/// <summary>
	/// No upper bound is checked on any of the Add handlers.
	/// </summary>
	public virtual void  AddBalls (){
		numBalls += 1;
		numBallsLabel.text = numBalls.ToString ();
	}
	
	public virtual void  MinusBalls (){
		// The count never drops below 0; at 0 the label is refreshed but the value stays.
		if (numBalls > 0)
			numBalls -= 1; 
		numBallsLabel.text = numBalls.ToString ();
	}
	
	public virtual void  AddBugFly (){
		numBugFly += 1;
		numBugFlyLabel.text = numBugFly.ToString ();
	}
	
	public virtual void  MinusBugFly (){
		if (numBugFly > 0)
			numBugFly -= 1; 
		numBugFlyLabel.text = numBugFly.ToString ();
	}
	
	public virtual void  AddBugFast (){
		numBugFast += 1;
		numBugFastLabel.text = numBugFast.ToString ();
	}
	
	public virtual void  MinusBugFast (){
		if (numBugFast > 0)
			numBugFast -= 1; 
		numBugFastLabel.text = numBugFast.ToString ();
	}
	
	public virtual void  AddBugForceful (){
		numBugForceful += 1;
		numBugForcefulLabel.text = numBugForceful.ToString ();
	}
	
	public virtual void  MinusBugForceful (){
		if (numBugForceful > 0)
			numBugForceful -= 1; 
		numBugForcefulLabel.text = numBugForceful.ToString ();
	}
	
	public virtual void  AddBugBreeder (){
		numBugBreeder += 1;
		numBugBreederLabel.text = numBugBreeder.ToString ();
	}
	
	public virtual void  MinusBugBreeder (){
		if (numBugBreeder > 0)
			numBugBreeder -= 1; 
		numBugBreederLabel.text = numBugBreeder.ToString ();
	}
	
	public virtual void  AddBugMonster (){
		numBugMonster += 1;
		numBugMonsterLabel.text = numBugMonster.ToString ();
	}
	
	public virtual void  MinusBugMonster (){
		if (numBugMonster > 0)
			numBugMonster -= 1; 
		numBugMonsterLabel.text = numBugMonster.ToString ();
	}
	
	public virtual void  AddPercentRequired (){
		percentRequired += 1;
		percentRequiredLabel.text = percentRequired.ToString ();
	}
	
	public virtual void  MinusPercentRequired (){
		// The floor here is 10 rather than 0: from 11 one click gives 10, and at 10 the value
		// stays.
		if(percentRequired > 10f)
			percentRequired -= 1; 
		percentRequiredLabel.text = percentRequired.ToString ();
	}
	
	/// <summary>
	/// The values must be copied before LoadLevel so that the test scene reads them from
	/// TestLevelInitials.
	/// </summary>
	public virtual void  StartButton (){
		TestLevelInitials.numBalls = numBalls;
		TestLevelInitials.numBugFly = numBugFly;
		TestLevelInitials.numBugFast = numBugFast;
		TestLevelInitials.numBugForceful = numBugForceful;
		TestLevelInitials.numBugBreeder = numBugBreeder;
		TestLevelInitials.numBugMonster = numBugMonster;
		TestLevelInitials.percentRequired = percentRequired;
		Application.LoadLevel ("scene_inGameTest");
	}
	
}
