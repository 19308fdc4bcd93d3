/*
 * Holds the tuning table for the ten levels of chapter 6 and applies one level at a time to the
 * rest of the scene. Awake fills the per-level bug-count arrays and resets the level to 1. Start
 * applies that first level through LevelInitials and hands the chapter's ball bonus and diamond
 * reward to other scripts. LevelInitials copies the current level's bug counts, balls, power,
 * target and points into static fields of sibling scripts, places two indicators in the tube, sets
 * the labels and resets the other components. Update moves on to the next level once the
 * level-over sequence reports it has ended, up to level 10.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class CH06_data : MonoBehaviour {
	
	/// <summary>
	/// Diamond reward for the chapter, handed to CHGameOver.diamondEarned in Start.
	/// </summary>
	private int chapterDiamonds = 7;
	
	/// <summary>
	/// Balls available per level, copied into ballLeft.ballQuantity by LevelInitials.
	/// </summary>
	[System.NonSerialized]
	public static int L01Balls = 6;
	[System.NonSerialized]
	public static int L02Balls = 13;
	[System.NonSerialized]
	public static int L03Balls = 18;
	[System.NonSerialized]
	public static int L04Balls = 29;
	[System.NonSerialized]
	public static int L05Balls = 33;
	[System.NonSerialized]
	public static int L06Balls = 38;
	[System.NonSerialized]
	public static int L07Balls = 40;
	[System.NonSerialized]
	public static int L08Balls = 38;
	[System.NonSerialized]
	public static int L09Balls = 54;
	[System.NonSerialized]
	public static int L10Balls = 56;
	
	/// <summary>
	/// Power percentage per level; it sets the IndicatorPower height, the power label and
	/// CHTargetsChecks.percentPower.
	/// </summary>
	[System.NonSerialized]
	public static int L01Power = 32;
	[System.NonSerialized]
	public static int L02Power = 41;
	[System.NonSerialized]
	public static int L03Power = 40;
	[System.NonSerialized]
	public static int L04Power = 42;
	[System.NonSerialized]
	public static int L05Power = 45;
	[System.NonSerialized]
	public static int L06Power = 35;
	[System.NonSerialized]
	public static int L07Power = 45;
	[System.NonSerialized]
	public static int L08Power = 52;
	[System.NonSerialized]
	public static int L09Power = 53;
	[System.NonSerialized]
	public static int L10Power = 58;
	
	/// <summary>
	/// Target percentage per level; it sets the IndicatorSmiley height, the target label and
	/// CHTargetsChecks.percentTarget.
	/// </summary>
	[System.NonSerialized]
	public static int L01Target = 50;
	[System.NonSerialized]
	public static int L02Target = 55;
	[System.NonSerialized]
	public static int L03Target = 58;
	[System.NonSerialized]
	public static int L04Target = 60;
	[System.NonSerialized]
	public static int L05Target = 64;
	[System.NonSerialized]
	public static int L06Target = 65;
	[System.NonSerialized]
	public static int L07Target = 66;
	[System.NonSerialized]
	public static int L08Target = 69;
	[System.NonSerialized]
	public static int L09Target = 70;
	[System.NonSerialized]
	public static int L10Target = 72;
	
	/// <summary>
	/// Points per level, truncated to int and passed to CHShowLevelOver.EndLevelInfo.
	/// </summary>
	[System.NonSerialized]
	public static int L01Points = 372;
	[System.NonSerialized]
	public static int L02Points = 405;
	[System.NonSerialized]
	public static int L03Points = 440;
	[System.NonSerialized]
	public static int L04Points = 479;
	[System.NonSerialized]
	public static int L05Points = 521;
	[System.NonSerialized]
	public static int L06Points = 567;
	[System.NonSerialized]
	public static int L07Points = 617;
	[System.NonSerialized]
	public static int L08Points = 671;
	[System.NonSerialized]
	public static int L09Points = 730;
	[System.NonSerialized]
	public static int L10Points = 794;
	/// <summary>
	/// Copied once into CHShowLevelOver.ballBonus in Start, so it is the same for every level of
	/// the chapter.
	/// </summary>
	[System.NonSerialized]
	public static int ballBonus = 6;

	/// <summary>
	/// Awake replaces each of these with a five-element int array. LevelInitials reads the elements
	/// in order as fly, fast, forceful, breeder and monster counts and casts each to int, so Awake
	/// must run before the first LevelInitials.
	/// </summary>
	[System.NonSerialized]
	public static Array L01Bugs = new Array();
	[System.NonSerialized]
	public static Array L02Bugs = new Array();
	[System.NonSerialized]
	public static Array L03Bugs = new Array();
	[System.NonSerialized]
	public static Array L04Bugs = new Array();
	[System.NonSerialized]
	public static Array L05Bugs = new Array();
	[System.NonSerialized]
	public static Array L06Bugs = new Array();
	[System.NonSerialized]
	public static Array L07Bugs = new Array();
	[System.NonSerialized]
	public static Array L08Bugs = new Array();
	[System.NonSerialized]
	public static Array L09Bugs = new Array();
	[System.NonSerialized]
	public static Array L10Bugs = new Array();
	
	/// <summary>
	/// The current level's target, power and points. They are stored as floats so the
	/// indicator-height arithmetic and the label text use them directly.
	/// </summary>
	private float levelTarget;
	private float levelPower;
	private float levelPoints;
	private UILabel percentPowerLabel;
	private UILabel percentTargetLabel;
	/// <summary>
	/// Tube height in local units that corresponds to 100 percent; indicator heights are scaled
	/// against it.
	/// </summary>
	private int tubeHeight = 123;
	[System.NonSerialized]
	public static int level = 1;
	[System.NonSerialized]
	public static int chapter = 6;
	private UILabel chapLvl;
	
	
	/// <summary>
	/// Resets the level to 1 on every load, so the chapter always starts at its first level even if
	/// the static holds a later one. It also records this chapter under the "ChapterAt" PlayerPrefs
	/// key.
	/// </summary>
	public virtual void Awake() {
		
		// Each row is fly, fast, forceful, breeder, monster; for example, level 6 spawns twenty
		// bugs of the first kind only.
		L01Bugs = new int[] { 1, 1, 1, 0, 0 };
		L02Bugs = new int[] { 3, 1, 2, 0, 0 };
		L03Bugs = new int[] { 6, 1, 2, 0, 0 };
		L04Bugs = new int[] { 6, 6, 0, 0, 0 };
		L05Bugs = new int[] { 3, 3, 3, 0, 0 };
		L06Bugs = new int[] { 20, 0, 0, 0, 0 };
		L07Bugs = new int[] { 0, 10, 0, 0, 0 };
		L08Bugs = new int[] { 0, 0, 10, 0, 0 };
		L09Bugs = new int[] { 20, 0, 5, 0, 0 };
		L10Bugs = new int[] { 15, 2, 7, 0, 0 };
		
		level = 1;
		PlayerPrefs.SetInt("ChapterAt", chapter);
	}
	
	/// <summary>
	/// Runs after Awake, so the bug arrays and level are already set when LevelInitials applies
	/// level 1.
	/// </summary>
	public virtual void Start() {
		
		LevelInitials();
		PlayerPrefs.SetInt("ChapterAt", chapter);
		
		CHShowLevelOver.ballBonus = ballBonus;
		CHGameOver.diamondEarned = chapterDiamonds;
		
	}
	
	public virtual void LevelInitials() {
		// A level outside 1 to 10 matches no case, which leaves the bug counts, balls and level
		// values as they were before this call.
		switch (level) {
			case 1:
				CHInstantiateBugs.numBugFly = (int)L01Bugs[0];
				CHInstantiateBugs.numBugFast = (int)L01Bugs[1];
				CHInstantiateBugs.numBugForceful = (int)L01Bugs[2];
				CHInstantiateBugs.numBugBreeder = (int)L01Bugs[3];
				CHInstantiateBugs.numBugMonster = (int)L01Bugs[4];
				ballLeft.ballQuantity = L01Balls;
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
				ballLeft.ballQuantity = L02Balls;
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
				ballLeft.ballQuantity = L03Balls;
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
				ballLeft.ballQuantity = L04Balls;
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
				ballLeft.ballQuantity = L05Balls;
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
				ballLeft.ballQuantity = L06Balls;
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
				ballLeft.ballQuantity = L07Balls;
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
				ballLeft.ballQuantity = L08Balls;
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
				ballLeft.ballQuantity = L09Balls;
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
				ballLeft.ballQuantity = L10Balls;
				levelPower = L10Power;
				levelTarget = L10Target;
				levelPoints = L10Points;
				break;
		}
		// Everything after the switch runs for every level, whether it is the first or a later
		// one.
		CHGameOver.levelAt = level;
		((ballLeft) GetComponent(typeof(ballLeft))).BallsCountDisplay();
		
		// The height is the percentage scaled to the tube; for example, level 1's target 50 gives
		// 50 * 0.01 * 123 = 61.5 local units.
		float indicatorPosY = levelTarget * 0.01f * tubeHeight;
		Vector3 localPos = GameObject.Find("IndicatorSmiley").transform.localPosition;
		localPos.y = indicatorPosY;
		GameObject.Find("IndicatorSmiley").transform.localPosition = localPos;
		
		// Level 1's power 32 gives 32 * 0.01 * 123 = 39.36 local units; only the y coordinate
		// changes and x and z are kept.
		float indicatorPosY2 = levelPower * 0.01f * tubeHeight;
		Vector3 localPos2 = GameObject.Find("IndicatorPower").transform.localPosition;
		localPos2.y = indicatorPosY2;
		GameObject.Find("IndicatorPower").transform.localPosition = localPos2;
		
		((CHInstantiateBugs) GetComponent(typeof(CHInstantiateBugs))).InstantiateBugs();
		
		// The label shows the float's text followed by a percent sign, so a power of 32 shows as
		// "32%".
		percentPowerLabel = (UILabel) GameObject.Find("Label (percentPower)").GetComponent(typeof(UILabel));
		percentPowerLabel.text = levelPower.ToString() + "%";
		percentTargetLabel = (UILabel) GameObject.Find("Label (percentTarget)").GetComponent(typeof(UILabel));
		percentTargetLabel.text = levelTarget.ToString() + "%";
		
		// These statics are set after InstantiateBugs and before
		// CHTargetsChecks.ResetForNextLevel, which runs a few lines below.
		CHTargetsChecks.percentPower = levelPower;
		CHTargetsChecks.percentTarget = levelTarget;
		
		chapLvl = (UILabel) GameObject.Find("Label (Chapter Level)").GetComponent(typeof(UILabel));
		// For example, level 3 reads "Chapter 6, Level 3"; the label's TweenTxtAlpha coroutine
		// then fades it in and out.
		chapLvl.text = "Chapter " + chapter + ", Level " + level;
		StartCoroutine(((TweenTxtAlpha) chapLvl.GetComponent(typeof(TweenTxtAlpha))).FadeInOutIntro());
		
		// The fill is zeroed before the sibling components are reset and EndLevelInfo receives
		// this level's chapter, level and points.
		FillCalculation.fillPercentage = 0;
		
		((CHShowLevelOver) GetComponent(typeof(CHShowLevelOver))).ResetForNextLevel();
		((CHShowLevelOver) GetComponent(typeof(CHShowLevelOver))).EndLevelInfo(chapter, level, (int) levelPoints);
		((CHTargetsChecks) GetComponent(typeof(CHTargetsChecks))).ResetForNextLevel();
		((FillSmiley) GetComponent(typeof(FillSmiley))).ResetForNextLevel();
		((FillCalculation) GetComponent(typeof(FillCalculation))).ResetForNextLevel();
		((CHRandomPower) GetComponent(typeof(CHRandomPower))).ResetForNextLevel();
		
	}
	
	public virtual void Update() {
		// The level rises and is reapplied only while it is below 10, so level 10 is the last one
		// this script starts.
		if (CHShowLevelOver.sequenceEnded && level < 10) {
			level += 1;
			LevelInitials();
		}
	}
	

}
