/*
 * Holds the settings for ten levels of chapter 12 and pushes the current level's values into other
 * components and into the scene. Awake fills the per-level bug-count arrays, sets the level back
 * to 1 and stores the chapter number in PlayerPrefs. Start then applies the first level and hands
 * the chapter-wide ball bonus and diamond reward to the level-over and game-over components.
 * LevelInitials looks up the values for the current level, moves two tube indicators, updates
 * labels, spawns bugs and resets sibling components. Update polls a flag on CHShowLevelOver to
 * step through the levels up to 10, so most shared state lives in public static fields of several
 * classes.
 */
using UnityEngine;
using System;
using UnityScript.Lang;

[Serializable]
public class CH12_data : MonoBehaviour
{
    /// <summary>
    /// Diamond reward for the whole chapter, handed to CHGameOver.diamondEarned once in Start.
    /// </summary>
    private int chapterDiamonds = 30;
    [NonSerialized]
    public static int L01Balls = 50;
    [NonSerialized]
    public static int L02Balls = 22;
    [NonSerialized]
    public static int L03Balls = 24;
    [NonSerialized]
    public static int L04Balls = 26;
    [NonSerialized]
    public static int L05Balls = 35;
    [NonSerialized]
    public static int L06Balls = 45;
    [NonSerialized]
    public static int L07Balls = 3;
    [NonSerialized]
    public static int L08Balls = 30;
    [NonSerialized]
    public static int L09Balls = 35;
    [NonSerialized]
    public static int L10Balls = 36;
    [NonSerialized]
    public static int L01Power = 50;
    [NonSerialized]
    public static int L02Power = 30;
    [NonSerialized]
    public static int L03Power = 25;
    [NonSerialized]
    public static int L04Power = 25;
    [NonSerialized]
    public static int L05Power = 20;
    [NonSerialized]
    public static int L06Power = 20;
    [NonSerialized]
    public static int L07Power = 30;
    [NonSerialized]
    public static int L08Power = 30;
    [NonSerialized]
    public static int L09Power = 45;
    [NonSerialized]
    public static int L10Power = 50;
    [NonSerialized]
    public static int L01Target = 66;
    [NonSerialized]
    public static int L02Target = 60;
    [NonSerialized]
    public static int L03Target = 60;
    [NonSerialized]
    public static int L04Target = 60;
    [NonSerialized]
    public static int L05Target = 58;
    [NonSerialized]
    public static int L06Target = 57;
    [NonSerialized]
    public static int L07Target = 66;
    [NonSerialized]
    public static int L08Target = 56;
    [NonSerialized]
    public static int L09Target = 68;
    [NonSerialized]
    public static int L10Target = 63;
    [NonSerialized]
    public static int L01Points = 1797;
    [NonSerialized]
    public static int L02Points = 1955;
    [NonSerialized]
    public static int L03Points = 2127;
    [NonSerialized]
    public static int L04Points = 2314;
    [NonSerialized]
    public static int L05Points = 2517;
    [NonSerialized]
    public static int L06Points = 2739;
    [NonSerialized]
    public static int L07Points = 2980;
    [NonSerialized]
    public static int L08Points = 3242;
    [NonSerialized]
    public static int L09Points = 3528;
    [NonSerialized]
    public static int L10Points = 3838;
    [NonSerialized]
    public static int ballBonus = 23;
    /// <summary>
    /// Floats so that the multiplication by 0.01f keeps fractions when scaling to the tube height.
    /// </summary>
    private float levelTarget;
    private float levelPower;
    private float levelPoints;
    private UILabel percentPowerLabel;
    private UILabel percentTargetLabel;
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
    public static int chapter = 12;
    /// <summary>
    /// Height of the tube in local units; the target and power percentages are scaled against it.
    /// </summary>
    private int tubeHeight = 123;
    private UILabel chapLvl;

    public void Awake()
    {
        // The int arrays convert to UnityScript arrays, whose elements come back as objects, hence
        // the (int) casts in LevelInitials.
        L01Bugs = new int[] { 8, 0, 0, 0, 0 };
        L02Bugs = new int[] { 0, 0, 0, 0, 10 };
        L03Bugs = new int[] { 0, 0, 0, 10, 0 };
        L04Bugs = new int[] { 0, 0, 0, 4, 4 };
        L05Bugs = new int[] { 0, 0, 0, 5, 5 };
        L06Bugs = new int[] { 0, 0, 0, 6, 6 };
        L07Bugs = new int[] { 2, 0, 0, 0, 0 };
        L08Bugs = new int[] { 0, 0, 7, 7, 0 };
        L09Bugs = new int[] { 0, 8, 0, 0, 3 };
        L10Bugs = new int[] { 4, 0, 8, 0, 2 };
        // level is static and outlives this component, so it is reset here to start the chapter at
        // level 1 again.
        level = 1;
        // Saves the chapter number under the key "ChapterAt".
        PlayerPrefs.SetInt("ChapterAt", chapter);
    }

