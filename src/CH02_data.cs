/*
 * Holds the tuning for the ten levels of chapter two and applies the current level's values to
 * other components and to the scene. Awake fills the bug-count arrays, sets level to 1 and saves
 * the chapter number in PlayerPrefs. Start calls LevelInitials and passes the ball bonus and the
 * chapter's diamond reward to the end-of-level and game-over classes. LevelInitials copies one
 * level's balls, bug counts, power and target percentages and points, moves the tube indicators,
 * updates the labels and resets the per-level components. Update moves to the next level and calls
 * LevelInitials again when CHShowLevelOver.sequenceEnded is true, stopping at level 10.
 */
using UnityEngine;

[System.Serializable]
public class CH02_data : MonoBehaviour {



//Chapter two:

	private int chapterDiamonds = 2; //Diamonds to be given at the end of this chapter*

	/// <summary>
	/// Kept as floats so the tube-height arithmetic in LevelInitials stays in floating point;
	/// target and power are percentages on a 0–100 scale.
	/// </summary>
	private float levelTarget;         
	private float levelPower;          
	private float levelPoints;
	private UILabel percentPowerLabel;
	private UILabel percentTargetLabel;
	/// <summary>
	/// Local height for 100 percent: an indicator is placed at percent * 0.01 * 123, so 50 percent
	/// sits at 61.5.
	/// </summary>
	private int tubeHeight = 123;        	
	private UILabel chapLvl;

//Levels of Chapter two:
	static public int L01Balls = 15;
	/// <summary>
	/// The LxxBalls values are the balls for each level; LevelInitials copies the one for the
	/// current level into ballLeft.ballQuantity.
	/// </summary>
	static public int L02Balls = 18;
	static public int L03Balls = 20;
	static public int L04Balls = 24;
	static public int L05Balls = 26;
	static public int L06Balls = 28;
	static public int L07Balls = 30;
	static public int L08Balls = 35;
	static public int L09Balls = 40;
	static public int L10Balls = 46;

	/// <summary>
	/// Power percentages, shown by IndicatorPower and the percentPower label and passed to
	/// CHTargetsChecks.percentPower.
	/// </summary>
	static public int L01Power = 36;
	static public int L02Power = 38;
	static public int L03Power = 40;
	static public int L04Power = 40;
	static public int L05Power = 42;
	static public int L06Power = 45;
	static public int L07Power = 46;
	static public int L08Power = 48;
	static public int L09Power = 50;
	static public int L10Power = 52;

	/// <summary>
	/// Target percentages, shown by IndicatorSmiley and the percentTarget label and passed to
	/// CHTargetsChecks.percentTarget.
	/// </summary>
	static public int L01Target = 52;
	static public int L02Target = 52;
	static public int L03Target = 55;
	static public int L04Target = 55;
	static public int L05Target = 58;
	static public int L06Target = 58;
	static public int L07Target = 60;
	static public int L08Target = 60;
	static public int L09Target = 64;
	static public int L10Target = 65;

	/// <summary>
	/// Points per level, passed as an int to CHShowLevelOver.EndLevelInfo.
	/// </summary>
	static public int L01Points = 130;
	static public int L02Points = 141;
	static public int L03Points = 154;
	static public int L04Points = 167;
	static public int L05Points = 182;
	static public int L06Points = 198;
	static public int L07Points = 216;
	static public int L08Points = 235;
	static public int L09Points = 255;
	static public int L10Points = 278;

	/// <summary>
	/// Start copies this value into CHShowLevelOver.ballBonus.
	/// </summary>
	static public int ballBonus = 3;



	/// <summary>
	/// Awake replaces these empty arrays with five counts each, and LevelInitials reads them by
	/// index, so it must not run before Awake.
	/// </summary>
	static public UnityScript.Lang.Array L01Bugs  = new UnityScript.Lang.Array ();
	static public UnityScript.Lang.Array L02Bugs  = new UnityScript.Lang.Array ();
	static public UnityScript.Lang.Array L03Bugs  = new UnityScript.Lang.Array ();
	static public UnityScript.Lang.Array L04Bugs  = new UnityScript.Lang.Array ();
	static public UnityScript.Lang.Array L05Bugs  = new UnityScript.Lang.Array ();
	static public UnityScript.Lang.Array L06Bugs  = new UnityScript.Lang.Array ();
	static public UnityScript.Lang.Array L07Bugs  = new UnityScript.Lang.Array ();
	static public UnityScript.Lang.Array L08Bugs  = new UnityScript.Lang.Array ();
	static public UnityScript.Lang.Array L09Bugs  = new UnityScript.Lang.Array ();
	static public UnityScript.Lang.Array L10Bugs  = new UnityScript.Lang.Array ();
	
