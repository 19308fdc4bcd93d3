/*
 * Holds chapter 9's per-level tuning tables as static fields and copies the current level's values
 * into other components and the scene UI. The tables cover ball counts, power and target
 * percentages, point values and bug counts per type. Awake fills the bug arrays, resets the level
 * to 1 and stores the chapter number in PlayerPrefs under "ChapterAt". Start then runs
 * LevelInitials and passes the ball bonus and diamond reward to other classes. Every frame, Update
 * checks CHShowLevelOver.sequenceEnded; when it is set and the level is below 10, Update moves to
 * the next level and runs LevelInitials again, so levels 1 to 10 play in order within one scene.
 */
using System;
using UnityEngine;

[Serializable]
public class CH09_data : MonoBehaviour
{
	/// <summary>
	/// Diamond reward for the chapter, copied to CHGameOver.diamondEarned in Start.
	/// </summary>
	private int chapterDiamonds = 10;

	/// <summary>
	/// Current level's target percentage, stored as float so it can scale the indicator height
	/// directly.
	/// </summary>
	private float levelTarget;

	private float levelPower;

	private float levelPoints;

	/// <summary>
	/// Each label is looked up by GameObject name on every LevelInitials call, not cached once.
	/// </summary>
	private UILabel percentPowerLabel;

	private UILabel percentTargetLabel;

	/// <summary>
	/// Local-space height that a percentage in 0–100 is mapped onto, so 100% puts an indicator at y
	/// = 123.
	/// </summary>
	private int tubeHeight = 123;

	private UILabel chapLvl;

	[NonSerialized]
	public static int L01Balls = 20;

	[NonSerialized]
	public static int L02Balls = 21;

	[NonSerialized]
	public static int L03Balls = 22;

	[NonSerialized]
	public static int L04Balls = 24;

	[NonSerialized]
	public static int L05Balls = 26;

	[NonSerialized]
	public static int L06Balls = 30;

	[NonSerialized]
	public static int L07Balls = 38;

	[NonSerialized]
	public static int L08Balls = 42;

	[NonSerialized]
	public static int L09Balls = 40;

	[NonSerialized]
	public static int L10Balls = 46;

	[NonSerialized]
	public static int L01Power = 36;

	[NonSerialized]
	public static int L02Power = 33;

	[NonSerialized]
	public static int L03Power = 30;

	[NonSerialized]
	public static int L04Power = 46;

	[NonSerialized]
	public static int L05Power = 43;

	[NonSerialized]
	public static int L06Power = 40;

	[NonSerialized]
	public static int L07Power = 50;

	[NonSerialized]
	public static int L08Power = 45;

	[NonSerialized]
	public static int L09Power = 40;

	[NonSerialized]
	public static int L10Power = 36;

	[NonSerialized]
	public static int L01Target = 58;

	[NonSerialized]
	public static int L02Target = 58;

	[NonSerialized]
	public static int L03Target = 58;

	[NonSerialized]
	public static int L04Target = 62;

	[NonSerialized]
	public static int L05Target = 62;

	[NonSerialized]
	public static int L06Target = 62;

	[NonSerialized]
	public static int L07Target = 66;

	[NonSerialized]
	public static int L08Target = 66;

	[NonSerialized]
	public static int L09Target = 66;

	[NonSerialized]
	public static int L10Target = 66;

	[NonSerialized]
	public static int L01Points = 818;

	[NonSerialized]
	public static int L02Points = 890;

	[NonSerialized]
	public static int L03Points = 968;

	[NonSerialized]
	public static int L04Points = 1053;

	[NonSerialized]
	public static int L05Points = 1146;

	[NonSerialized]
	public static int L06Points = 1247;

	[NonSerialized]
	public static int L07Points = 1356;

	[NonSerialized]
	public static int L08Points = 1476;

	[NonSerialized]
	public static int L09Points = 1606;

	[NonSerialized]
	public static int L10Points = 1747;

	[NonSerialized]
	public static int ballBonus = 12;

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
	public static int chapter = 9;

