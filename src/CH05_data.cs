
/// <summary>
/// Holds the tuning for all ten levels of chapter 5 and applies one level at a time to static state
/// shared with the bug spawner, ball counter, target checks and level-over screens. Awake fills the
/// per-level bug tables, sets level to 1 and stores the chapter number in PlayerPrefs under
/// "ChapterAt". Start then sets up level 1 through LevelInitials and hands the ball bonus and
/// diamond reward to the level-over and game-over classes. LevelInitials copies the chosen level's
/// numbers out, places and labels the indicators, spawns bugs and resets the sibling components.
/// Update moves to the next level when the level-over sequence reports it has ended, stopping after
/// level 10.
/// </summary>
[System.Serializable]
public class CH05_data : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Diamond reward for the chapter, handed to CHGameOver.diamondEarned in Start.
    /// </summary>
    private int chapterDiamonds = 6;
    /// <summary>
    /// Percentages from 0 to 100 copied from the chosen level's static fields; floats so the
    /// indicator position maths stays in float, with levelPoints cast back to int for EndLevelInfo.
    /// </summary>
    private float levelTarget;
    private float levelPower;
    private float levelPoints;
    private UILabel percentPowerLabel;
    private UILabel percentTargetLabel;
    /// <summary>
    /// Local-space height that a full 100% maps to; 50% gives y = 0.5 * 123 = 61.5.
    /// </summary>
    private int tubeHeight = 123;
    private UILabel chapLvl;
    [System.NonSerialized]
    public static int L01Balls = 5;
    [System.NonSerialized]
    public static int L02Balls = 4;
    [System.NonSerialized]
    public static int L03Balls = 35;
    [System.NonSerialized]
    public static int L04Balls = 36;
    [System.NonSerialized]
    public static int L05Balls = 45;
    [System.NonSerialized]
    public static int L06Balls = 42;
    [System.NonSerialized]
    public static int L07Balls = 38;
    [System.NonSerialized]
    public static int L08Balls = 3;
    [System.NonSerialized]
    public static int L09Balls = 50;
    [System.NonSerialized]
    public static int L10Balls = 55;
    [System.NonSerialized]
    public static int L01Power = 30;
    [System.NonSerialized]
    public static int L02Power = 30;
    [System.NonSerialized]
    public static int L03Power = 40;
    [System.NonSerialized]
    public static int L04Power = 42;
    [System.NonSerialized]
    public static int L05Power = 52;
    [System.NonSerialized]
    public static int L06Power = 53;
    [System.NonSerialized]
    public static int L07Power = 42;
    [System.NonSerialized]
    public static int L08Power = 38;
    [System.NonSerialized]
    public static int L09Power = 50;
    [System.NonSerialized]
    public static int L10Power = 63;
    [System.NonSerialized]
    public static int L01Target = 42;
    [System.NonSerialized]
    public static int L02Target = 42;
    [System.NonSerialized]
    public static int L03Target = 65;
    [System.NonSerialized]
    public static int L04Target = 65;
    [System.NonSerialized]
    public static int L05Target = 69;
    [System.NonSerialized]
    public static int L06Target = 70;
    [System.NonSerialized]
    public static int L07Target = 60;
    [System.NonSerialized]
    public static int L08Target = 38;
    [System.NonSerialized]
    public static int L09Target = 68;
    [System.NonSerialized]
    public static int L10Target = 73;
    [System.NonSerialized]
    public static int L01Points = 286;
    [System.NonSerialized]
    public static int L02Points = 311;
    [System.NonSerialized]
    public static int L03Points = 339;
    [System.NonSerialized]
    public static int L04Points = 368;
    [System.NonSerialized]
    public static int L05Points = 401;
    [System.NonSerialized]
    public static int L06Points = 436;
    [System.NonSerialized]
    public static int L07Points = 474;
    [System.NonSerialized]
    public static int L08Points = 516;
    [System.NonSerialized]
    public static int L09Points = 562;
    [System.NonSerialized]
    public static int L10Points = 611;
    [System.NonSerialized]
    public static int ballBonus = 5;
    [System.NonSerialized]
    public static UnityScript.Lang.Array L01Bugs = new UnityScript.Lang.Array();
    [System.NonSerialized]
    public static UnityScript.Lang.Array L02Bugs = new UnityScript.Lang.Array();
    [System.NonSerialized]
    public static UnityScript.Lang.Array L03Bugs = new UnityScript.Lang.Array();
    [System.NonSerialized]
    public static UnityScript.Lang.Array L04Bugs = new UnityScript.Lang.Array();
    [System.NonSerialized]
    public static UnityScript.Lang.Array L05Bugs = new UnityScript.Lang.Array();
    [System.NonSerialized]
    public static UnityScript.Lang.Array L06Bugs = new UnityScript.Lang.Array();
    [System.NonSerialized]
    public static UnityScript.Lang.Array L07Bugs = new UnityScript.Lang.Array();
    [System.NonSerialized]
    public static UnityScript.Lang.Array L08Bugs = new UnityScript.Lang.Array();
    [System.NonSerialized]
    public static UnityScript.Lang.Array L09Bugs = new UnityScript.Lang.Array();
    [System.NonSerialized]
    public static UnityScript.Lang.Array L10Bugs = new UnityScript.Lang.Array();
    [System.NonSerialized]
    public static int level = 1;
    [System.NonSerialized]
    public static int chapter = 5;
    public virtual void Awake()
    {
        // Each int[] literal is assigned to a UnityScript Array and later read back by index with
        // an (int) cast.
        L01Bugs = new int[] {
            3,
            0,
            0,
            0,
            0
        };
        L02Bugs = new int[] {
            1,
            0,
            2,
            0,
            0
        };
        L03Bugs = new int[] {
            15,
            0,
            0,
            0,
            0
        };
        L04Bugs = new int[] {
            8,
            2,
            2,
            0,
            0
        };
        L05Bugs = new int[] {
            10,
            1,
            4,
            0,
            0
        };
        L06Bugs = new int[] {
            13,
            2,
            0,
            0,
            0
        };
        L07Bugs = new int[] {
            0,
            8,
            2,
            0,
            0
        };
        L08Bugs = new int[] {
            0,
            0,
            3,
            0,
            0
        };
        L09Bugs = new int[] {
            18,
            0,
            4,
            0,
            0
        };
        L10Bugs = new int[] {
            12,
            2,
            6,
            0,
            0
        };
        // Static fields outlive the scene, so level is reset here; without this, reloading would
        // start at the last level reached.
        level = 1;
        // Records which chapter the player is on.
        UnityEngine.PlayerPrefs.SetInt("ChapterAt", chapter);
    }
    public virtual void Start()
    {
        // Start runs after Awake, so the bug tables are already filled when level 1 is set up.
        LevelInitials();
        CHShowLevelOver.ballBonus = ballBonus;
        CHGameOver.diamondEarned = chapterDiamonds;
    }
    public virtual void LevelInitials()
    {
        // A level outside 1 to 10 matches no branch, so the previous level's values stay; on the
        // very first call the float fields would still be 0.
        int currentLevel = level;
        if (currentLevel == 1)
        {
            // For level 1 this gives 3 fly bugs, no others, and 5 balls.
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
        else if (currentLevel == 2)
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
        else if (currentLevel == 3)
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
        else if (currentLevel == 4)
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
        else if (currentLevel == 5)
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
        else if (currentLevel == 6)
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
        else if (currentLevel == 7)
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
        else if (currentLevel == 8)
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
        else if (currentLevel == 9)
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
        else if (currentLevel == 10)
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
        // Tells the game-over screen which level is being played.
        CHGameOver.levelAt = level;
        ((ballLeft)GetComponent(typeof(ballLeft))).BallsCountDisplay();
        // Level 1 target 42 gives y = 42 * 0.01 * 123 = 51.66; power 30 below gives 36.9.
        float indicatorSmileyPos = levelTarget * 0.01f * tubeHeight;
        // localPosition is a struct returned by value, so y is changed on a copy and the copy is
        // assigned back; Find returns null if no active object has that name, and the next line
        // would then throw.
        UnityEngine.Vector3 smileyPosition = UnityEngine.GameObject.Find("IndicatorSmiley").transform.localPosition;
        smileyPosition.y = indicatorSmileyPos;
        UnityEngine.GameObject.Find("IndicatorSmiley").transform.localPosition = smileyPosition;
        float indicatorPowerPos = levelPower * 0.01f * tubeHeight;
        UnityEngine.Vector3 powerPosition = UnityEngine.GameObject.Find("IndicatorPower").transform.localPosition;
        powerPosition.y = indicatorPowerPos;
        UnityEngine.GameObject.Find("IndicatorPower").transform.localPosition = powerPosition;
        ((CHInstantiateBugs)GetComponent(typeof(CHInstantiateBugs))).InstantiateBugs();
        percentPowerLabel = (UILabel)UnityEngine.GameObject.Find("Label (percentPower)").GetComponent(typeof(UILabel));
        // A float like 30 prints as "30", giving "30%".
        percentPowerLabel.text = levelPower.ToString() + "%";
        percentTargetLabel = (UILabel)UnityEngine.GameObject.Find("Label (percentTarget)").GetComponent(typeof(UILabel));
        percentTargetLabel.text = levelTarget.ToString() + "%";
        // Hands the current thresholds to the target checks for this level.
        CHTargetsChecks.percentPower = levelPower;
        CHTargetsChecks.percentTarget = levelTarget;
        chapLvl = (UILabel)UnityEngine.GameObject.Find("Label (Chapter Level)").GetComponent(typeof(UILabel));
        // Produces text such as "Chapter 5, Level 1".
        chapLvl.text = "Chapter " + chapter + ", Level " + level;
        // Starts the label's fade coroutine on this MonoBehaviour.
        StartCoroutine_Auto(((TweenTxtAlpha)chapLvl.GetComponent(typeof(TweenTxtAlpha))).FadeInOutIntro());
        // Clears the fill amount before the sibling components reset for the new level.
        FillCalculation.fillPercentage = 0;
        ((CHShowLevelOver)GetComponent(typeof(CHShowLevelOver))).ResetForNextLevel();
        ((CHShowLevelOver)GetComponent(typeof(CHShowLevelOver))).EndLevelInfo(chapter, level, (int)levelPoints);
        ((CHTargetsChecks)GetComponent(typeof(CHTargetsChecks))).ResetForNextLevel();
        ((FillSmiley)GetComponent(typeof(FillSmiley))).ResetForNextLevel();
        ((FillCalculation)GetComponent(typeof(FillCalculation))).ResetForNextLevel();
        ((CHRandomPower)GetComponent(typeof(CHRandomPower))).ResetForNextLevel();
    }
    /// <summary>
    /// Advances through the chapter one level per finished sequence.
    /// </summary>
    public virtual void Update()
    {
        // If sequenceEnded is still true on the following frame, another level is set up then as
        // well; the level < 10 check keeps level from going past 10.
        if (CHShowLevelOver.sequenceEnded && level < 10)
        {
            // Increment before LevelInitials so the new level's values are the ones applied.
            level++;
            LevelInitials();
        }
    }
}