    public void Start()
    {
        // Start runs after Awake, so the bug arrays are already filled when LevelInitials indexes
        // them.
        LevelInitials();
        CHShowLevelOver.ballBonus = ballBonus;
        CHGameOver.diamondEarned = chapterDiamonds;
    }

    public void LevelInitials()
    {
        // One case per level, each setting the same nine values from that level's fields.
        switch (level)
        {
            case 1:
                // For example, level 1 gives 8 fly bugs, no other bugs and 50 balls.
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

        // Set after the switch, so it runs even when no case matched.
        CHGameOver.levelAt = level;
        ((ballLeft)GetComponent(typeof(ballLeft))).BallsCountDisplay();
        // Level 1 target: 66 * 0.01 * 123 = 81.18 units up the tube.
        float targetY = levelTarget * 0.01f * tubeHeight;
        // localPosition returns a copy of the struct, so only y is changed and the whole vector is
        // written back; x and z stay the same.
        Vector3 position = GameObject.Find("IndicatorSmiley").transform.localPosition;
        position.y = targetY;
        GameObject.Find("IndicatorSmiley").transform.localPosition = position;
        // Level 10 power: 50 * 0.01 * 123 = 61.5.
        float powerY = levelPower * 0.01f * tubeHeight;
        Vector3 position2 = GameObject.Find("IndicatorPower").transform.localPosition;
        position2.y = powerY;
        GameObject.Find("IndicatorPower").transform.localPosition = position2;
        ((CHInstantiateBugs)GetComponent(typeof(CHInstantiateBugs))).InstantiateBugs();
        percentPowerLabel = ((UILabel)GameObject.Find("Label (percentPower)").GetComponent(typeof(UILabel)));
        // A whole-number float such as 50 prints as "50", giving "50%".
        percentPowerLabel.text = levelPower.ToString() + "%";
        percentTargetLabel = ((UILabel)GameObject.Find("Label (percentTarget)").GetComponent(typeof(UILabel)));
        percentTargetLabel.text = levelTarget.ToString() + "%";
        // Hands the percentages to CHTargetsChecks as plain numbers, not scaled to the tube.
        CHTargetsChecks.percentPower = levelPower;
        CHTargetsChecks.percentTarget = levelTarget;
        chapLvl = ((UILabel)GameObject.Find("Label (Chapter Level)").GetComponent(typeof(UILabel)));
        // For example, "Chapter 12, Level 3".
        chapLvl.text = "Chapter " + chapter + ", Level " + level;
        // The fade coroutine runs on this behaviour, so it stops if this object is disabled.
        StartCoroutine(((TweenTxtAlpha)chapLvl.GetComponent(typeof(TweenTxtAlpha))).FadeInOutIntro());
        // Fill progress is cleared before the sibling resets below, so each level starts at zero
        // fill.
        FillCalculation.fillPercentage = 0;
        ((CHShowLevelOver)GetComponent(typeof(CHShowLevelOver))).ResetForNextLevel();
        ((CHShowLevelOver)GetComponent(typeof(CHShowLevelOver))).EndLevelInfo(chapter, level, (int)levelPoints);
        ((CHTargetsChecks)GetComponent(typeof(CHTargetsChecks))).ResetForNextLevel();
        ((FillSmiley)GetComponent(typeof(FillSmiley))).ResetForNextLevel();
        ((FillCalculation)GetComponent(typeof(FillCalculation))).ResetForNextLevel();
        ((CHRandomPower)GetComponent(typeof(CHRandomPower))).ResetForNextLevel();
    }

    public void Update()
    {
        // Checked every frame; level 10 is the last, so once it is reached the flag no longer
        // loads anything.
        if (CHShowLevelOver.sequenceEnded && level < 10)
        {
            // Incremented first so that LevelInitials reads the next level's values.
            level++;
            LevelInitials();
        }
    }
}
