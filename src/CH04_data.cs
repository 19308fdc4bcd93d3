/*
 * Holds chapter 4's per-level tuning tables (ball counts, power and target percentages, points and
 * bug counts) and pushes the current level's row into static fields of other components and into
 * the UI. Awake fills the bug tables, resets the level to 1 and stores the chapter in PlayerPrefs.
 * Start then runs LevelInitials and hands the ball bonus and diamond count to the level-over and
 * game-over classes. Update moves to the next level when CHShowLevelOver.sequenceEnded is set,
 * stopping at 10. Values pass through statics, so order matters: bug counts are set before
 * CHInstantiateBugs.InstantiateBugs is called.
 */
using System;
using UnityEngine;

[Serializable]
public class CH04_data : MonoBehaviour
{
	[NonSerialized]
	public static int L01Balls = 15;
	[NonSerialized]
	public static int L02Balls = 20;
	[NonSerialized]
	public static int L03Balls = 24;
	[NonSerialized]
	public static int L04Balls = 24;
	[NonSerialized]
	public static int L05Balls = 26;
	[NonSerialized]
	public static int L06Balls = 32;
	[NonSerialized]
	public static int L07Balls = 34;
	[NonSerialized]
	public static int L08Balls = 34;
	[NonSerialized]
	public static int L09Balls = 40;
	[NonSerialized]
	public static int L10Balls = 45;
	/// <summary>
	/// Passed to CHGameOver.diamondEarned once, in Start.
	/// </summary>
	private int chapterDiamonds = 3;
	[NonSerialized]
	public static int L01Power = 36;
	[NonSerialized]
	public static int L02Power = 38;
	[NonSerialized]
	public static int L03Power = 40;
	[NonSerialized]
	public static int L04Power = 42;
	[NonSerialized]
	public static int L05Power = 44;
	[NonSerialized]
	public static int L06Power = 46;
	[NonSerialized]
	public static int L07Power = 46;
	[NonSerialized]
	public static int L08Power = 48;
	[NonSerialized]
	public static int L09Power = 50;
	[NonSerialized]
	public static int L10Power = 52;
	/// <summary>
	/// The current level's row, held as floats so the position maths below stays in float; only the
	/// level switch assigns them.
	/// </summary>
	private float levelTarget;
	private float levelPower;
	private float levelPoints;
	private UILabel percentPowerLabel;
	private UILabel percentTargetLabel;
	[NonSerialized]
	public static int L01Target = 58;
	[NonSerialized]
	public static int L02Target = 58;
	[NonSerialized]
	public static int L03Target = 60;
	[NonSerialized]
	public static int L04Target = 60;
	[NonSerialized]
	public static int L05Target = 62;
	[NonSerialized]
	public static int L06Target = 62;
	[NonSerialized]
	public static int L07Target = 64;
	[NonSerialized]
	public static int L08Target = 64;
	[NonSerialized]
	public static int L09Target = 66;
	[NonSerialized]
	public static int L10Target = 68;
	[NonSerialized]
	public static int L01Points = 220;
	[NonSerialized]
	public static int L02Points = 239;
	[NonSerialized]
	public static int L03Points = 260;
	[NonSerialized]
	public static int L04Points = 283;
	[NonSerialized]
	public static int L05Points = 308;
	[NonSerialized]
	public static int L06Points = 335;
	[NonSerialized]
	public static int L07Points = 364;
	[NonSerialized]
	public static int L08Points = 396;
	[NonSerialized]
	public static int L09Points = 431;
	[NonSerialized]
	public static int L10Points = 469;
	[NonSerialized]
	public static int ballBonus = 4;
	/// <summary>
	/// Local-space length of the tube that converts a percentage into an indicator's y position.
	/// </summary>
	private int tubeHeight = 123;
	private UILabel chapLvl;
	[NonSerialized]
	public static UnityScript.Lang.Array L01Bugs = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array L02Bugs = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array L03Bugs = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array L04Bugs = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array L05Bugs = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array L06Bugs = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array L07Bugs = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array L08Bugs = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array L09Bugs = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array L10Bugs = new UnityScript.Lang.Array();
	[NonSerialized]
	public static int level = 1;
	[NonSerialized]
	public static int chapter = 4;
	/// <summary>
	/// Rebuilds the bug tables and sets level back to 1 each time the component wakes, since static
	/// values carry over between scene loads.
	/// </summary>
	public virtual void Awake() {
		L01Bugs = new UnityScript.Lang.Array(0, 0, 3, 0, 0);
		L02Bugs = new UnityScript.Lang.Array(4, 0, 2, 0, 0);
		L03Bugs = new UnityScript.Lang.Array(1, 2, 2, 0, 0);
		L04Bugs = new UnityScript.Lang.Array(5, 0, 3, 0, 0);
		L05Bugs = new UnityScript.Lang.Array(6, 1, 3, 0, 0);
		L06Bugs = new UnityScript.Lang.Array(12, 2, 0, 0, 0);
		L07Bugs = new UnityScript.Lang.Array(4, 2, 4, 0, 0);
		L08Bugs = new UnityScript.Lang.Array(8, 0, 5, 0, 0);
		L09Bugs = new UnityScript.Lang.Array(2, 5, 5, 0, 0);
		L10Bugs = new UnityScript.Lang.Array(6, 4, 6, 0, 0);
		level = 1;
		// Records the current chapter (4) under the "ChapterAt" key.
		PlayerPrefs.SetInt("ChapterAt", chapter);
	}

