/*
 * Holds the tuning for all ten levels of chapter 13 in static fields: bug counts, balls, power and
 * target percentages, and point values. It copies the current level's row into other components.
 * Awake fills the bug arrays, resets the level to 1 and stores the chapter in PlayerPrefs; Start
 * then runs LevelInitials and hands over the chapter-wide ball bonus and diamond reward.
 * LevelInitials picks the row for the static level, moves the two tube indicators, spawns the
 * bugs, updates the labels and resets the sibling components. Update moves to the next level when
 * CHShowLevelOver.sequenceEnded is set, stopping at level 10.
 */
using System;
using UnityEngine;
[Serializable]
public class CH13_data : MonoBehaviour {
	/// <summary>
	/// Diamond reward for the chapter, passed once to CHGameOver.diamondEarned in Start rather than
	/// per level.
	/// </summary>
	int chapterDiamonds = 38;
	[NonSerialized]
	public static int L01Balls = 50;
	[NonSerialized]
	public static int L02Balls = 28;
	[NonSerialized]
	public static int L03Balls = 28;
	[NonSerialized]
	public static int L04Balls = 30;
	[NonSerialized]
	public static int L05Balls = 32;
	[NonSerialized]
	public static int L06Balls = 32;
	[NonSerialized]
	public static int L07Balls = 36;
	[NonSerialized]
	public static int L08Balls = 40;
	[NonSerialized]
	public static int L09Balls = 52;
	[NonSerialized]
	public static int L10Balls = 56;

	/// <summary>
	/// Power percentage per level. It drops by 5 every two levels, from 50 down to 30. It sets the
	/// IndicatorPower height, the percentPower label and CHTargetsChecks.percentPower.
	/// </summary>
	[NonSerialized]
	public static int L01Power = 50;
	[NonSerialized]
	public static int L02Power = 50;
	[NonSerialized]
	public static int L03Power = 45;
	[NonSerialized]
	public static int L04Power = 45;
	[NonSerialized]
	public static int L05Power = 40;
	[NonSerialized]
	public static int L06Power = 40;
	[NonSerialized]
	public static int L07Power = 35;
	[NonSerialized]
	public static int L08Power = 35;
	[NonSerialized]
	public static int L09Power = 30;
	[NonSerialized]
	public static int L10Power = 30;

	/// <summary>
	/// Target percentage per level, 65 for every level in this chapter; it sets the IndicatorSmiley
	/// height, its label and CHTargetsChecks.percentTarget.
	/// </summary>
	[NonSerialized]
	public static int L01Target = 65;
	[NonSerialized]
	public static int L02Target = 65;
	[NonSerialized]
	public static int L03Target = 65;
	[NonSerialized]
	public static int L04Target = 65;
	[NonSerialized]
	public static int L05Target = 65;
	[NonSerialized]
	public static int L06Target = 65;
	[NonSerialized]
	public static int L07Target = 65;
	[NonSerialized]
	public static int L08Target = 65;
	[NonSerialized]
	public static int L09Target = 65;
	[NonSerialized]
	public static int L10Target = 65;

	/// <summary>
	/// Points per level, passed to CHShowLevelOver.EndLevelInfo after truncation to int.
	/// </summary>
	[NonSerialized]
	public static int L01Points = 2336;
	[NonSerialized]
	public static int L02Points = 2542;
	[NonSerialized]
	public static int L03Points = 2765;
	[NonSerialized]
	public static int L04Points = 3009;
	[NonSerialized]
	public static int L05Points = 3273;
	[NonSerialized]
	public static int L06Points = 3562;
	[NonSerialized]
	public static int L07Points = 3875;
	[NonSerialized]
	public static int L08Points = 4216;
	[NonSerialized]
	public static int L09Points = 4587;
	[NonSerialized]
	public static int L10Points = 4991;

