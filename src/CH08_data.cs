/*
 * Holds chapter 8's per-level tuning (ball counts, power and target percentages, points to pass,
 * bug counts) and copies the current level's row into static fields of other game components.
 * Awake fills the bug tables, forces level back to 1 and saves the chapter number to PlayerPrefs.
 * Start runs LevelInitials and hands the ball bonus and diamond reward to the end-of-level and
 * game-over classes. LevelInitials positions the tube indicators, sets the labels, spawns bugs and
 * resets sibling components. Update moves to the next level once the reward sequence has ended,
 * stopping at level 10.
 */
using UnityEngine;

[System.Serializable]
public class CH08_data : MonoBehaviour
{

/// <summary>
/// Starting ball count per level, copied into ballLeft.ballQuantity by LevelInitials.
/// </summary>
public static int L01Balls=28;
public static int L02Balls=30;
public static int L03Balls=32;
public static int L04Balls=34;
public static int L05Balls=36;
public static int L06Balls=38;
public static int L07Balls=40;
public static int L08Balls=40;
public static int L09Balls=40;
public static int L10Balls=50;


/// <summary>
/// Power percentage per level; LevelInitials turns it into an indicator height, e.g. 45 gives
/// 45*0.01*123 = 55.35.
/// </summary>
public static int L01Power=45;
public static int L02Power=45;
public static int L03Power=45;
public static int L04Power=44;
public static int L05Power=44;
public static int L06Power=43;
public static int L07Power=42;
public static int L08Power=41;
public static int L09Power=40;
public static int L10Power=40;

/// <summary>
/// Target percentage, 66 on every level; the smiley indicator sits at 66*0.01*123 = 81.18.
/// </summary>
public static int L01Target=66;
public static int L02Target=66;
public static int L03Target=66;
public static int L04Target=66;
public static int L05Target=66;
public static int L06Target=66;
public static int L07Target=66;
public static int L08Target=66;
public static int L09Target=66;
public static int L10Target=66;

//PTS needed to pass
public static int L01Points=629;
/// <summary>
/// Truncated back to int and passed to CHShowLevelOver.EndLevelInfo together with the chapter and
/// level.
/// </summary>
public static int L02Points=685;
public static int L03Points=745;
public static int L04Points=810;
public static int L05Points=882;
public static int L06Points=959;
public static int L07Points=1044;
public static int L08Points=1136;
public static int L09Points=1235;
public static int L10Points=1344;


/// <summary>
/// Copied into CHShowLevelOver.ballBonus once, in Start.
/// </summary>
public static int ballBonus=10;
/// <summary>
/// Copied into CHGameOver.diamondEarned once, in Start.
/// </summary>
int chapterDiamonds=9;

/// <summary>
/// Each table is replaced in Awake and must hold five entries, read by index as fly, fast,
/// forceful, breeder and monster counts.
/// </summary>
public static UnityScript.Lang.Array L01Bugs = new UnityScript.Lang.Array();
public static UnityScript.Lang.Array L02Bugs = new UnityScript.Lang.Array();
public static UnityScript.Lang.Array L03Bugs = new UnityScript.Lang.Array();
public static UnityScript.Lang.Array L04Bugs = new UnityScript.Lang.Array();
public static UnityScript.Lang.Array L05Bugs = new UnityScript.Lang.Array();
public static UnityScript.Lang.Array L06Bugs = new UnityScript.Lang.Array();
public static UnityScript.Lang.Array L07Bugs = new UnityScript.Lang.Array();
public static UnityScript.Lang.Array L08Bugs = new UnityScript.Lang.Array();
public static UnityScript.Lang.Array L09Bugs = new UnityScript.Lang.Array();
public static UnityScript.Lang.Array L10Bugs = new UnityScript.Lang.Array();

/// <summary>
/// Float copies of the current row, so the percentage arithmetic stays in floating point; ToString
/// on a whole value such as 45f gives "45".
/// </summary>
float levelTarget;
float levelPower;
float levelPoints;
UILabel percentPowerLabel;
UILabel percentTargetLabel;

/// <summary>
/// Static, so other classes can read it, but Awake resets it to 1; only values 1 to 10 match a case
/// in LevelInitials.
/// </summary>
public static int level=1;
public static int chapter=8;
/// <summary>
/// Height of the tube in the indicators' local space; percentages are scaled against it.
/// </summary>
int tubeHeight=123;
UILabel chapLvl;




public virtual void  Awake (){

// Only the fly count is nonzero, rising from 10 on level 1 to 33 on level 10.
L01Bugs=new int[]{10,0,0,0,0};
L02Bugs=new int[]{12,0,0,0,0};
L03Bugs=new int[]{14,0,0,0,0};
L04Bugs=new int[]{16,0,0,0,0};
L05Bugs=new int[]{18,0,0,0,0};
L06Bugs=new int[]{20,0,0,0,0};
L07Bugs=new int[]{23,0,0,0,0};
L08Bugs=new int[]{26,0,0,0,0};
L09Bugs=new int[]{29,0,0,0,0};
L10Bugs=new int[]{33,0,0,0,0};

// Overrides any level left in the static from an earlier scene, so a reload always starts at level
// 1.
level = 1;
// Saves 8 under "ChapterAt" in PlayerPrefs.
PlayerPrefs.SetInt("ChapterAt",chapter);
}

public virtual void Start(){
// Awake has already filled the bug tables, so LevelInitials can read them here.
LevelInitials();

CHShowLevelOver.ballBonus=ballBonus;
CHGameOver.diamondEarned=chapterDiamonds;
}


public virtual void  LevelInitials (){

// A level outside 1 to 10 matches no case, and the previous row's values stay in place.
switch(level){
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

// Gives the game-over screen the level being set up.
CHGameOver.levelAt = level;

((ballLeft)GetComponent(typeof(ballLeft))).BallsCountDisplay();

//setup % Smiley
float smileyPos= levelTarget*0.01f*tubeHeight;
// localPosition returns a copy of the Vector3, so the changed y only takes effect when it is
// written back two lines later.
Vector3 smileyLocalPos = GameObject.Find("IndicatorSmiley").transform.localPosition;
smileyLocalPos.y=smileyPos;
GameObject.Find("IndicatorSmiley").transform.localPosition=smileyLocalPos;

//setup % Power
float powerPos= levelPower*0.01f*tubeHeight;
Vector3 powerLocalPos = GameObject.Find("IndicatorPower").transform.localPosition;
powerLocalPos.y=powerPos;
GameObject.Find("IndicatorPower").transform.localPosition=powerLocalPos;

((CHInstantiateBugs)GetComponent(typeof(CHInstantiateBugs))).InstantiateBugs();


// These labels are found by their scene names; a missing object would fail here.
percentPowerLabel = (UILabel)GameObject.Find("Label (percentPower)").GetComponent(typeof(UILabel));
// For example, a power of 44 shows as "44%".
percentPowerLabel.text=(levelPower.ToString()+"%");

percentTargetLabel = (UILabel)GameObject.Find("Label (percentTarget)").GetComponent(typeof(UILabel));
percentTargetLabel.text=(levelTarget.ToString()+"%");

// The same percentages drive the pass checks in CHTargetsChecks, so the labels and the checks
// agree.
CHTargetsChecks.percentPower=levelPower;
CHTargetsChecks.percentTarget=levelTarget;

chapLvl = (UILabel)GameObject.Find("Label (Chapter Level)").GetComponent(typeof(UILabel));
// For example, "Chapter 8, Level 3".
chapLvl.text = ("Chapter "+chapter+", Level "+level);
StartCoroutine (((TweenTxtAlpha)chapLvl.GetComponent(typeof( TweenTxtAlpha ))).FadeInOutIntro() );

// The fill is cleared before the sibling components reset for the new level.
FillCalculation.fillPercentage=0;

((CHShowLevelOver)GetComponent(typeof(CHShowLevelOver))).ResetForNextLevel();
((CHShowLevelOver)GetComponent(typeof(CHShowLevelOver))).EndLevelInfo(chapter,level,((int)(levelPoints)));
((CHTargetsChecks)GetComponent(typeof(CHTargetsChecks))).ResetForNextLevel();
((FillSmiley)GetComponent(typeof(FillSmiley))).ResetForNextLevel();
((FillCalculation)GetComponent(typeof(FillCalculation))).ResetForNextLevel();
((CHRandomPower)GetComponent(typeof(CHRandomPower))).ResetForNextLevel();
}


/// <summary>
/// Runs every frame. It only calls LevelInitials while CHShowLevelOver.sequenceEnded is true and
/// level is below 10, so level never goes past 10.
/// </summary>
public virtual void  Update (){
//Check for end of reward sequence to go to next level
if (CHShowLevelOver.sequenceEnded &&  level<10){
// Incremented before LevelInitials, which then loads the next row, e.g. level 9 becomes 10 and
// uses L10Balls = 50.
level += 1;
LevelInitials();
}
}

}