	/// <summary>
	/// Runs after Awake, so the bug tables are filled before LevelInitials indexes them.
	/// </summary>
	public virtual void Start() {
		LevelInitials();
		CHShowLevelOver.ballBonus = ballBonus;
		CHGameOver.diamondEarned = chapterDiamonds;
	}

	/// <summary>
	/// Loads the row for the current level, updates indicators and labels, spawns the bugs, then
	/// calls ResetForNextLevel on the sibling components in sequence.
	/// </summary>
	public virtual void LevelInitials() {
		// A level outside 1 to 10 matches no case, so bug counts, ball quantity and the three
		// level fields keep their previous values.
		switch(level)
		{
			case 1:
				// Each element was stored as a boxed int in Awake, so the cast unboxes it
				// directly.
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
		// Tells CHGameOver which level is being played before anything below can end it.
		CHGameOver.levelAt = level;
		((ballLeft)this.GetComponent(typeof(ballLeft))).BallsCountDisplay();
		// Level 10's target 68 gives 68 * 0.01 * 123 = 83.64.
		float thisLevelTargetSmiley = levelTarget * 0.01f * tubeHeight;
		// localPosition returns a Vector3 copy, so the changed copy must be assigned back for the
		// move to take effect.
		Vector3 smileyPosition = GameObject.Find("IndicatorSmiley").transform.localPosition;
		smileyPosition.y = thisLevelTargetSmiley;
		GameObject.Find("IndicatorSmiley").transform.localPosition = smileyPosition;
		// Level 10's power 52 gives 52 * 0.01 * 123 = 63.96.
		float thisLevelTargetPower = levelPower * 0.01f * tubeHeight;
		Vector3 powerPosition = GameObject.Find("IndicatorPower").transform.localPosition;
		powerPosition.y = thisLevelTargetPower;
		GameObject.Find("IndicatorPower").transform.localPosition = powerPosition;
		((CHInstantiateBugs)this.GetComponent(typeof(CHInstantiateBugs))).InstantiateBugs();
		// Labels show the raw percentage, such as "40%" for level 3's power.
		percentPowerLabel = (UILabel)GameObject.Find("Label (percentPower)").GetComponent(typeof(UILabel));
		percentPowerLabel.text = levelPower.ToString() + "%";
		percentTargetLabel = (UILabel)GameObject.Find("Label (percentTarget)").GetComponent(typeof(UILabel));
		percentTargetLabel.text = levelTarget.ToString() + "%";
		// Hands this level's thresholds to CHTargetsChecks before its reset call below.
		CHTargetsChecks.percentPower = levelPower;
		CHTargetsChecks.percentTarget = levelTarget;
		chapLvl = (UILabel)GameObject.Find("Label (Chapter Level)").GetComponent(typeof(UILabel));
		// Produces text such as "Chapter 4, Level 3".
		chapLvl.text = "Chapter " + chapter + ", Level " + level;
		// The coroutine runs on this component, so it stops if this object is disabled or
		// destroyed.
		StartCoroutine(((TweenTxtAlpha)chapLvl.GetComponent(typeof(TweenTxtAlpha))).FadeInOutIntro());
		// Clears the fill value before the reset calls below, so a new level starts at 0.
		FillCalculation.fillPercentage = 0;
		((CHShowLevelOver)this.GetComponent(typeof(CHShowLevelOver))).ResetForNextLevel();
		((CHShowLevelOver)this.GetComponent(typeof(CHShowLevelOver))).EndLevelInfo(chapter, level, (int)levelPoints);
		((CHTargetsChecks)this.GetComponent(typeof(CHTargetsChecks))).ResetForNextLevel();
		((FillSmiley)this.GetComponent(typeof(FillSmiley))).ResetForNextLevel();
		((FillCalculation)this.GetComponent(typeof(FillCalculation))).ResetForNextLevel();
		((CHRandomPower)this.GetComponent(typeof(CHRandomPower))).ResetForNextLevel();
	}

	/// <summary>
	/// Checked every frame; nothing advances until the level-over sequence reports that it has
	/// ended.
	/// </summary>
	public virtual void Update() {
		if(CHShowLevelOver.sequenceEnded && level < 10)
		{
			// Incremented before LevelInitials so the switch loads the next row; for example, 9
			// becomes 10 and loads the L10 values, after which the level < 10 test stops any
			// further advance.
			level++;
			LevelInitials();
		}
	}
}