	/// <summary>
	/// Chapter-wide ball bonus, given to CHShowLevelOver.ballBonus once in Start.
	/// </summary>
	[NonSerialized]
	public static int ballBonus = 29;
	/// <summary>
	/// Scale from a percentage to a local y position: y = percent * 0.01 * 123, so 100 percent puts
	/// an indicator at 123.
	/// </summary>
	int tubeHeight = 123;
	/// <summary>
	/// Stored as float, so ToString on a whole number like 65 prints "65" and the label reads
	/// "65%".
	/// </summary>
	float levelTarget;
	float levelPower;
	float levelPoints;
	UILabel percentPowerLabel;
	UILabel percentTargetLabel;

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
	UILabel chapLvl;
	[NonSerialized]
	public static int chapter = 13;
	public virtual void Awake() {
		// Leading zeros are plain decimal literals. The entries are stored as objects, hence the
		// (int) casts when read. Awake runs before Start, so the arrays are filled before
		// LevelInitials reads them; level 10, for example, gets 20 fly, 2 fast, 2 forceful, 1
		// breeder and 2 monster bugs.
		CH13_data.L01Bugs = new UnityScript.Lang.Array (10, 00, 02, 00, 00);
		CH13_data.L02Bugs = new UnityScript.Lang.Array (12, 00, 02, 00, 00);
		CH13_data.L03Bugs = new UnityScript.Lang.Array (14, 00, 02, 00, 00);
		CH13_data.L04Bugs = new UnityScript.Lang.Array (14, 01, 02, 00, 00);
		CH13_data.L05Bugs = new UnityScript.Lang.Array (16, 01, 02, 00, 00);
		CH13_data.L06Bugs = new UnityScript.Lang.Array (16, 02, 02, 00, 00);
		CH13_data.L07Bugs = new UnityScript.Lang.Array (18, 02, 02, 00, 00);
		CH13_data.L08Bugs = new UnityScript.Lang.Array (18, 02, 02, 01, 00);
		CH13_data.L09Bugs = new UnityScript.Lang.Array (18, 02, 02, 01, 01);
		CH13_data.L10Bugs = new UnityScript.Lang.Array (20, 02, 02, 01, 02);

		CH13_data.level = 1;
		// Saves the chapter under the "ChapterAt" key each time this component wakes.
		PlayerPrefs.SetInt ("ChapterAt", CH13_data.chapter);
	}

	// Use this for initialization
	public virtual void  Start (){
		// Sets up level 1, since Awake just reset the level.
		LevelInitials ();
		CHShowLevelOver.ballBonus = CH13_data.ballBonus;
		CHGameOver.diamondEarned = chapterDiamonds;
	}
	