	/// <summary>
	/// Static, so it is shared across instances; Update increments it and Awake sets it back to 1.
	/// </summary>
	static public int level = 1;
	static public int chapter = 2;
	
	


	public virtual void Awake (){
		// Index order is fly, fast, forceful, breeder, monster; level 1 thus gets 2 fly bugs, 1
		// fast bug and none of the other three kinds.
		CH02_data.L01Bugs  = new UnityScript.Lang.Array (2,1,0,0,0);
		CH02_data.L02Bugs  = new UnityScript.Lang.Array (5,0,0,0,0);
		CH02_data.L03Bugs  = new UnityScript.Lang.Array (6,0,0,0,0);
		CH02_data.L04Bugs  = new UnityScript.Lang.Array (0,3,0,0,0);
		CH02_data.L05Bugs  = new UnityScript.Lang.Array (3,2,0,0,0);
		CH02_data.L06Bugs  = new UnityScript.Lang.Array (4,2,0,0,0);
		CH02_data.L07Bugs  = new UnityScript.Lang.Array (3,3,0,0,0);
		CH02_data.L08Bugs  = new UnityScript.Lang.Array (10,1,0,0,0);
		CH02_data.L09Bugs  = new UnityScript.Lang.Array (5,4,0,0,0);
		CH02_data.L10Bugs  = new UnityScript.Lang.Array (5,5,0,0,0);
		
		// Static fields outlive a scene, so without this line a reloaded chapter would resume at
		// the level where play left off.
		CH02_data.level = 1;
		
		// Saves the chapter number under the "ChapterAt" key.
		PlayerPrefs.SetInt("ChapterAt", CH02_data.chapter);
	}
	
	
	public virtual void Start (){
	
	// Unity calls Awake before Start, so the bug arrays are filled by the time this call reads
	// them.
	LevelInitials();
	
	CHShowLevelOver.ballBonus = CH02_data.ballBonus;
	
	// The diamond reward comes from the private chapterDiamonds field.
	CHGameOver.diamondEarned = chapterDiamonds;
		
		
	}//Start	
	

