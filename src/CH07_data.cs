using UnityEngine;
using System;
using Array = UnityScript.Lang.Array;

/// <summary>
/// Holds the per-level settings for chapter 7 and applies them to the shared game components each
/// time a level begins.
/// </summary>
[Serializable]
public class CH07_data : MonoBehaviour
{
	//VARIABLES
	static public Array L01Bugs = new Array {};
	/// <summary>
	/// Filled in Awake with five counts each, in the order fly, fast, forceful, breeder, monster.
	/// </summary>
	static public Array L02Bugs = new Array {};
	static public Array L03Bugs = new Array {};
	static public Array L04Bugs = new Array {};
	static public Array L05Bugs = new Array {};
	static public Array L06Bugs = new Array {};
	static public Array L07Bugs = new Array {};
	static public Array L08Bugs = new Array {};
	static public Array L09Bugs = new Array {};
	static public Array L10Bugs = new Array {};
	
	/// <summary>
	/// Ball allowance per level, copied into ballLeft.ballQuantity when that level starts.
	/// </summary>
	static public int L01Balls = 15;
	static public int L02Balls = 16;
	static public int L03Balls = 20;
	static public int L04Balls = 20;
	static public int L05Balls = 30;
	static public int L06Balls = 40;
	static public int L07Balls = 40;
	static public int L08Balls = 40;
	static public int L09Balls = 49;
	static public int L10Balls = 60;
	
	/// <summary>
	/// Power percentage per level, shown on a label, used to place the power indicator and passed
	/// to CHTargetsChecks.
	/// </summary>
	static public int L01Power = 40;
	static public int L02Power = 40;
	static public int L03Power = 42;
	static public int L04Power = 46;
	static public int L05Power = 50;
	static public int L06Power = 50;
	static public int L07Power = 52;
	static public int L08Power = 45;
	static public int L09Power = 52;
	static public int L10Power = 50;
	
	/// <summary>
	/// Target percentage per level, shown on a label, used to place the smiley indicator and passed
	/// to CHTargetsChecks.
	/// </summary>
	static public int L01Target = 66;
	static public int L02Target = 60;
	static public int L03Target = 60;
	static public int L04Target = 60;
	static public int L05Target = 62;
	static public int L06Target = 63;
	static public int L07Target = 64;
	static public int L08Target = 68;
	static public int L09Target = 68;
	static public int L10Target = 68;
	
	/// <summary>
	/// Points for each level, handed to CHShowLevelOver.EndLevelInfo along with the chapter and
	/// level.
	/// </summary>
	static public int L01Points = 484;
	static public int L02Points = 526;
	static public int L03Points = 572;
	static public int L04Points = 623;
	static public int L05Points = 678;
	static public int L06Points = 737;
	static public int L07Points = 802;
	static public int L08Points = 873;
	static public int L09Points = 950;
	static public int L10Points = 1033;
	
	/// <summary>
	/// Awarded for each ball left when a level ends.
	/// </summary>
	static public int ballBonus = 8; //points per remaining ball
	
	private int chapterDiamonds = 8;
	private float levelTarget;
	private float levelPower;
	private float levelPoints;
	private UILabel percentPowerLabel;
	private UILabel percentTargetLabel;
	/// <summary>
	/// Height of the tube in local units; the power and target percentages are scaled against it to
	/// place the indicators.
	/// </summary>
	private int tubeHeight = 123;
	private UILabel chapLvl;
	
	/// <summary>
	/// Static, so the current level persists across scene reloads until Awake sets it back to 1.
	/// </summary>
	static public int level = 1;
	static public int chapter = 7;
	