	public virtual void LevelInitials (){
		// Each branch copies the same nine values from that level's fields. A level outside 1 to
		// 10 matches no branch, so the statics and the three level fields keep their earlier
		// values, which are 0 on the first call.
		if (CH13_data.level == 1) {
			CHInstantiateBugs.numBugFly = (int)CH13_data.L01Bugs [0];
			CHInstantiateBugs.numBugFast = (int)CH13_data.L01Bugs [1];
			CHInstantiateBugs.numBugForceful = (int)CH13_data.L01Bugs [2];
			CHInstantiateBugs.numBugBreeder = (int)CH13_data.L01Bugs [3];
			CHInstantiateBugs.numBugMonster = (int)CH13_data.L01Bugs [4];
			ballLeft.ballQuantity = CH13_data.L01Balls;
			levelPower = CH13_data.L01Power;
			levelTarget = CH13_data.L01Target;
			levelPoints = CH13_data.L01Points;
		} else if (CH13_data.level == 2) {
			CHInstantiateBugs.numBugFly = (int)CH13_data.L02Bugs [0];
			CHInstantiateBugs.numBugFast = (int)CH13_data.L02Bugs [1];
			CHInstantiateBugs.numBugForceful = (int)CH13_data.L02Bugs [2];
			CHInstantiateBugs.numBugBreeder = (int)CH13_data.L02Bugs [3];
			CHInstantiateBugs.numBugMonster = (int)CH13_data.L02Bugs [4];
			ballLeft.ballQuantity = CH13_data.L02Balls;
			levelPower = CH13_data.L02Power;
			levelTarget = CH13_data.L02Target;
			levelPoints = CH13_data.L02Points;
		} else if (CH13_data.level == 3) {
			CHInstantiateBugs.numBugFly = (int)CH13_data.L03Bugs [0];
			CHInstantiateBugs.numBugFast = (int)CH13_data.L03Bugs [1];
			CHInstantiateBugs.numBugForceful = (int)CH13_data.L03Bugs [2];
			CHInstantiateBugs.numBugBreeder = (int)CH13_data.L03Bugs [3];
			CHInstantiateBugs.numBugMonster = (int)CH13_data.L03Bugs [4];
			ballLeft.ballQuantity = CH13_data.L03Balls;
			levelPower = CH13_data.L03Power;
			levelTarget = CH13_data.L03Target;
			levelPoints = CH13_data.L03Points;
		} else if (CH13_data.level == 4) {
			CHInstantiateBugs.numBugFly = (int)CH13_data.L04Bugs [0];
			CHInstantiateBugs.numBugFast = (int)CH13_data.L04Bugs [1];
			CHInstantiateBugs.numBugForceful = (int)CH13_data.L04Bugs [2];
			CHInstantiateBugs.numBugBreeder = (int)CH13_data.L04Bugs [3];
			CHInstantiateBugs.numBugMonster = (int)CH13_data.L04Bugs [4];
			ballLeft.ballQuantity = CH13_data.L04Balls;
			levelPower = CH13_data.L04Power;
			levelTarget = CH13_data.L04Target;
			levelPoints = CH13_data.L04Points;

		} else if (CH13_data.level == 5) {
			CHInstantiateBugs.numBugFly = (int)CH13_data.L05Bugs [0];
			CHInstantiateBugs.numBugFast = (int)CH13_data.L05Bugs [1];
			CHInstantiateBugs.numBugForceful = (int)CH13_data.L05Bugs [2];
			CHInstantiateBugs.numBugBreeder = (int)CH13_data.L05Bugs [3];
			CHInstantiateBugs.numBugMonster = (int)CH13_data.L05Bugs [4];
			ballLeft.ballQuantity = CH13_data.L05Balls;
			levelPower = CH13_data.L05Power;
			levelTarget = CH13_data.L05Target;
			levelPoints = CH13_data.L05Points;

		} else if (CH13_data.level == 6) {
			CHInstantiateBugs.numBugFly = (int)CH13_data.L06Bugs [0];
			CHInstantiateBugs.numBugFast = (int)CH13_data.L06Bugs [1];
			CHInstantiateBugs.numBugForceful = (int)CH13_data.L06Bugs [2];
			CHInstantiateBugs.numBugBreeder = (int)CH13_data.L06Bugs [3];
			CHInstantiateBugs.numBugMonster = (int)CH13_data.L06Bugs [4];
			ballLeft.ballQuantity = CH13_data.L06Balls;
			levelPower = CH13_data.L06Power;
			levelTarget = CH13_data.L06Target;
			levelPoints = CH13_data.L06Points;

		} else if (CH13_data.level == 7) {
			CHInstantiateBugs.numBugFly = (int)CH13_data.L07Bugs [0];
			CHInstantiateBugs.numBugFast = (int)CH13_data.L07Bugs [1];
			CHInstantiateBugs.numBugForceful = (int)CH13_data.L07Bugs [2];
			CHInstantiateBugs.numBugBreeder = (int)CH13_data.L07Bugs [3];
			CHInstantiateBugs.numBugMonster = (int)CH13_data.L07Bugs [4];
			ballLeft.ballQuantity = CH13_data.L07Balls;
			levelPower = CH13_data.L07Power;
			levelTarget = CH13_data.L07Target;
			levelPoints = CH13_data.L07Points;

		} else if (CH13_data.level == 8) {
			CHInstantiateBugs.numBugFly = (int)CH13_data.L08Bugs [0];
			CHInstantiateBugs.numBugFast = (int)CH13_data.L08Bugs [1];
			CHInstantiateBugs.numBugForceful = (int)CH13_data.L08Bugs [2];
			CHInstantiateBugs.numBugBreeder = (int)CH13_data.L08Bugs [3];
			CHInstantiateBugs.numBugMonster = (int)CH13_data.L08Bugs [4];
			ballLeft.ballQuantity = CH13_data.L08Balls;
			levelPower = CH13_data.L08Power;
			levelTarget = CH13_data.L08Target;
			levelPoints = CH13_data.L08Points;

		} else if (CH13_data.level == 9) {
			CHInstantiateBugs.numBugFly = (int)CH13_data.L09Bugs [0];
			CHInstantiateBugs.numBugFast = (int)CH13_data.L09Bugs [1];
			CHInstantiateBugs.numBugForceful = (int)CH13_data.L09Bugs [2];
			CHInstantiateBugs.numBugBreeder = (int)CH13_data.L09Bugs [3];
			CHInstantiateBugs.numBugMonster = (int)CH13_data.L09Bugs [4];
			ballLeft.ballQuantity = CH13_data.L09Balls;
			levelPower = CH13_data.L09Power;
			levelTarget = CH13_data.L09Target;
			levelPoints = CH13_data.L09Points;

		} else if (CH13_data.level == 10) {
			CHInstantiateBugs.numBugFly = (int)CH13_data.L10Bugs [0];
			CHInstantiateBugs.numBugFast = (int)CH13_data.L10Bugs [1];
			CHInstantiateBugs.numBugForceful = (int)CH13_data.L10Bugs [2];
			CHInstantiateBugs.numBugBreeder = (int)CH13_data.L10Bugs [3];
			CHInstantiateBugs.numBugMonster = (int)CH13_data.L10Bugs [4];
			ballLeft.ballQuantity = CH13_data.L10Balls;
			levelPower = CH13_data.L10Power;
			levelTarget = CH13_data.L10Target;
			levelPoints = CH13_data.L10Points;
		}

		// Lets CHGameOver know which level is being played.
		CHGameOver.levelAt = CH13_data.level;

		// Called after ballQuantity is set above, so the display shows the new level's count.
		GetComponent<ballLeft>().BallsCountDisplay();
		
		// calculate and move the targets (target/power)
		float movementSmiley;
		Vector3 posSmiley;
		float movementPower;
		Vector3 posPower;
		// Example: target 65 gives 65 * 0.01 * 123 = 79.95 as the smiley's local y; only y
		// changes, x and z are kept.
		movementSmiley = levelTarget * 0.01f * tubeHeight;
		// The position is read, changed and written back because a transform's localPosition is a
		// struct copy. GameObject.Find needs an active object with this exact name, or the call
		// fails with a null reference.
		posSmiley = GameObject.Find ("IndicatorSmiley").transform.localPosition;
		posSmiley.y = movementSmiley;
		GameObject.Find ("IndicatorSmiley").transform.localPosition = posSmiley;

		// Example: power 50 gives 50 * 0.01 * 123 = 61.5.
		movementPower = levelPower * 0.01f * tubeHeight;
		posPower = GameObject.Find ("IndicatorPower").transform.localPosition;
		posPower.y = movementPower;
		GameObject.Find ("IndicatorPower").transform.localPosition = posPower;

		// InstantiateBugs runs after the numBug statics have been set for this level.
		GetComponent<CHInstantiateBugs>().InstantiateBugs(); // must be here to actually get the bugs per level
		
		// Shows the level's power percentage in the percentPower label, for example "50%".
		this.percentPowerLabel = (UILabel) GameObject.Find("Label (percentPower)").GetComponent(typeof(UILabel));
		this.percentPowerLabel.text = (levelPower.ToString() + "%");
		this.percentTargetLabel = (UILabel) GameObject.Find("Label (percentTarget)").GetComponent(typeof(UILabel));
		this.percentTargetLabel.text = (levelTarget.ToString() + "%");
		
		// Hands both percentages to CHTargetsChecks for its checks of this level.
		CHTargetsChecks.percentPower = levelPower;
		CHTargetsChecks.percentTarget = levelTarget;
		
		this.chapLvl = (UILabel) GameObject.Find("Label (Chapter Level)").GetComponent(typeof(UILabel));
		// Produces text such as "Chapter 13, Level 4".
		this.chapLvl.text = ("Chapter " + CH13_data.chapter + ", Level " + CH13_data.level);
		// Starts the label's fade in and out coroutine on this component, so it runs again on each
		// level.
		StartCoroutine(GameObject.Find("Label (Chapter Level)").GetComponent<TweenTxtAlpha>().FadeInOutIntro());
		// Clears the shared fill amount for the new level.
		FillCalculation.fillPercentage = 0;
		
		// EndLevelInfo gets the chapter, the level and the truncated point value for the
		// level-over screen.
		GetComponent<CHShowLevelOver>().ResetForNextLevel();
		GetComponent<CHShowLevelOver>().EndLevelInfo(CH13_data.chapter, CH13_data.level, (int)levelPoints);
		
		// Resets the target checks, smiley fill, fill calculation and random power components so
		// the new level starts fresh.
		GetComponent<CHTargetsChecks> ().ResetForNextLevel ();
      	GetComponent<FillSmiley>().ResetForNextLevel();
        GetComponent<FillCalculation>().ResetForNextLevel();
		GetComponent<CHRandomPower> ().ResetForNextLevel ();
	}	// End of LevelInitials
	
	// Update is called once per frame
	public virtual void Update () {
				
		// The level must be 9 or less before the increment, so it never goes past 10, and after
		// level 10 ends nothing more happens here.
		if (CHShowLevelOver.sequenceEnded && CH13_data.level <= 10 - 1) {
			CH13_data.level ++;
			LevelInitials ();
		}
	}
}