	/// <summary>
	/// A level outside 1–10 matches no case, so the fields keep their previous values, which are 0
	/// before the first successful call.
	/// </summary>
	public virtual void LevelInitials (){
	
		
	switch (level){
	case 1:
		// The elements are boxed ints, so these casts unbox them into the spawner's static counts.
		CHInstantiateBugs.numBugFly = (int)L01Bugs[0];
		CHInstantiateBugs.numBugFast = (int)L01Bugs[1];
		CHInstantiateBugs.numBugForceful = (int)L01Bugs[2];
		CHInstantiateBugs.numBugBreeder = (int)L01Bugs[3];
		CHInstantiateBugs.numBugMonster = (int)L01Bugs[4];
		
		ballLeft.ballQuantity = L01Balls; //Balls to use
		
		levelPower = L01Power;		
		levelTarget = L01Target;      
		levelPoints = L01Points;
		break;
	case 2:
		CHInstantiateBugs.numBugFly = (int)L02Bugs[0];
		CHInstantiateBugs.numBugFast = (int)L02Bugs[1];
		CHInstantiateBugs.numBugForceful = (int)L02Bugs[2];
		CHInstantiateBugs.numBugBreeder = (int)L02Bugs[3];
		CHInstantiateBugs.numBugMonster = (int)L02Bugs[4];
		
		ballLeft.ballQuantity = L02Balls; //Balls to use
		
		levelPower = L02Power;		
		levelTarget = L02Target;      
		levelPoints = L02Points;
		break;
	case 3:
		CHInstantiateBugs.numBugFly = (int)L03Bugs[0];
		CHInstantiateBugs.numBugFast = (int)L03Bugs[1];
		CHInstantiateBugs.numBugForceful = (int)L03Bugs[2];
		CHInstantiateBugs.numBugBreeder = (int)L03Bugs[3];
		CHInstantiateBugs.numBugMonster = (int)L03Bugs[4];
		
		ballLeft.ballQuantity = L03Balls; //Balls to use
		
		levelPower = L03Power;		
		levelTarget = L03Target;      
		levelPoints = L03Points;
		break;
	case 4:
		CHInstantiateBugs.numBugFly = (int)L04Bugs[0];
		CHInstantiateBugs.numBugFast = (int)L04Bugs[1];
		CHInstantiateBugs.numBugForceful = (int)L04Bugs[2];
		CHInstantiateBugs.numBugBreeder = (int)L04Bugs[3];
		CHInstantiateBugs.numBugMonster = (int)L04Bugs[4];
		
		ballLeft.ballQuantity = L04Balls; //Balls to use
		
		levelPower = L04Power;		
		levelTarget = L04Target;      
		levelPoints = L04Points;

		break;
	case 5:
		CHInstantiateBugs.numBugFly = (int)L05Bugs[0];
		CHInstantiateBugs.numBugFast = (int)L05Bugs[1];
		CHInstantiateBugs.numBugForceful = (int)L05Bugs[2];
		CHInstantiateBugs.numBugBreeder = (int)L05Bugs[3];
		CHInstantiateBugs.numBugMonster = (int)L05Bugs[4];
		
		ballLeft.ballQuantity = L05Balls; //Balls to use
		
		levelPower = L05Power;		
		levelTarget = L05Target;      
		levelPoints = L05Points;

		break;
	case 6:
		CHInstantiateBugs.numBugFly = (int)L06Bugs[0];
		CHInstantiateBugs.numBugFast = (int)L06Bugs[1];
		CHInstantiateBugs.numBugForceful = (int)L06Bugs[2];
		CHInstantiateBugs.numBugBreeder = (int)L06Bugs[3];
		CHInstantiateBugs.numBugMonster = (int)L06Bugs[4];
		
		ballLeft.ballQuantity = L06Balls; //Balls to use
		
		levelPower = L06Power;		
		levelTarget = L06Target;      
		levelPoints = L06Points;

		break;
	case 7:
		CHInstantiateBugs.numBugFly = (int)L07Bugs[0];
		CHInstantiateBugs.numBugFast = (int)L07Bugs[1];
		CHInstantiateBugs.numBugForceful = (int)L07Bugs[2];
		CHInstantiateBugs.numBugBreeder = (int)L07Bugs[3];
		CHInstantiateBugs.numBugMonster = (int)L07Bugs[4];
		
		ballLeft.ballQuantity = L07Balls; //Balls to use
		
		levelPower = L07Power;		
		levelTarget = L07Target;      
		levelPoints = L07Points;
		break;
	case 8:
		CHInstantiateBugs.numBugFly = (int)L08Bugs[0];
		CHInstantiateBugs.numBugFast = (int)L08Bugs[1];
		CHInstantiateBugs.numBugForceful = (int)L08Bugs[2];
		CHInstantiateBugs.numBugBreeder = (int)L08Bugs[3];
		CHInstantiateBugs.numBugMonster = (int)L08Bugs[4];
		
		ballLeft.ballQuantity = L08Balls; //Balls to use
		
		levelPower = L08Power;		
		levelTarget = L08Target;      
		levelPoints = L08Points;
		break;
	case 9:
		CHInstantiateBugs.numBugFly = (int)L09Bugs[0];
		CHInstantiateBugs.numBugFast = (int)L09Bugs[1];
		CHInstantiateBugs.numBugForceful = (int)L09Bugs[2];
		CHInstantiateBugs.numBugBreeder = (int)L09Bugs[3];
		CHInstantiateBugs.numBugMonster = (int)L09Bugs[4];
		
		ballLeft.ballQuantity = L09Balls; //Balls to use
		
		levelPower = L09Power;		
		levelTarget = L09Target;      
		levelPoints = L09Points;
		break;
	case 10:
		CHInstantiateBugs.numBugFly = (int)L10Bugs[0];
		CHInstantiateBugs.numBugFast = (int)L10Bugs[1];
		CHInstantiateBugs.numBugForceful = (int)L10Bugs[2];
		CHInstantiateBugs.numBugBreeder = (int)L10Bugs[3];
		CHInstantiateBugs.numBugMonster = (int)L10Bugs[4];
		
		ballLeft.ballQuantity = L10Balls; //Balls to use
		
		levelPower = L10Power;		
		levelTarget = L10Target;      
		levelPoints = L10Points;
		break;
	}
	
	// Tells the game-over logic which level is in progress.
	CHGameOver.levelAt = level;
	
	((ballLeft) GetComponent(typeof( ballLeft ) )).BallsCountDisplay ();
	
	//TUBE INFORMATION
	
		float indicatorTargetHeightIndicator = (levelTarget * 0.01f) * tubeHeight;
		// Only y changes; x and z are kept. Level 3's target of 55 puts the smiley at 0.55 * 123 =
		// 67.65.
		Vector3 posTarget = GameObject.Find("IndicatorSmiley").transform.localPosition; 
		posTarget.y = indicatorTargetHeightIndicator;
		GameObject.Find("IndicatorSmiley").transform.localPosition = posTarget;
		
		// Level 1's power of 36 gives 0.36 * 123 = 44.28.
		float indicatorPowerHeightIndicator = (levelPower * 0.01f) * tubeHeight;
		Vector3 posPower = GameObject.Find("IndicatorPower").transform.localPosition; 
		posPower.y = indicatorPowerHeightIndicator;
		GameObject.Find("IndicatorPower").transform.localPosition = posPower;
	
	
		

	
		((CHInstantiateBugs) GetComponent(typeof(CHInstantiateBugs))).InstantiateBugs();
		
		
		
		//Percent Power at level text
		percentPowerLabel = (UILabel) GameObject.Find("Label (percentPower)").GetComponent(typeof(UILabel)); 
	
		// A whole-number float prints without decimals, so 36 shows as "36%".
		percentPowerLabel.text = levelPower.ToString( ) + "%";
		
		//Percent Target at level text
		percentTargetLabel = (UILabel) GameObject.Find("Label (percentTarget)").GetComponent(typeof(UILabel)); 
	
		percentTargetLabel.text = levelTarget.ToString( ) + "%";
	
	
		
		//Percent Power and Target for the target checks
		CHTargetsChecks.percentPower = levelPower;
		
		// The same values that position the indicators and fill the labels drive the target
		// checks.
		CHTargetsChecks.percentTarget = levelTarget;
		
		//Chapter and level text
		chapLvl = (UILabel) GameObject.Find("Label (Chapter Level)").GetComponent(typeof(UILabel)); 
		// Level 3 produces "Chapter 2, Level 3".
		chapLvl.text = "Chapter " + chapter + ", Level " + level;
		// The fade coroutine runs on this MonoBehaviour, not on the label.
		StartCoroutine(((TweenTxtAlpha) chapLvl.GetComponent(typeof(TweenTxtAlpha))).FadeInOutIntro());
		
		
		// The static fill is cleared before the components below are reset, so no fill from the
		// previous level carries over.
		FillCalculation.fillPercentage = 0;
		
	
		((CHShowLevelOver) GetComponent(typeof(CHShowLevelOver))).ResetForNextLevel();
		
		((CHShowLevelOver) GetComponent(typeof(CHShowLevelOver))).EndLevelInfo(chapter, level, (int)levelPoints);
		
		((CHTargetsChecks) GetComponent(typeof(CHTargetsChecks))).ResetForNextLevel();
		
		((FillSmiley) GetComponent(typeof(FillSmiley))).ResetForNextLevel();
		
		((FillCalculation) GetComponent(typeof (FillCalculation))).ResetForNextLevel();
		
		((CHRandomPower) GetComponent(typeof (CHRandomPower))).ResetForNextLevel();
		

	
	}//LevelInitials
	

	public virtual void Update (){
	
	// The next level loads once the end-of-level sequence reports that it has finished.
	if (CHShowLevelOver.sequenceEnded == true){
	
		// Level 10 is the last; when it is reached, a true flag leaves the level unchanged here.
		if (level < 10){
		// The increment comes before LevelInitials, which reads the new value to pick its case.
		CH02_data.level ++;		
				
		LevelInitials();
		}//if level 
	
	
	}//if sequenceEnded

		
	}//Update



}