	//FUNCTIONS
	public virtual	void	Awake()
	{
		// The bug tables are rebuilt here and level is set back to 1, so every load of this
		// chapter starts over at level 1 no matter what the static fields held before.
		L01Bugs = new int[] {0, 0, 0, 2, 0}; //fly, fast, forceful, breeder, monster
		L02Bugs = new int[] {4, 0, 0, 2, 0}; //fly, fast, forceful, breeder, monster
		L03Bugs = new int[] {0, 2, 0, 3, 0}; //fly, fast, forceful, breeder, monster
		L04Bugs = new int[] {0, 0, 3, 3, 0}; //fly, fast, forceful, breeder, monster
		L05Bugs = new int[] {4, 2, 2, 2, 0}; //fly, fast, forceful, breeder, monster
		L06Bugs = new int[] {0, 6, 5, 0, 0}; //fly, fast, forceful, breeder, monster
		L07Bugs = new int[] {12, 0, 3, 3, 0}; //fly, fast, forceful, breeder, monster
		L08Bugs = new int[] {0, 0, 8, 2, 0}; //fly, fast, forceful, breeder, monster
		L09Bugs = new int[] {0, 8, 0, 2, 0}; //fly, fast, forceful, breeder, monster
		L10Bugs = new int[] {8, 6, 5, 3, 0}; //fly, fast, forceful, breeder, monster
		level = 1;		
		
		// Records this chapter as the one reached; Start writes the same key again.
		PlayerPrefs.SetInt("ChapterAt", chapter);
	}
	// Use this for initialization
	public virtual	void	Start()
	{
		// LevelInitials runs in Start rather than Awake so the other components it calls through
		// GetComponent and GameObject.Find already exist.
		LevelInitials();			
		PlayerPrefs.SetInt("ChapterAt", chapter);
		// Hands the per-ball bonus and the chapter's diamond reward to the end-of-level and
		// game-over screens once per chapter, not per level.
		CHShowLevelOver.ballBonus = ballBonus;
		CHGameOver.diamondEarned = chapterDiamonds;
	}
	public virtual	void	LevelInitials()
	{
		// Any level outside 1 to 10 matches no case, and the previous level's bug counts, balls,
		// power, target and points stay in place.
		switch (level)
		{
			case 1:
				// Each bug array is read by index in the fixed order fly, fast, forceful, breeder,
				// monster, so every array needs at least five entries or the cast read fails.
				CHInstantiateBugs.numBugFly = (int)L01Bugs[0]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugFast = (int)L01Bugs[1]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugForceful = (int)L01Bugs[2]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugBreeder = (int)L01Bugs[3]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugMonster = (int)L01Bugs[4]; //fly, fast, forceful, breeder, monster	
				ballLeft.ballQuantity = L01Balls;
				levelPower = L01Power;
				levelTarget = L01Target;
				levelPoints = L01Points;
				break;
			case 2:
				CHInstantiateBugs.numBugFly = (int)L02Bugs[0]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugFast = (int)L02Bugs[1]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugForceful = (int)L02Bugs[2]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugBreeder = (int)L02Bugs[3]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugMonster = (int)L02Bugs[4]; //fly, fast, forceful, breeder, monster
				ballLeft.ballQuantity = L02Balls;
				levelPower = L02Power;
				levelTarget = L02Target;
				levelPoints = L02Points;
				break;
			case 3:
				CHInstantiateBugs.numBugFly = (int)L03Bugs[0]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugFast = (int)L03Bugs[1]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugForceful = (int)L03Bugs[2]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugBreeder = (int)L03Bugs[3]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugMonster = (int)L03Bugs[4]; //fly, fast, forceful, breeder, monster	
				ballLeft.ballQuantity = L03Balls;
				levelPower = L03Power;
				levelTarget = L03Target;
				levelPoints = L03Points;
				break;
			case 4:
				CHInstantiateBugs.numBugFly = (int)L04Bugs[0]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugFast = (int)L04Bugs[1]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugForceful = (int)L04Bugs[2]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugBreeder = (int)L04Bugs[3]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugMonster = (int)L04Bugs[4]; //fly, fast, forceful, breeder, monster
				ballLeft.ballQuantity = L04Balls;
				levelPower = L04Power;
				levelTarget = L04Target;
				levelPoints = L04Points;
				break;
			case 5:
				CHInstantiateBugs.numBugFly = (int)L05Bugs[0]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugFast = (int)L05Bugs[1]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugForceful = (int)L05Bugs[2]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugBreeder = (int)L05Bugs[3]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugMonster = (int)L05Bugs[4]; //fly, fast, forceful, breeder, monster	
				ballLeft.ballQuantity = L05Balls;
				levelPower = L05Power;
				levelTarget = L05Target;
				levelPoints = L05Points;
				break;
			case 6:
				CHInstantiateBugs.numBugFly = (int)L06Bugs[0]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugFast = (int)L06Bugs[1]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugForceful = (int)L06Bugs[2]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugBreeder = (int)L06Bugs[3]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugMonster = (int)L06Bugs[4]; //fly, fast, forceful, breeder, monster	
				ballLeft.ballQuantity = L06Balls;
				levelPower = L06Power;
				levelTarget = L06Target;
				levelPoints = L06Points;
				break;
			case 7:
				CHInstantiateBugs.numBugFly = (int)L07Bugs[0]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugFast = (int)L07Bugs[1]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugForceful = (int)L07Bugs[2]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugBreeder = (int)L07Bugs[3]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugMonster = (int)L07Bugs[4]; //fly, fast, forceful, breeder, monster	
				ballLeft.ballQuantity = L07Balls;
				levelPower = L07Power;
				levelTarget = L07Target;
				levelPoints = L07Points;
				break;
			case 8:
				CHInstantiateBugs.numBugFly = (int)L08Bugs[0]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugFast = (int)L08Bugs[1]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugForceful = (int)L08Bugs[2]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugBreeder = (int)L08Bugs[3]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugMonster = (int)L08Bugs[4]; //fly, fast, forceful, breeder, monster	
				ballLeft.ballQuantity = L08Balls;
				levelPower = L08Power;
				levelTarget = L08Target;
				levelPoints = L08Points;
				break;
			case 9:
				CHInstantiateBugs.numBugFly = (int)L09Bugs[0]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugFast = (int)L09Bugs[1]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugForceful = (int)L09Bugs[2]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugBreeder = (int)L09Bugs[3]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugMonster = (int)L09Bugs[4]; //fly, fast, forceful, breeder, monster	
				ballLeft.ballQuantity = L09Balls;
				levelPower = L09Power;
				levelTarget = L09Target;
				levelPoints = L09Points;
				break;
			case 10:
				CHInstantiateBugs.numBugFly = (int)L10Bugs[0]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugFast = (int)L10Bugs[1]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugForceful = (int)L10Bugs[2]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugBreeder = (int)L10Bugs[3]; //fly, fast, forceful, breeder, monster
				CHInstantiateBugs.numBugMonster = (int)L10Bugs[4]; //fly, fast, forceful, breeder, monster	
				ballLeft.ballQuantity = L10Balls;
				levelPower = L10Power;
				levelTarget = L10Target;
				levelPoints = L10Points;
				break;
		}//switch
		
		// The level number is pushed to CHGameOver before any display or reset work, so the
		// game-over screen reports the level now being set up.
		CHGameOver.levelAt = level;
		((ballLeft)GetComponent(typeof(ballLeft))).BallsCountDisplay();
		// Only the y coordinate of each indicator is replaced; x and z keep the values set in the
		// scene.
		float Ypos;
		float Ypos2;
		// Target percent mapped onto the tube height in local units: a 66% target gives 0.66 * 123
		// = 81.18 on the y axis.
		Ypos = ((levelTarget * 0.01f) * tubeHeight);
		var smileyTemp1 = GameObject.Find("IndicatorSmiley").transform.localPosition;
		smileyTemp1.y = Ypos;
		GameObject.Find("IndicatorSmiley").transform.localPosition = smileyTemp1;
		// Same mapping for power: a 40% power puts the power indicator at 0.40 * 123 = 49.2.
		Ypos2 = ((levelPower * 0.01f) * tubeHeight);		
		var powerTemp = GameObject.Find("IndicatorPower").transform.localPosition;
		powerTemp.y = Ypos2;
		GameObject.Find("IndicatorPower").transform.localPosition = powerTemp;
		
		((CHInstantiateBugs)GetComponent(typeof(CHInstantiateBugs))).InstantiateBugs();
		// The labels are looked up by their scene names on every level start; renaming one in the
		// scene breaks this lookup.
		percentPowerLabel = (UILabel) GameObject.Find("Label (percentPower)").GetComponent(typeof(UILabel));
		percentPowerLabel.text = levelPower + "%";
		percentTargetLabel = (UILabel) GameObject.Find("Label (percentTarget)").GetComponent(typeof(UILabel));
		percentTargetLabel.text = levelTarget + "%";
		// The checks component receives the same power and target values that the labels show.
		CHTargetsChecks.percentPower = levelPower;
		CHTargetsChecks.percentTarget = levelTarget;
		chapLvl = (UILabel) GameObject.Find("Label (Chapter Level)").GetComponent(typeof(UILabel));
			chapLvl.text = "Chapter " + chapter + ", Level " + level;
		StartCoroutine(((TweenTxtAlpha)chapLvl.GetComponent(typeof(TweenTxtAlpha))).FadeInOutIntro());
		//RESET FUNCTIONS
		FillCalculation.fillPercentage = 0;
		((CHShowLevelOver)GetComponent(typeof(CHShowLevelOver))).ResetForNextLevel();
		((CHShowLevelOver)GetComponent(typeof(CHShowLevelOver))).EndLevelInfo(chapter, level, (int)levelPoints);
		((CHTargetsChecks)GetComponent(typeof(CHTargetsChecks))).ResetForNextLevel();
		((FillSmiley)GetComponent(typeof(FillSmiley))).ResetForNextLevel();
		((FillCalculation)GetComponent(typeof(FillCalculation))).ResetForNextLevel();
		((CHRandomPower)GetComponent(typeof(CHRandomPower))).ResetForNextLevel();
	}
	public virtual	void	Update()
	{
		// Advances only while level is below 10, so after level 10's end sequence nothing further
		// loads in this chapter. sequenceEnded is not cleared here; LevelInitials relies on the
		// CHShowLevelOver reset further down to clear it, otherwise this would step a level every
		// frame.
		if ((CHShowLevelOver.sequenceEnded && level < 10))
		{
			level = level + 1;
			LevelInitials();
		}		
	}
	public virtual	void	Main()
	{
	}
}