	public void Awake()
	{
		// Entries are read by index in LevelInitials as fly, fast, forceful, breeder, monster; the
		// fifth entry is 0 in every level, so numBugMonster is always set to 0.
		CH09_data.L01Bugs = new UnityScript.Lang.Array(
			1,
			1,
			1,
			1,
			0
		);
		CH09_data.L02Bugs = new UnityScript.Lang.Array(
			2,
			1,
			2,
			1,
			0
		);
		CH09_data.L03Bugs = new UnityScript.Lang.Array(
			1,
			2,
			1,
			2,
			0
		);
		CH09_data.L04Bugs = new UnityScript.Lang.Array(
			2,
			2,
			2,
			2,
			0
		);
		CH09_data.L05Bugs = new UnityScript.Lang.Array(
			3,
			2,
			3,
			2,
			0
		);
		CH09_data.L06Bugs = new UnityScript.Lang.Array(
			2,
			3,
			2,
			3,
			0
		);
		CH09_data.L07Bugs = new UnityScript.Lang.Array(
			3,
			3,
			3,
			3,
			0
		);
		CH09_data.L08Bugs = new UnityScript.Lang.Array(
			4,
			3,
			4,
			3,
			0
		);
		CH09_data.L09Bugs = new UnityScript.Lang.Array(
			3,
			4,
			3,
			4,
			0
		);
		CH09_data.L10Bugs = new UnityScript.Lang.Array(
			4,
			4,
			4,
			4,
			0
		);
		// Static fields keep their values across scene loads, so without this reset a reloaded
		// scene would resume at the last level reached.
		CH09_data.level = 1;
		// Saves the chapter number under "ChapterAt" in PlayerPrefs.
		PlayerPrefs.SetInt("ChapterAt", CH09_data.chapter);
	}

	public void Start()
	{
		// Unity runs Start after Awake, so the bug arrays are filled by the time LevelInitials
		// reads them.
		this.LevelInitials();
		CHShowLevelOver.ballBonus = CH09_data.ballBonus;
		CHGameOver.diamondEarned = this.chapterDiamonds;
	}

