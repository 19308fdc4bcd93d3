/*
 * Holds chapter 11's per-level tuning tables as statics: balls, power, target, points and bug mix
 * for levels 1 to 10. It pushes the current level's row into other components' static fields and
 * into scene objects. Awake fills the bug arrays, resets level to 1 and stores the chapter in
 * PlayerPrefs. Start applies level 1 through LevelInitials and hands over the ball bonus and
 * diamond reward. Update watches CHShowLevelOver.sequenceEnded and, while level is below 10, moves
 * to the next level and reapplies everything through LevelInitials.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CH11_data : MonoBehaviour
{

    /// <summary>
    /// Instance defaults. tubeHeight is the local length that power and target percentages are
    /// scaled to when the indicators are placed.
    /// </summary>
    public CH11_data()
    {
        chapterDiamonds = 25;
        tubeHeight = 123;
    }

    /// <summary>
    /// Balls per level, copied into ballLeft.ballQuantity by LevelInitials.
    /// </summary>
    [NonSerialized]
    public static int L01Balls = 28;

    [NonSerialized]
    public static int L02Balls = 28;

    [NonSerialized]
    public static int L03Balls = 28;

    [NonSerialized]
    public static int L04Balls = 30;

    [NonSerialized]
    public static int L05Balls = 36;

    [NonSerialized]
    public static int L06Balls = 18;

    [NonSerialized]
    public static int L07Balls = 24;

    [NonSerialized]
    public static int L08Balls = 26;

    [NonSerialized]
    public static int L09Balls = 45;

    [NonSerialized]
    public static int L10Balls = 18;

    /// <summary>
    /// Power percentage per level. It sets the IndicatorPower height, the percentPower label and
    /// CHTargetsChecks.percentPower.
    /// </summary>
    [NonSerialized]
    public static int L01Power = 30;

    [NonSerialized]
    public static int L02Power = 40;

    [NonSerialized]
    public static int L03Power = 35;

    [NonSerialized]
    public static int L04Power = 45;

    [NonSerialized]
    public static int L05Power = 40;

    [NonSerialized]
    public static int L06Power = 35;

    [NonSerialized]
    public static int L07Power = 30;

    [NonSerialized]
    public static int L08Power = 32;

    [NonSerialized]
    public static int L09Power = 18;

    [NonSerialized]
    public static int L10Power = 42;

    /// <summary>
    /// Target percentage per level, used the same way for IndicatorSmiley, the percentTarget label
    /// and CHTargetsChecks.percentTarget.
    /// </summary>
    [NonSerialized]
    public static int L01Target = 62;

    [NonSerialized]
    public static int L02Target = 62;

    [NonSerialized]
    public static int L03Target = 64;

    [NonSerialized]
    public static int L04Target = 64;

    [NonSerialized]
    public static int L05Target = 65;

    [NonSerialized]
    public static int L06Target = 65;

    [NonSerialized]
    public static int L07Target = 66;

    [NonSerialized]
    public static int L08Target = 66;

    [NonSerialized]
    public static int L09Target = 68;

    [NonSerialized]
    public static int L10Target = 70;

    /// <summary>
    /// Points per level, passed to CHShowLevelOver.EndLevelInfo. They rise by roughly 9% a level,
    /// for example 1382 to 1504.
    /// </summary>
    [NonSerialized]
    public static int L01Points = 1382;

    [NonSerialized]
    public static int L02Points = 1504;

    [NonSerialized]
    public static int L03Points = 1636;

    [NonSerialized]
    public static int L04Points = 1780;

    [NonSerialized]
    public static int L05Points = 1936;

    [NonSerialized]
    public static int L06Points = 2107;

    [NonSerialized]
    public static int L07Points = 2292;

    [NonSerialized]
    public static int L08Points = 2494;

    [NonSerialized]
    public static int L09Points = 2713;

    [NonSerialized]
    public static int L10Points = 2952;

    /// <summary>
    /// Handed to CHShowLevelOver.ballBonus once, in Start.
    /// </summary>
    [NonSerialized]
    public static int ballBonus = 19;

    /// <summary>
    /// Empty until Awake fills them, so LevelInitials must not run before Awake or its index reads
    /// have no data to find.
    /// </summary>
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

    /// <summary>
    /// Current level, 1-based. A value outside 1 to 10 matches no branch in LevelInitials, which
    /// then runs its shared steps with the previous level's values.
    /// </summary>
    [NonSerialized]
    public static int level = 1;

    /// <summary>
    /// Shown in the chapter and level label, written to PlayerPrefs and passed to EndLevelInfo.
    /// </summary>
    [NonSerialized]
    public static int chapter = 11;

    public virtual void Awake()
    {
        // Each row holds five counts in the order fly, fast, forceful, breeder, monster, matching
        // the numBug fields they are copied into; level 1 gives 2 fly, 1 fast, 2 forceful and no
        // breeder or monster.
        L01Bugs = new int[] { 2, 1, 2, 0, 0 };
        L02Bugs = new int[] { 4, 4, 0, 0, 0 };
        L03Bugs = new int[] { 5, 0, 5, 0, 0 };
        L04Bugs = new int[] { 0, 6, 0, 3, 0 };
        L05Bugs = new int[] { 2, 2, 5, 2, 0 };
        L06Bugs = new int[] { 4, 0, 0, 0, 4 };
        L07Bugs = new int[] { 7, 0, 0, 0, 4 };
        L08Bugs = new int[] { 7, 0, 0, 0, 5 };
        L09Bugs = new int[] { 6, 2, 2, 5, 1 };
        L10Bugs = new int[] { 0, 0, 3, 0, 3 };
        // level is static and keeps its last value across scene loads, so it is reset here to
        // start the chapter at level 1.
        level = 1;
        // Records this chapter under the "ChapterAt" key.
        PlayerPrefs.SetInt("ChapterAt", chapter);
    }

    public virtual void Start()
    {
        // Runs in Start, after Awake has filled the bug arrays.
        LevelInitials();
        CHShowLevelOver.ballBonus = ballBonus;
        CHGameOver.diamondEarned = chapterDiamonds;
    }

    /// <summary>
    /// Copies the current level's row into shared statics and fields, then updates the UI, spawns
    /// bugs and resets the level components. Bug counts are set before InstantiateBugs, and the
    /// ball count before BallsCountDisplay, so each reads the new level's values.
    /// </summary>
    public virtual void LevelInitials()
    {
        // One branch per level, each reading the same five bug slots and the matching Balls,
        // Power, Target and Points entries.
        if (level == 1)
        {
            CHInstantiateBugs.numBugFly = (int)L01Bugs[0];
            CHInstantiateBugs.numBugFast = (int)L01Bugs[1];
            CHInstantiateBugs.numBugForceful = (int)L01Bugs[2];
            CHInstantiateBugs.numBugBreeder = (int)L01Bugs[3];
            CHInstantiateBugs.numBugMonster = (int)L01Bugs[4];
            ballLeft.ballQuantity = L01Balls;
            levelPower = L01Power;
            levelTarget = L01Target;
            levelPoints = L01Points;
        }
        else if (level == 2)
        {
            CHInstantiateBugs.numBugFly = (int)L02Bugs[0];
            CHInstantiateBugs.numBugFast = (int)L02Bugs[1];
            CHInstantiateBugs.numBugForceful = (int)L02Bugs[2];
            CHInstantiateBugs.numBugBreeder = (int)L02Bugs[3];
            CHInstantiateBugs.numBugMonster = (int)L02Bugs[4];
            ballLeft.ballQuantity = L02Balls;
            levelPower = L02Power;
            levelTarget = L02Target;
            levelPoints = L02Points;
        }
        else if (level == 3)
        {
            CHInstantiateBugs.numBugFly = (int)L03Bugs[0];
            CHInstantiateBugs.numBugFast = (int)L03Bugs[1];
            CHInstantiateBugs.numBugForceful = (int)L03Bugs[2];
            CHInstantiateBugs.numBugBreeder = (int)L03Bugs[3];
            CHInstantiateBugs.numBugMonster = (int)L03Bugs[4];
            ballLeft.ballQuantity = L03Balls;
            levelPower = L03Power;
            levelTarget = L03Target;
            levelPoints = L03Points;
        }
        else if (level == 4)
        {
            CHInstantiateBugs.numBugFly = (int)L04Bugs[0];
            CHInstantiateBugs.numBugFast = (int)L04Bugs[1];
            CHInstantiateBugs.numBugForceful = (int)L04Bugs[2];
            CHInstantiateBugs.numBugBreeder = (int)L04Bugs[3];
            CHInstantiateBugs.numBugMonster = (int)L04Bugs[4];
            ballLeft.ballQuantity = L04Balls;
            levelPower = L04Power;
            levelTarget = L04Target;
            levelPoints = L04Points;
        }
        else if (level == 5)
        {
            CHInstantiateBugs.numBugFly = (int)L05Bugs[0];
            CHInstantiateBugs.numBugFast = (int)L05Bugs[1];
            CHInstantiateBugs.numBugForceful = (int)L05Bugs[2];
            CHInstantiateBugs.numBugBreeder = (int)L05Bugs[3];
            CHInstantiateBugs.numBugMonster = (int)L05Bugs[4];
            ballLeft.ballQuantity = L05Balls;
            levelPower = L05Power;
            levelTarget = L05Target;
            levelPoints = L05Points;
        }
        else if (level == 6)
        {
            CHInstantiateBugs.numBugFly = (int)L06Bugs[0];
            CHInstantiateBugs.numBugFast = (int)L06Bugs[1];
            CHInstantiateBugs.numBugForceful = (int)L06Bugs[2];
            CHInstantiateBugs.numBugBreeder = (int)L06Bugs[3];
            CHInstantiateBugs.numBugMonster = (int)L06Bugs[4];
            ballLeft.ballQuantity = L06Balls;
            levelPower = L06Power;
            levelTarget = L06Target;
            levelPoints = L06Points;
        }
        else if (level == 7)
        {
            CHInstantiateBugs.numBugFly = (int)L07Bugs[0];
            CHInstantiateBugs.numBugFast = (int)L07Bugs[1];
            CHInstantiateBugs.numBugForceful = (int)L07Bugs[2];
            CHInstantiateBugs.numBugBreeder = (int)L07Bugs[3];
            CHInstantiateBugs.numBugMonster = (int)L07Bugs[4];
            ballLeft.ballQuantity = L07Balls;
            levelPower = L07Power;
            levelTarget = L07Target;
            levelPoints = L07Points;
        }
        else if (level == 8)
        {
            CHInstantiateBugs.numBugFly = (int)L08Bugs[0];
            CHInstantiateBugs.numBugFast = (int)L08Bugs[1];
            CHInstantiateBugs.numBugForceful = (int)L08Bugs[2];
            CHInstantiateBugs.numBugBreeder = (int)L08Bugs[3];
            CHInstantiateBugs.numBugMonster = (int)L08Bugs[4];
            ballLeft.ballQuantity = L08Balls;
            levelPower = L08Power;
            levelTarget = L08Target;
            levelPoints = L08Points;
        }
        else if (level == 9)
        {
            CHInstantiateBugs.numBugFly = (int)L09Bugs[0];
            CHInstantiateBugs.numBugFast = (int)L09Bugs[1];
            CHInstantiateBugs.numBugForceful = (int)L09Bugs[2];
            CHInstantiateBugs.numBugBreeder = (int)L09Bugs[3];
            CHInstantiateBugs.numBugMonster = (int)L09Bugs[4];
            ballLeft.ballQuantity = L09Balls;
            levelPower = L09Power;
            levelTarget = L09Target;
            levelPoints = L09Points;
        }
        else if (level == 10)
        {
            CHInstantiateBugs.numBugFly = (int)L10Bugs[0];
            CHInstantiateBugs.numBugFast = (int)L10Bugs[1];
            CHInstantiateBugs.numBugForceful = (int)L10Bugs[2];
            CHInstantiateBugs.numBugBreeder = (int)L10Bugs[3];
            CHInstantiateBugs.numBugMonster = (int)L10Bugs[4];
            ballLeft.ballQuantity = L10Balls;
            levelPower = L10Power;
            levelTarget = L10Target;
            levelPoints = L10Points;
        }

        // Lets CHGameOver know which level is being played.
        CHGameOver.levelAt = level;

        ((ballLeft)this.GetComponent(typeof(ballLeft))).BallsCountDisplay();

        //Target Smiley
        float yTSmiley = levelTarget * 0.01f * tubeHeight;
        // The height is percent × 0.01 × tubeHeight; level 1's target of 62 gives 62 × 0.01 × 123
        // = 76.26. The Vector3 is a struct, so it is read, its y is changed, and it is written
        // back whole.
        Vector3 actualSmiley = GameObject.Find("IndicatorSmiley").transform.localPosition;
        actualSmiley.y = yTSmiley;
        GameObject.Find("IndicatorSmiley").transform.localPosition = actualSmiley;

        //Target Power
        float yTPower = levelPower * 0.01f * tubeHeight;
        // Same scaling for power; level 1's 30 gives 30 × 0.01 × 123 = 36.9.
        Vector3 actualPower = GameObject.Find("IndicatorPower").transform.localPosition;
        actualPower.y = yTPower;
        GameObject.Find("IndicatorPower").transform.localPosition = actualPower;

        ((CHInstantiateBugs)this.GetComponent(typeof(CHInstantiateBugs))).InstantiateBugs();


        // % Points
        percentPowerLabel = (UILabel)GameObject.Find("Label (percentPower)").GetComponent(typeof(UILabel));
        // Labels show the raw percentages, for example "30%" and "62%" on level 1.
        percentPowerLabel.text = levelPower.ToString() + "%";
        percentTargetLabel = (UILabel)GameObject.Find("Label (percentTarget)").GetComponent(typeof(UILabel));
        percentTargetLabel.text = levelTarget.ToString() + "%";

        // CHTargetsChecks gets the same percentages the indicators and labels were built from.
        CHTargetsChecks.percentPower = levelPower;
        CHTargetsChecks.percentTarget = levelTarget;

        // Level Info Show
        chapLvl = (UILabel)GameObject.Find("Label (Chapter Level)").GetComponent(typeof(UILabel));
        // For level 1 this reads "Chapter 11, Level 1".
        chapLvl.text = "Chapter " + chapter + ", Level " + level;

        // The fade coroutine runs on this behaviour, so it stops if this component is disabled or
        // destroyed.
        StartCoroutine_Auto(((TweenTxtAlpha)chapLvl.GetComponent(typeof(TweenTxtAlpha))).FadeInOutIntro());

        // Misc
        FillCalculation.fillPercentage = 0;
        ((CHShowLevelOver)this.GetComponent(typeof(CHShowLevelOver))).ResetForNextLevel();
        ((CHShowLevelOver)this.GetComponent(typeof(CHShowLevelOver))).EndLevelInfo(chapter, level,
            (int)levelPoints);
        ((CHTargetsChecks)this.GetComponent(typeof(CHTargetsChecks))).ResetForNextLevel();
        ((FillSmiley)this.GetComponent(typeof(FillSmiley))).ResetForNextLevel();
        ((FillCalculation)this.GetComponent(typeof(FillCalculation))).ResetForNextLevel();
        ((CHRandomPower)this.GetComponent(typeof(CHRandomPower))).ResetForNextLevel();
    }

    public virtual void Update()
    {
        // Advances only while level is below 10, since the tables end at L10; once level 10's
        // sequence ends, nothing further happens here.
        if (CHShowLevelOver.sequenceEnded && level < 10)
        {
            level++;
            LevelInitials();
        }
    }

    public virtual void Main()
    {
    }

    /// <summary>
    /// Handed to CHGameOver.diamondEarned in Start. It is private and set only in the constructor,
    /// so each instance starts at 25.
    /// </summary>
    private int chapterDiamonds;

    /// <summary>
    /// The current level's target, stored as a float from the int table.
    /// </summary>
    private float levelTarget;

    /// <summary>
    /// The current level's power, stored as a float from the int table.
    /// </summary>
    private float levelPower;

    /// <summary>
    /// Stored as a float and cast back to int for EndLevelInfo.
    /// </summary>
    private float levelPoints;

    /// <summary>
    /// Looked up again by object name on every LevelInitials call instead of being kept from an
    /// earlier lookup.
    /// </summary>
    private UILabel percentPowerLabel;

    private UILabel percentTargetLabel;

    /// <summary>
    /// Scale factor for indicator heights; a percentage of 100 places an indicator at 123.
    /// </summary>
    private int tubeHeight;

    /// <summary>
    /// Holds the chapter and level label whose TweenTxtAlpha component runs the intro fade.
    /// </summary>
    private UILabel chapLvl;
}
