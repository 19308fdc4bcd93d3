/*
 * Sets up and advances the ten levels of chapter 10. Awake fills each level's five bug counts,
 * resets the level to 1 and saves the chapter number under "ChapterAt". Start then builds level 1
 * and hands the chapter-wide bonus and diamond values to other components. LevelInitials copies
 * the current level's bugs, balls, power, target and points into static fields that other
 * components read. It then places the two indicators, writes the labels and resets the sibling
 * components on this GameObject. Update moves to the next level once CHShowLevelOver.sequenceEnded
 * is true, up to level 10.
 */
using System;
using UnityEngine;

[Serializable]
public class CH10_data : MonoBehaviour
{
    public virtual void Awake()
    {
        // Each array holds five counts, read by LevelInitials at indexes 0 to 4 in the order fly,
        // fast, forceful, breeder, monster. The elements are cast to int when read, so every entry
        // here must be an integer.
        CH10_data.L01Bugs = new UnityScript.Lang.Array(2, 0, 0, 0, 1);
        CH10_data.L02Bugs = new UnityScript.Lang.Array(6, 0, 0, 0, 1);
        CH10_data.L03Bugs = new UnityScript.Lang.Array(1, 1, 1, 1, 1);
        CH10_data.L04Bugs = new UnityScript.Lang.Array(6, 0, 3, 0, 1);
        CH10_data.L05Bugs = new UnityScript.Lang.Array(3, 2, 1, 2, 1);
        CH10_data.L06Bugs = new UnityScript.Lang.Array(3, 2, 2, 3, 1);
        // Example: level 7 spawns 20 fly bugs, no fast, forceful or breeder bugs, and 2 monsters.
        CH10_data.L07Bugs = new UnityScript.Lang.Array(20, 0, 0, 0, 2);
        CH10_data.L08Bugs = new UnityScript.Lang.Array(6, 6, 0, 1, 2);
        CH10_data.L09Bugs = new UnityScript.Lang.Array(6, 4, 3, 2, 2);
        CH10_data.L10Bugs = new UnityScript.Lang.Array(18, 2, 0, 3, 2);
        // level is static and keeps its value across scene reloads, so it is reset here so that
        // each load of this component starts at level 1.
        CH10_data.level = 1;
        // Saves this chapter's number, 10, in PlayerPrefs under the key "ChapterAt".
        PlayerPrefs.SetInt("ChapterAt", CH10_data.chapter);
    }

    public virtual void Start()
    {
        // Unity runs Start after the Awake calls of the scene's active objects, so the bug arrays
        // are filled before LevelInitials reads them.
        this.LevelInitials();
        // These two values apply to the whole chapter, so they are set once here rather than on
        // every level.
        CHShowLevelOver.ballBonus = CH10_data.ballBonus;
        CHGameOver.diamondEarned = this.chapterDiamonds;
    }

