/*
 * Holds the tuning table for chapter 1 as static fields, one set per level from 1 to 10: ball
 * count, power percent, target percent, points and bug counts. Awake fills the bug arrays, resets
 * the level to 1 and saves the chapter to PlayerPrefs. Start then runs LevelInitials, which copies
 * the current level's row into static fields of other components, places two indicators along a
 * tube, writes the UI labels and calls ResetForNextLevel on the other level components. Update
 * moves to the next level whenever CHShowLevelOver.sequenceEnded reads true, stopping at level 10.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

/// <summary>
/// Every table value is static, so other scripts read and write it through the class name rather
/// than through a component instance.
/// </summary>
[Serializable]
public class CH01_data : MonoBehaviour
{
    /// <summary>
    /// Starting ball count per level; LevelInitials copies the current level's value into
    /// ballLeft.ballQuantity.
    /// </summary>
    [NonSerialized]
    public static int L01Balls = 30;

    [NonSerialized]
    public static int L02Balls = 20;

    [NonSerialized]
    public static int L03Balls = 25;

    [NonSerialized]
    public static int L04Balls = 28;

    [NonSerialized]
    public static int L05Balls = 30;

    [NonSerialized]
    public static int L06Balls = 32;

    [NonSerialized]
    public static int L07Balls = 34;

    [NonSerialized]
    public static int L08Balls = 36;

    [NonSerialized]
    public static int L09Balls = 38;

    [NonSerialized]
    public static int L10Balls = 40;

    /// <summary>
    /// Power as a percent of the tube height; LevelInitials places IndicatorPower at this fraction
    /// of tubeHeight, shows it as a label and passes it to CHTargetsChecks.percentPower.
    /// </summary>
    [NonSerialized]
    public static int L01Power = 55;

    [NonSerialized]
    public static int L02Power = 55;

    [NonSerialized]
    public static int L03Power = 30;

    [NonSerialized]
    public static int L04Power = 35;

    [NonSerialized]
    public static int L05Power = 35;

    [NonSerialized]
    public static int L06Power = 36;

    [NonSerialized]
    public static int L07Power = 38;

    [NonSerialized]
    public static int L08Power = 40;

    [NonSerialized]
    public static int L09Power = 46;

    [NonSerialized]
    public static int L10Power = 52;

    /// <summary>
    /// Target as a percent of the tube height, used like the power values but for IndicatorSmiley
    /// and CHTargetsChecks.percentTarget.
    /// </summary>
    [NonSerialized]
    public static int L01Target = 55;

    [NonSerialized]
    public static int L02Target = 55;

    [NonSerialized]
    public static int L03Target = 60;

    [NonSerialized]
    public static int L04Target = 60;

    [NonSerialized]
    public static int L05Target = 60;

    [NonSerialized]
    public static int L06Target = 61;

    [NonSerialized]
    public static int L07Target = 62;

    [NonSerialized]
    public static int L08Target = 63;

    [NonSerialized]
    public static int L09Target = 64;

    [NonSerialized]
    public static int L10Target = 65;

    /// <summary>
    /// Points per level, passed as an int to CHShowLevelOver.EndLevelInfo.
    /// </summary>
    [NonSerialized]
    public static int L01Points = 100;

    [NonSerialized]
    public static int L02Points = 109;

    [NonSerialized]
    public static int L03Points = 118;

    [NonSerialized]
    public static int L04Points = 129;

    [NonSerialized]
    public static int L05Points = 140;

    [NonSerialized]
    public static int L06Points = 152;

    [NonSerialized]
    public static int L07Points = 166;

    [NonSerialized]
    public static int L08Points = 180;

    [NonSerialized]
    public static int L09Points = 196;

    [NonSerialized]
    public static int L10Points = 214;

    /// <summary>
    /// Copied into CHShowLevelOver.ballBonus once, in Start.
    /// </summary>
    [NonSerialized]
    public static int ballBonus = 2;

    /// <summary>
    /// These hold empty Arrays until Awake replaces them. LevelInitials reads indices 0 to 4 as the
    /// fly, fast, forceful, breeder and monster counts and casts each to int, so every array must
    /// have at least five int elements.
    /// </summary>
    [NonSerialized]
    public static Array L01Bugs = new Array();

    [NonSerialized]
    public static Array L02Bugs = new Array();

    [NonSerialized]
    public static Array L03Bugs = new Array();

    [NonSerialized]
    public static Array L04Bugs = new Array();

    [NonSerialized]
    public static Array L05Bugs = new Array();

    [NonSerialized]
    public static Array L06Bugs = new Array();

    [NonSerialized]
    public static Array L07Bugs = new Array();

    [NonSerialized]
    public static Array L08Bugs = new Array();

    [NonSerialized]
    public static Array L09Bugs = new Array();

    [NonSerialized]
    public static Array L10Bugs = new Array();

    /// <summary>
    /// Working copies of the current level's target, power and points. As floats they feed the
    /// position arithmetic directly; points are cast back to int for EndLevelInfo.
    /// </summary>
    private float levelTarget;

    private float levelPower;

    private float levelPoints;

    /// <summary>
    /// One-based level number; only 1 to 10 match a case in LevelInitials.
    /// </summary>
    [NonSerialized]
    public static int level = 1;

    /// <summary>
    /// Not reset in Awake, so whatever value it holds is written to PlayerPrefs and shown in the
    /// level label.
    /// </summary>
    [NonSerialized]
    public static int chapter = 1;

    /// <summary>
    /// Copied into CHGameOver.diamondEarned in Start.
    /// </summary>
    private int chapterDiamonds = 1;

    private UILabel percentPowerLabel;

    private UILabel percentTargetLabel;

    /// <summary>
    /// Local-space height that a percent is scaled to: a value p puts an indicator at y = p × 0.01
    /// × 123.
    /// </summary>
    private int tubeHeight = 123;

    private UILabel chapLvl;

    public virtual void Awake()
    {
        // Each int[] becomes a UnityScript Array. Only the first slot is non-zero, so levels 1 to
        // 10 get 2 to 11 fly bugs and no other kind.
        L01Bugs = new[] { 2, 0, 0, 0, 0 };
        L02Bugs = new[] { 3, 0, 0, 0, 0 };
        L03Bugs = new[] { 4, 0, 0, 0, 0 };
        L04Bugs = new[] { 5, 0, 0, 0, 0 };
        L05Bugs = new[] { 6, 0, 0, 0, 0 };
        L06Bugs = new[] { 7, 0, 0, 0, 0 };
        L07Bugs = new[] { 8, 0, 0, 0, 0 };
        L08Bugs = new[] { 9, 0, 0, 0, 0 };
        L09Bugs = new[] { 10, 0, 0, 0, 0 };
        L10Bugs = new[] { 11, 0, 0, 0, 0 };
        // Every Awake restarts at level 1, whatever level was reached before.
        level = 1;
        PlayerPrefs.SetInt("ChapterAt", chapter);
    }

    public virtual void Start()
    {
        // Start runs after Awake, so the bug arrays are already filled when LevelInitials indexes
        // them.
        LevelInitials();
        CHShowLevelOver.ballBonus = ballBonus;
        CHGameOver.diamondEarned = chapterDiamonds;
    }

    public virtual void LevelInitials()
    {
        // A level outside 1 to 10 takes the default branch. Nothing is assigned there, so the bug
        // counts, ball quantity and the three working values keep their previous contents, or zero
        // before any level has loaded.
        switch (level)
        {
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
            default:
                break;
        }

        // This runs whatever the switch matched, so it always reports the current level.
        CHGameOver.levelAt = level;
        ((ballLeft)GetComponent(typeof(ballLeft))).BallsCountDisplay();
        // The constant is the float closest to 0.01. For example, a target of 60 gives 60 × 0.01 ×
        // 123 ≈ 73.8.
        var targetPosY = (levelTarget * 0.0099999997764825821f) * tubeHeight;
        // Only y is replaced; x and z keep their scene values. Vector3 is a struct, so the changed
        // copy must be assigned back to localPosition.
        Vector3 smileyPos = GameObject.Find("IndicatorSmiley").transform.localPosition;
        smileyPos.y = targetPosY;
        GameObject.Find("IndicatorSmiley").transform.localPosition = smileyPos;
        // The same scaling is used for power: 55 gives about 67.65.
        var powerPosY = (levelPower * 0.0099999997764825821f) * tubeHeight;
        Vector3 powerPos = GameObject.Find("IndicatorPower").transform.localPosition;
        powerPos.y = powerPosY;
        GameObject.Find("IndicatorPower").transform.localPosition = powerPos;
        ((CHInstantiateBugs)GetComponent(typeof(CHInstantiateBugs))).InstantiateBugs();
        percentPowerLabel = (UILabel)GameObject.Find("Label (percentPower)").GetComponent(typeof(UILabel));
        // A float such as 55 prints as "55", so the label reads "55%".
        percentPowerLabel.text = levelPower.ToString() + "%";
        percentTargetLabel = (UILabel)GameObject.Find("Label (percentTarget)").GetComponent(typeof(UILabel));
        percentTargetLabel.text = levelTarget.ToString() + "%";
        // CHTargetsChecks gets the same percents that the indicators and labels show.
        CHTargetsChecks.percentPower = levelPower;
        CHTargetsChecks.percentTarget = levelTarget;
        chapLvl = (UILabel)GameObject.Find("Label (Chapter Level)").GetComponent(typeof(UILabel));
        // The text uses the current chapter and level numbers, for example "Chapter 1, Level 3".
        chapLvl.text = "Chapter " + chapter + ", Level " + level;
        // The intro fade runs as a coroutine on this component, so it stops if this object is
        // disabled or destroyed.
        StartCoroutine(((TweenTxtAlpha)chapLvl.GetComponent(typeof(TweenTxtAlpha))).FadeInOutIntro());
        // The shared fill value is zeroed before the components below are reset for the new level.
        FillCalculation.fillPercentage = 0;
        ((CHShowLevelOver)GetComponent(typeof(CHShowLevelOver))).ResetForNextLevel();
        ((CHShowLevelOver)GetComponent(typeof(CHShowLevelOver))).EndLevelInfo(chapter, level, (int)levelPoints);
        ((CHTargetsChecks)GetComponent(typeof(CHTargetsChecks))).ResetForNextLevel();
        ((FillSmiley)GetComponent(typeof(FillSmiley))).ResetForNextLevel();
        ((FillCalculation)GetComponent(typeof(FillCalculation))).ResetForNextLevel();
        ((CHRandomPower)GetComponent(typeof(CHRandomPower))).ResetForNextLevel();
    }

    public virtual void Update()
    {
        // This check runs every frame. Each frame the flag reads true advances one level, so a
        // single advance needs the flag to be false again by the next frame. At level 10 the flag
        // has no effect.
        if (CHShowLevelOver.sequenceEnded && level < 10)
        {
            // The increment comes first, so LevelInitials loads the next level's row.
            level++;
            LevelInitials();
        }
    }

    /// <summary>
    /// Has no body; calling it does nothing.
    /// </summary>
    public virtual void Main()
    {
    }
}