	/// <summary>
	/// Order matters: ball and bug counts must be set in the switch before BallsCountDisplay and
	/// InstantiateBugs read them, and the labels, indicators and resets that follow use the level
	/// fields set here.
	/// </summary>
	public virtual void LevelInitials()
	{
		// A level outside 1 to 10 matches no case, so the fields keep their previous values and
		// the rest of the method runs with them.
		switch (CH09_data.level)
		{
		case 1:
			CHInstantiateBugs.numBugFly = (int)CH09_data.L01Bugs[0];
			CHInstantiateBugs.numBugFast = (int)CH09_data.L01Bugs[1];
			CHInstantiateBugs.numBugForceful = (int)CH09_data.L01Bugs[2];
			CHInstantiateBugs.numBugBreeder = (int)CH09_data.L01Bugs[3];
			CHInstantiateBugs.numBugMonster = (int)CH09_data.L01Bugs[4];
			ballLeft.ballQuantity = CH09_data.L01Balls;
			this.levelPower = CH09_data.L01Power;
			this.levelTarget = CH09_data.L01Target;
			this.levelPoints = CH09_data.L01Points;
			break;
		case 2:
			CHInstantiateBugs.numBugFly = (int)CH09_data.L02Bugs[0];
			CHInstantiateBugs.numBugFast = (int)CH09_data.L02Bugs[1];
			CHInstantiateBugs.numBugForceful = (int)CH09_data.L02Bugs[2];
			CHInstantiateBugs.numBugBreeder = (int)CH09_data.L02Bugs[3];
			CHInstantiateBugs.numBugMonster = (int)CH09_data.L02Bugs[4];
			ballLeft.ballQuantity = CH09_data.L02Balls;
			this.levelPower = CH09_data.L02Power;
			this.levelTarget = CH09_data.L02Target;
			this.levelPoints = CH09_data.L02Points;
			break;
		case 3:
			CHInstantiateBugs.numBugFly = (int)CH09_data.L03Bugs[0];
			CHInstantiateBugs.numBugFast = (int)CH09_data.L03Bugs[1];
			CHInstantiateBugs.numBugForceful = (int)CH09_data.L03Bugs[2];
			CHInstantiateBugs.numBugBreeder = (int)CH09_data.L03Bugs[3];
			CHInstantiateBugs.numBugMonster = (int)CH09_data.L03Bugs[4];
			ballLeft.ballQuantity = CH09_data.L03Balls;
			this.levelPower = CH09_data.L03Power;
			this.levelTarget = CH09_data.L03Target;
			this.levelPoints = CH09_data.L03Points;
			break;
		case 4:
			CHInstantiateBugs.numBugFly = (int)CH09_data.L04Bugs[0];
			CHInstantiateBugs.numBugFast = (int)CH09_data.L04Bugs[1];
			CHInstantiateBugs.numBugForceful = (int)CH09_data.L04Bugs[2];
			CHInstantiateBugs.numBugBreeder = (int)CH09_data.L04Bugs[3];
			CHInstantiateBugs.numBugMonster = (int)CH09_data.L04Bugs[4];
			ballLeft.ballQuantity = CH09_data.L04Balls;
			this.levelPower = CH09_data.L04Power;
			this.levelTarget = CH09_data.L04Target;
			this.levelPoints = CH09_data.L04Points;
			break;
		case 5:
			CHInstantiateBugs.numBugFly = (int)CH09_data.L05Bugs[0];
			CHInstantiateBugs.numBugFast = (int)CH09_data.L05Bugs[1];
			CHInstantiateBugs.numBugForceful = (int)CH09_data.L05Bugs[2];
			CHInstantiateBugs.numBugBreeder = (int)CH09_data.L05Bugs[3];
			CHInstantiateBugs.numBugMonster = (int)CH09_data.L05Bugs[4];
			ballLeft.ballQuantity = CH09_data.L05Balls;
			this.levelPower = CH09_data.L05Power;
			this.levelTarget = CH09_data.L05Target;
			this.levelPoints = CH09_data.L05Points;
			break;
		case 6:
			CHInstantiateBugs.numBugFly = (int)CH09_data.L06Bugs[0];
			CHInstantiateBugs.numBugFast = (int)CH09_data.L06Bugs[1];
			CHInstantiateBugs.numBugForceful = (int)CH09_data.L06Bugs[2];
			CHInstantiateBugs.numBugBreeder = (int)CH09_data.L06Bugs[3];
			CHInstantiateBugs.numBugMonster = (int)CH09_data.L06Bugs[4];
			ballLeft.ballQuantity = CH09_data.L06Balls;
			this.levelPower = CH09_data.L06Power;
			this.levelTarget = CH09_data.L06Target;
			this.levelPoints = CH09_data.L06Points;
			break;
		case 7:
			CHInstantiateBugs.numBugFly = (int)CH09_data.L07Bugs[0];
			CHInstantiateBugs.numBugFast = (int)CH09_data.L07Bugs[1];
			CHInstantiateBugs.numBugForceful = (int)CH09_data.L07Bugs[2];
			CHInstantiateBugs.numBugBreeder = (int)CH09_data.L07Bugs[3];
			CHInstantiateBugs.numBugMonster = (int)CH09_data.L07Bugs[4];
			ballLeft.ballQuantity = CH09_data.L07Balls;
			this.levelPower = CH09_data.L07Power;
			this.levelTarget = CH09_data.L07Target;
			this.levelPoints = CH09_data.L07Points;
			break;
		case 8:
			CHInstantiateBugs.numBugFly = (int)CH09_data.L08Bugs[0];
			CHInstantiateBugs.numBugFast = (int)CH09_data.L08Bugs[1];
			CHInstantiateBugs.numBugForceful = (int)CH09_data.L08Bugs[2];
			CHInstantiateBugs.numBugBreeder = (int)CH09_data.L08Bugs[3];
			CHInstantiateBugs.numBugMonster = (int)CH09_data.L08Bugs[4];
			ballLeft.ballQuantity = CH09_data.L08Balls;
			this.levelPower = CH09_data.L08Power;
			this.levelTarget = CH09_data.L08Target;
			this.levelPoints = CH09_data.L08Points;
			break;
		case 9:
			CHInstantiateBugs.numBugFly = (int)CH09_data.L09Bugs[0];
			CHInstantiateBugs.numBugFast = (int)CH09_data.L09Bugs[1];
			CHInstantiateBugs.numBugForceful = (int)CH09_data.L09Bugs[2];
			CHInstantiateBugs.numBugBreeder = (int)CH09_data.L09Bugs[3];
			CHInstantiateBugs.numBugMonster = (int)CH09_data.L09Bugs[4];
			ballLeft.ballQuantity = CH09_data.L09Balls;
			this.levelPower = CH09_data.L09Power;
			this.levelTarget = CH09_data.L09Target;
			this.levelPoints = CH09_data.L09Points;
			break;
		case 10:
			CHInstantiateBugs.numBugFly = (int)CH09_data.L10Bugs[0];
			CHInstantiateBugs.numBugFast = (int)CH09_data.L10Bugs[1];
			CHInstantiateBugs.numBugForceful = (int)CH09_data.L10Bugs[2];
			CHInstantiateBugs.numBugBreeder = (int)CH09_data.L10Bugs[3];
			CHInstantiateBugs.numBugMonster = (int)CH09_data.L10Bugs[4];
			ballLeft.ballQuantity = CH09_data.L10Balls;
			this.levelPower = CH09_data.L10Power;
			this.levelTarget = CH09_data.L10Target;
			this.levelPoints = CH09_data.L10Points;
			break;
		}
		// Records the level for the game-over screen; the display refresh that follows shows the
		// ballQuantity just set.
		CHGameOver.levelAt = CH09_data.level;
		((ballLeft)base.GetComponent(typeof(ballLeft))).BallsCountDisplay();
		// For level 1: 58 * 0.01 * 123 = 71.34, which puts the smiley indicator 71.34 units up the
		// tube.
		float targetY = this.levelTarget * 0.01f * this.tubeHeight;
		// Vector3 is a struct, so the position is read, changed and written back; changing the
		// copy alone would not move the object.
		Vector3 localPosition = GameObject.Find("IndicatorSmiley").transform.localPosition;
		localPosition.y = targetY;
		GameObject.Find("IndicatorSmiley").transform.localPosition = localPosition;
		// For level 1: 36 * 0.01 * 123 = 44.28; once the power indicator is placed, bugs are
		// spawned with the counts set above.
		float powerY = this.levelPower * 0.01f * this.tubeHeight;
		Vector3 localPosition2 = GameObject.Find("IndicatorPower").transform.localPosition;
		localPosition2.y = powerY;
		GameObject.Find("IndicatorPower").transform.localPosition = localPosition2;
		((CHInstantiateBugs)base.GetComponent(typeof(CHInstantiateBugs))).InstantiateBugs();
		this.percentPowerLabel = (UILabel)GameObject.Find("Label (percentPower)").GetComponent(typeof(UILabel));
		// A float with no fraction prints without decimals, so power 36 shows as "36%".
		this.percentPowerLabel.text = this.levelPower.ToString() + "%";
		this.percentTargetLabel = (UILabel)GameObject.Find("Label (percentTarget)").GetComponent(typeof(UILabel));
		this.percentTargetLabel.text = this.levelTarget.ToString() + "%";
		// Gives the target-checking component the same thresholds that the indicators show.
		CHTargetsChecks.percentPower = this.levelPower;
		CHTargetsChecks.percentTarget = this.levelTarget;
		this.chapLvl = (UILabel)GameObject.Find("Label (Chapter Level)").GetComponent(typeof(UILabel));
		// For level 1 this reads "Chapter 9, Level 1".
		this.chapLvl.text = "Chapter " + CH09_data.chapter + ", Level " + CH09_data.level;
		// The fade coroutine runs on this component, so it stops if this object is disabled or
		// destroyed.
		this.StartCoroutine(((TweenTxtAlpha)this.chapLvl.GetComponent(typeof(TweenTxtAlpha))).FadeInOutIntro());
		// The fill starts at zero, then the level-over, target-check, fill and random-power
		// components reset, and EndLevelInfo gets chapter, level and points, for example 9, 1,
		// 818.
		FillCalculation.fillPercentage = 0;
		((CHShowLevelOver)base.GetComponent(typeof(CHShowLevelOver))).ResetForNextLevel();
		((CHShowLevelOver)base.GetComponent(typeof(CHShowLevelOver))).EndLevelInfo(CH09_data.chapter, CH09_data.level, (int)this.levelPoints);
		((CHTargetsChecks)base.GetComponent(typeof(CHTargetsChecks))).ResetForNextLevel();
		((FillSmiley)base.GetComponent(typeof(FillSmiley))).ResetForNextLevel();
		((FillCalculation)base.GetComponent(typeof(FillCalculation))).ResetForNextLevel();
		((CHRandomPower)base.GetComponent(typeof(CHRandomPower))).ResetForNextLevel();
	}

	/// <summary>
	/// Checked every frame; at level 10 the condition fails, so no further level is loaded after
	/// the tenth.
	/// </summary>
	public void Update()
	{
		if (CHShowLevelOver.sequenceEnded && CH09_data.level < 10)
		{
			// Incremented before LevelInitials so the switch picks the next level's table.
			CH09_data.level++;
			this.LevelInitials();
		}
	}
}