    /// <summary>
    /// Applies the data for the current static level. If level is outside 1 to 10, no branch
    /// matches and the previous level's values stay, but the indicators, labels and resets below
    /// still run.
    /// </summary>
    public virtual void LevelInitials()
    {
        // The ten branches differ only in which L-numbered fields they read. Adding a level needs
        // a new bug array filled in Awake, four new ints, a new branch here and a higher cap in
        // Update.
        if (CH10_data.level == 1) {
            CHInstantiateBugs.numBugFly = (int)CH10_data.L01Bugs[0];
            CHInstantiateBugs.numBugFast = (int)CH10_data.L01Bugs[1];
            CHInstantiateBugs.numBugForceful = (int)CH10_data.L01Bugs[2];
            CHInstantiateBugs.numBugBreeder = (int)CH10_data.L01Bugs[3];
            CHInstantiateBugs.numBugMonster = (int)CH10_data.L01Bugs[4];
            // ballQuantity is static and is set here so that BallsCountDisplay, called below,
            // shows the new count.
            ballLeft.ballQuantity = CH10_data.L01Balls;
            this.levelPower = CH10_data.L01Power;
            this.levelTarget = CH10_data.L01Target;
            this.levelPoints = CH10_data.L01Points;
        }
        else if (CH10_data.level == 2) {
            CHInstantiateBugs.numBugFly = (int)CH10_data.L02Bugs[0];
            CHInstantiateBugs.numBugFast = (int)CH10_data.L02Bugs[1];
            CHInstantiateBugs.numBugForceful = (int)CH10_data.L02Bugs[2];
            CHInstantiateBugs.numBugBreeder = (int)CH10_data.L02Bugs[3];
            CHInstantiateBugs.numBugMonster = (int)CH10_data.L02Bugs[4];
            ballLeft.ballQuantity = CH10_data.L02Balls;
            this.levelPower = CH10_data.L02Power;
            this.levelTarget = CH10_data.L02Target;
            this.levelPoints = CH10_data.L02Points;
        }
        else if (CH10_data.level == 3) {
            CHInstantiateBugs.numBugFly = (int)CH10_data.L03Bugs[0];
            CHInstantiateBugs.numBugFast = (int)CH10_data.L03Bugs[1];
            CHInstantiateBugs.numBugForceful = (int)CH10_data.L03Bugs[2];
            CHInstantiateBugs.numBugBreeder = (int)CH10_data.L03Bugs[3];
            CHInstantiateBugs.numBugMonster = (int)CH10_data.L03Bugs[4];
            ballLeft.ballQuantity = CH10_data.L03Balls;
            this.levelPower = CH10_data.L03Power;
            this.levelTarget = CH10_data.L03Target;
            this.levelPoints = CH10_data.L03Points;
        }
        else if (CH10_data.level == 4) {
            CHInstantiateBugs.numBugFly = (int)CH10_data.L04Bugs[0];
            CHInstantiateBugs.numBugFast = (int)CH10_data.L04Bugs[1];
            CHInstantiateBugs.numBugForceful = (int)CH10_data.L04Bugs[2];
            CHInstantiateBugs.numBugBreeder = (int)CH10_data.L04Bugs[3];
            CHInstantiateBugs.numBugMonster = (int)CH10_data.L04Bugs[4];
            ballLeft.ballQuantity = CH10_data.L04Balls;
            this.levelPower = CH10_data.L04Power;
            this.levelTarget = CH10_data.L04Target;
            this.levelPoints = CH10_data.L04Points;
        }
        else if (CH10_data.level == 5) {
            CHInstantiateBugs.numBugFly = (int)CH10_data.L05Bugs[0];
            CHInstantiateBugs.numBugFast = (int)CH10_data.L05Bugs[1];
            CHInstantiateBugs.numBugForceful = (int)CH10_data.L05Bugs[2];
            CHInstantiateBugs.numBugBreeder = (int)CH10_data.L05Bugs[3];
            CHInstantiateBugs.numBugMonster = (int)CH10_data.L05Bugs[4];
            ballLeft.ballQuantity = CH10_data.L05Balls;
            this.levelPower = CH10_data.L05Power;
            this.levelTarget = CH10_data.L05Target;
            this.levelPoints = CH10_data.L05Points;
        }
        else if (CH10_data.level == 6) {
            CHInstantiateBugs.numBugFly = (int)CH10_data.L06Bugs[0];
            CHInstantiateBugs.numBugFast = (int)CH10_data.L06Bugs[1];
            CHInstantiateBugs.numBugForceful = (int)CH10_data.L06Bugs[2];
            CHInstantiateBugs.numBugBreeder = (int)CH10_data.L06Bugs[3];
            CHInstantiateBugs.numBugMonster = (int)CH10_data.L06Bugs[4];
            ballLeft.ballQuantity = CH10_data.L06Balls;
            this.levelPower = CH10_data.L06Power;
            this.levelTarget = CH10_data.L06Target;
            this.levelPoints = CH10_data.L06Points;
        }
        else if (CH10_data.level == 7) {
            CHInstantiateBugs.numBugFly = (int)CH10_data.L07Bugs[0];
            CHInstantiateBugs.numBugFast = (int)CH10_data.L07Bugs[1];
            CHInstantiateBugs.numBugForceful = (int)CH10_data.L07Bugs[2];
            CHInstantiateBugs.numBugBreeder = (int)CH10_data.L07Bugs[3];
            CHInstantiateBugs.numBugMonster = (int)CH10_data.L07Bugs[4];
            ballLeft.ballQuantity = CH10_data.L07Balls;
            this.levelPower = CH10_data.L07Power;
            this.levelTarget = CH10_data.L07Target;
            this.levelPoints = CH10_data.L07Points;
        }
        else if (CH10_data.level == 8) {
            CHInstantiateBugs.numBugFly = (int)CH10_data.L08Bugs[0];
            CHInstantiateBugs.numBugFast = (int)CH10_data.L08Bugs[1];
            CHInstantiateBugs.numBugForceful = (int)CH10_data.L08Bugs[2];
            CHInstantiateBugs.numBugBreeder = (int)CH10_data.L08Bugs[3];
            CHInstantiateBugs.numBugMonster = (int)CH10_data.L08Bugs[4];
            ballLeft.ballQuantity = CH10_data.L08Balls;
            this.levelPower = CH10_data.L08Power;
            this.levelTarget = CH10_data.L08Target;
            this.levelPoints = CH10_data.L08Points;
        }
        else if (CH10_data.level == 9) {
            CHInstantiateBugs.numBugFly = (int)CH10_data.L09Bugs[0];
            CHInstantiateBugs.numBugFast = (int)CH10_data.L09Bugs[1];
            CHInstantiateBugs.numBugForceful = (int)CH10_data.L09Bugs[2];
            CHInstantiateBugs.numBugBreeder = (int)CH10_data.L09Bugs[3];
            CHInstantiateBugs.numBugMonster = (int)CH10_data.L09Bugs[4];
            ballLeft.ballQuantity = CH10_data.L09Balls;
            this.levelPower = CH10_data.L09Power;
            this.levelTarget = CH10_data.L09Target;
            this.levelPoints = CH10_data.L09Points;
        }
        else if (CH10_data.level == 10) {
            CHInstantiateBugs.numBugFly = (int)CH10_data.L10Bugs[0];
            CHInstantiateBugs.numBugFast = (int)CH10_data.L10Bugs[1];
            CHInstantiateBugs.numBugForceful = (int)CH10_data.L10Bugs[2];
            CHInstantiateBugs.numBugBreeder = (int)CH10_data.L10Bugs[3];
            CHInstantiateBugs.numBugMonster = (int)CH10_data.L10Bugs[4];
            ballLeft.ballQuantity = CH10_data.L10Balls;
            this.levelPower = CH10_data.L10Power;
            this.levelTarget = CH10_data.L10Target;
            this.levelPoints = CH10_data.L10Points;
        }
        // All static counts are assigned above, before BallsCountDisplay and InstantiateBugs run,
        // so those calls see the current level's values.
        CHGameOver.levelAt = CH10_data.level;
        ((ballLeft)GetComponent(typeof(ballLeft))).BallsCountDisplay();
        // Target and power are percentages of the tube's height. Example: level 1 target 66 gives
        // 66 × 0.01 × 123 = 81.18 as the local y position.
        float targetY = this.levelTarget * 0.01f * this.tubeHeight;
        // Only y is replaced, so x and z stay as set in the scene. Vector3 is a struct, so the
        // changed copy has to be assigned back to localPosition.
        Vector3 smileyPosition = GameObject.Find("IndicatorSmiley").transform.localPosition;
        smileyPosition.y = targetY;
        GameObject.Find("IndicatorSmiley").transform.localPosition = smileyPosition;
        // Example: level 1 power 30 gives 30 × 0.01 × 123 = 36.9.
        float powerY = this.levelPower * 0.01f * this.tubeHeight;
        Vector3 powerPosition = GameObject.Find("IndicatorPower").transform.localPosition;
        powerPosition.y = powerY;
        GameObject.Find("IndicatorPower").transform.localPosition = powerPosition;
        ((CHInstantiateBugs)GetComponent(typeof(CHInstantiateBugs))).InstantiateBugs();
        // The labels are found by their GameObject names each time a level starts, so renaming
        // those objects in the scene breaks this lookup.
        this.percentPowerLabel = ((UILabel)GameObject.Find("Label (percentPower)").GetComponent(typeof(UILabel)));
        // Shows the whole-number percentage, for example "30%" on level 1.
        this.percentPowerLabel.text = this.levelPower.ToString() + "%";
        this.percentTargetLabel = ((UILabel)GameObject.Find("Label (percentTarget)").GetComponent(typeof(UILabel)));
        this.percentTargetLabel.text = this.levelTarget.ToString() + "%";
        // The same two percentages that position the indicators are handed to CHTargetsChecks, so
        // the on-screen marks and the checks use one value.
        CHTargetsChecks.percentPower = this.levelPower;
        CHTargetsChecks.percentTarget = this.levelTarget;
        this.chapLvl = ((UILabel)GameObject.Find("Label (Chapter Level)").GetComponent(typeof(UILabel)));
        // Example: on the third level this reads "Chapter 10, Level 3".
        this.chapLvl.text = "Chapter " + CH10_data.chapter + ", Level " + CH10_data.level;
        // The fade coroutine runs on this component, not on the label's TweenTxtAlpha component.
        this.StartCoroutine(((TweenTxtAlpha)this.chapLvl.GetComponent(typeof(TweenTxtAlpha))).FadeInOutIntro());
        // The fill is set back to 0 before the other components reset for the new level.
        FillCalculation.fillPercentage = 0;
        ((CHShowLevelOver)GetComponent(typeof(CHShowLevelOver))).ResetForNextLevel();
        ((CHShowLevelOver)GetComponent(typeof(CHShowLevelOver))).EndLevelInfo(CH10_data.chapter, CH10_data.level, ((int)this.levelPoints));
        ((CHTargetsChecks)GetComponent(typeof(CHTargetsChecks))).ResetForNextLevel();
        ((FillSmiley)GetComponent(typeof(FillSmiley))).ResetForNextLevel();
        ((FillCalculation)GetComponent(typeof(FillCalculation))).ResetForNextLevel();
        ((CHRandomPower)GetComponent(typeof(CHRandomPower))).ResetForNextLevel();
    }

    /// <summary>
    /// Runs every frame and only acts when the level-over sequence reports that it has ended.
    /// </summary>
    public virtual void Update()
    {
        if (CHShowLevelOver.sequenceEnded && CH10_data.level < 10) 
        {
            // level is raised before LevelInitials runs, so the branch for the next level is
            // chosen. Once level reaches 10, nothing advances further.
            CH10_data.level++;
            this.LevelInitials();
        }
    }

    public virtual void Main()
    {
    }

    /// <summary>
    /// Balls given to the player at the start of each level.
    /// </summary>
    public static int L01Balls = 25;
    public static int L02Balls = 25;
    public static int L03Balls = 25;
    public static int L04Balls = 30;
    public static int L05Balls = 32;
    public static int L06Balls = 36;
    public static int L07Balls = 39;
    public static int L08Balls = 39;
    public static int L09Balls = 42;
    public static int L10Balls = 56;
    /// <summary>
    /// Power percentage per level, shown as a label and used to place IndicatorPower.
    /// </summary>
    public static int L01Power = 30;
    public static int L02Power = 40;
    public static int L03Power = 40;
    public static int L04Power = 40;
    public static int L05Power = 38;
    public static int L06Power = 38;
    public static int L07Power = 39;
    public static int L08Power = 40;
    public static int L09Power = 42;
    public static int L10Power = 46;
    /// <summary>
    /// Target percentage per level, shown as a label and used to place IndicatorSmiley.
    /// </summary>
    public static int L01Target = 66;
    public static int L02Target = 62;
    public static int L03Target = 62;
    public static int L04Target = 62;
    public static int L05Target = 62;
    public static int L06Target = 62;
    public static int L07Target = 62;
    public static int L08Target = 63;
    public static int L09Target = 62;
    public static int L10Target = 65;
    /// <summary>
    /// Points per level, passed to EndLevelInfo. They are stored in the float levelPoints and cast
    /// back to int for that call.
    /// </summary>
    public static int L01Points = 1063;
    public static int L02Points = 1157;
    public static int L03Points = 1259;
    public static int L04Points = 1370;
    public static int L05Points = 1490;
    public static int L06Points = 1621;
    public static int L07Points = 1764;
    public static int L08Points = 1919;
    public static int L09Points = 2088;
    public static int L10Points = 2272;
    /// <summary>
    /// Copied once in Start into CHShowLevelOver.ballBonus.
    /// </summary>
    public static int ballBonus = 15;
    public static int chapter = 10;
    /// <summary>
    /// Copied once in Start into CHGameOver.diamondEarned.
    /// </summary>
    private int chapterDiamonds = 20;
    private float levelTarget;
    private float levelPower;
    private float levelPoints;
    private UILabel percentPowerLabel;
    private UILabel percentTargetLabel;
    /// <summary>
    /// Tube height in the indicators' local units. It scales the 0 to 100 percentages to y
    /// positions.
    /// </summary>
    private int tubeHeight = 123;
    private UILabel chapLvl;
    /// <summary>
    /// These start empty and are replaced in Awake. Indexing them before Awake runs would read from
    /// an empty array.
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
    /// The current level, counted from 1. It is shared statically and also copied into
    /// CHGameOver.levelAt.
    /// </summary>
    public static int level = 1;
}
