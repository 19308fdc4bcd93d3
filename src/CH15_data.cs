/*
 * Holds the fixed settings for the ten levels of chapter 15 and applies the current level to the
 * scene. Awake fills the per-level bug tables, resets the shared static level to 1 and stores the
 * chapter in PlayerPrefs. Start then runs LevelInitials, which copies that level's bug counts,
 * ball count, power, target and points into static fields of other components, positions the two
 * tube indicators, updates labels and resets sibling components. Update watches
 * CHShowLevelOver.sequenceEnded and, while below level 10, steps the level and runs LevelInitials
 * again. The sibling components and named scene objects used here must exist, or the calls on them
 * throw.
 */
using UnityEngine;

[System.Serializable]
public class CH15_data : MonoBehaviour
{
  /// <summary>
  /// Starting ball counts per level, read by LevelInitials into ballLeft.ballQuantity; the Power,
  /// Target and Points groups below follow the same one-field-per-level pattern for levels 1 to 10.
  /// </summary>
  [System.NonSerialized]
  public static int L01Balls = 42;
  [System.NonSerialized]
  public static int L02Balls = 68;
  [System.NonSerialized]
  public static int L03Balls = 68;
  [System.NonSerialized]
  public static int L04Balls = 58;
  [System.NonSerialized]
  public static int L05Balls = 56;
  [System.NonSerialized]
  public static int L06Balls = 42;
  [System.NonSerialized]
  public static int L07Balls = 62;
  [System.NonSerialized]
  public static int L08Balls = 70;
  [System.NonSerialized]
  public static int L09Balls = 46;
  [System.NonSerialized]
  public static int L10Balls = 60;
  /// <summary>
  /// Power percentage per level; LevelInitials turns it into the height of IndicatorPower and the
  /// power label text, and hands it to CHTargetsChecks.percentPower.
  /// </summary>
  [System.NonSerialized]
  public static int L01Power = 42;
  [System.NonSerialized]
  public static int L02Power = 46;
  [System.NonSerialized]
  public static int L03Power = 38;
  [System.NonSerialized]
  public static int L04Power = 40;
  [System.NonSerialized]
  public static int L05Power = 40;
  [System.NonSerialized]
  public static int L06Power = 20;
  [System.NonSerialized]
  public static int L07Power = 36;
  [System.NonSerialized]
  public static int L08Power = 32;
  [System.NonSerialized]
  public static int L09Power = 30;
  [System.NonSerialized]
  public static int L10Power = 60;
  /// <summary>
  /// Target percentage per level, used the same way for IndicatorSmiley, the target label and
  /// CHTargetsChecks.percentTarget.
  /// </summary>
  [System.NonSerialized]
  public static int L01Target = 70;
  [System.NonSerialized]
  public static int L02Target = 80;
  [System.NonSerialized]
  public static int L03Target = 76;
  [System.NonSerialized]
  public static int L04Target = 62;
  [System.NonSerialized]
  public static int L05Target = 66;
  [System.NonSerialized]
  public static int L06Target = 60;
  [System.NonSerialized]
  public static int L07Target = 66;
  [System.NonSerialized]
  public static int L08Target = 60;
  [System.NonSerialized]
  public static int L09Target = 60;
  [System.NonSerialized]
  public static int L10Target = 86;
  /// <summary>
  /// Points per level, passed as an int to CHShowLevelOver.EndLevelInfo.
  /// </summary>
  [System.NonSerialized]
  public static int L01Points = 3948;
  [System.NonSerialized]
  public static int L02Points = 4296;
  [System.NonSerialized]
  public static int L03Points = 4674;
  [System.NonSerialized]
  public static int L04Points = 5085;
  [System.NonSerialized]
  public static int L05Points = 5532;
  [System.NonSerialized]
  public static int L06Points = 6019;
  [System.NonSerialized]
  public static int L07Points = 6549;
  [System.NonSerialized]
  public static int L08Points = 7125;
  [System.NonSerialized]
  public static int L09Points = 7752;
  [System.NonSerialized]
  public static int L10Points = 8434;
  /// <summary>
  /// Copied into CHShowLevelOver.ballBonus once, in Start; later levels reuse that value.
  /// </summary>
  [System.NonSerialized]
  public static int ballBonus = 45;
  /// <summary>
  /// Bug tables, empty until Awake replaces each with five entries; LevelInitials reads indexes 0
  /// to 4 as fly, fast, forceful, breeder and monster counts.
  /// </summary>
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
  /// <summary>
  /// Current level, kept in a static shared by LevelInitials and Update; Awake sets it back to 1
  /// and Update raises it up to 10.
  /// </summary>
  [System.NonSerialized]
  public static int level = 1;
  /// <summary>
  /// Chapter number stored in PlayerPrefs under ChapterAt and shown in the level caption.
  /// </summary>
  [System.NonSerialized]
  public static int chapter = 15;
  /// <summary>
  /// Diamonds for the chapter, handed to CHGameOver.diamondEarned in Start.
  /// </summary>
  private int chapterDiamonds = 68;
  /// <summary>
  /// Current level's target, power and points as floats; the int tables convert implicitly when
  /// assigned, and points is cast back to int for EndLevelInfo.
  /// </summary>
  private float levelTarget;
  private float levelPower;
  private float levelPoints;
  private UILabel percentPowerLabel;
  private UILabel percentTargetLabel;
  /// <summary>
  /// Local height the percentages are scaled to: y = percent × 0.01 × 123, so 100 percent reaches
  /// 123.
  /// </summary>
  private int tubeHeight = 123;
  private UILabel chapLvl;

  /// <summary>
  /// Runs before Start, so the tables are filled before the first LevelInitials reads them; the
  /// arrays hold boxed ints, which is why LevelInitials unboxes each with an (int) cast.
  /// </summary>
  public virtual void Awake()
  {
    CH15_data.L01Bugs = new UnityScript.Lang.Array(new int[5]{ 1, 1, 0, 1, 0 });
    CH15_data.L02Bugs = new UnityScript.Lang.Array(new int[5]{ 28, 0, 0, 0, 0 });
    CH15_data.L03Bugs = new UnityScript.Lang.Array(new int[5]{ 22, 0, 5, 0, 0 });
    CH15_data.L04Bugs = new UnityScript.Lang.Array(new int[5]{ 0, 0, 20, 0, 1 });
    CH15_data.L05Bugs = new UnityScript.Lang.Array(new int[5]{ 16, 0, 1, 6, 1 });
    CH15_data.L06Bugs = new UnityScript.Lang.Array(new int[5]{ 6, 6, 0, 0, 8 });
    CH15_data.L07Bugs = new UnityScript.Lang.Array(new int[5]{ 38, 2, 0, 0, 1 });
    CH15_data.L08Bugs = new UnityScript.Lang.Array(new int[5]{ 5, 5, 5, 4, 4 });
    CH15_data.L09Bugs = new UnityScript.Lang.Array(new int[5]{ 4, 0, 0, 0, 16 });
    CH15_data.L10Bugs = new UnityScript.Lang.Array(new int[5]{ 10, 1, 0, 2, 0 });
    // Restarts the chapter at level 1 whenever this component wakes, replacing any level left in
    // the static from earlier.
    CH15_data.level = 1;
    PlayerPrefs.SetInt("ChapterAt", CH15_data.chapter);
  }

  /// <summary>
  /// LevelInitials depends on Awake's tables; the two static handoffs after it do not depend on the
  /// level.
  /// </summary>
  public virtual void Start()
  {
    this.LevelInitials();
    CHShowLevelOver.ballBonus = CH15_data.ballBonus;
    CHGameOver.diamondEarned = this.chapterDiamonds;
  }

  /// <summary>
  /// Applies the current level: loads its values, then updates indicators, labels and sibling
  /// components. A level outside 1 to 10 matches no case, so the bug counts, ballQuantity and the
  /// three level fields keep whatever they last held.
  /// </summary>
  public virtual void LevelInitials()
  {
    switch (CH15_data.level)
    {
      case 1:
        // Level 1 example: counts become 1, 1, 0, 1, 0 for fly, fast, forceful, breeder and
        // monster, with 42 balls, power 42, target 70 and 3948 points.
        CHInstantiateBugs.numBugFly = (int) CH15_data.L01Bugs[0];
        CHInstantiateBugs.numBugFast = (int) CH15_data.L01Bugs[1];
        CHInstantiateBugs.numBugForceful = (int) CH15_data.L01Bugs[2];
        CHInstantiateBugs.numBugBreeder = (int) CH15_data.L01Bugs[3];
        CHInstantiateBugs.numBugMonster = (int) CH15_data.L01Bugs[4];
        ballLeft.ballQuantity = CH15_data.L01Balls;
        this.levelPower = CH15_data.L01Power;
        this.levelTarget = CH15_data.L01Target;
        this.levelPoints = CH15_data.L01Points;
        break;
      case 2:
        CHInstantiateBugs.numBugFly = (int) CH15_data.L02Bugs[0];
        CHInstantiateBugs.numBugFast = (int) CH15_data.L02Bugs[1];
        CHInstantiateBugs.numBugForceful = (int) CH15_data.L02Bugs[2];
        CHInstantiateBugs.numBugBreeder = (int) CH15_data.L02Bugs[3];
        CHInstantiateBugs.numBugMonster = (int) CH15_data.L02Bugs[4];
        ballLeft.ballQuantity = CH15_data.L02Balls;
        this.levelPower = CH15_data.L02Power;
        this.levelTarget = CH15_data.L02Target;
        this.levelPoints = CH15_data.L02Points;
        break;
      case 3:
        CHInstantiateBugs.numBugFly = (int) CH15_data.L03Bugs[0];
        CHInstantiateBugs.numBugFast = (int) CH15_data.L03Bugs[1];
        CHInstantiateBugs.numBugForceful = (int) CH15_data.L03Bugs[2];
        CHInstantiateBugs.numBugBreeder = (int) CH15_data.L03Bugs[3];
        CHInstantiateBugs.numBugMonster = (int) CH15_data.L03Bugs[4];
        ballLeft.ballQuantity = CH15_data.L03Balls;
        this.levelPower = CH15_data.L03Power;
        this.levelTarget = CH15_data.L03Target;
        this.levelPoints = CH15_data.L03Points;
        break;
      case 4:
        CHInstantiateBugs.numBugFly = (int) CH15_data.L04Bugs[0];
        CHInstantiateBugs.numBugFast = (int) CH15_data.L04Bugs[1];
        CHInstantiateBugs.numBugForceful = (int) CH15_data.L04Bugs[2];
        CHInstantiateBugs.numBugBreeder = (int) CH15_data.L04Bugs[3];
        CHInstantiateBugs.numBugMonster = (int) CH15_data.L04Bugs[4];
        ballLeft.ballQuantity = CH15_data.L04Balls;
        this.levelPower = CH15_data.L04Power;
        this.levelTarget = CH15_data.L04Target;
        this.levelPoints = CH15_data.L04Points;
        break;
      case 5:
        CHInstantiateBugs.numBugFly = (int) CH15_data.L05Bugs[0];
        CHInstantiateBugs.numBugFast = (int) CH15_data.L05Bugs[1];
        CHInstantiateBugs.numBugForceful = (int) CH15_data.L05Bugs[2];
        CHInstantiateBugs.numBugBreeder = (int) CH15_data.L05Bugs[3];
        CHInstantiateBugs.numBugMonster = (int) CH15_data.L05Bugs[4];
        ballLeft.ballQuantity = CH15_data.L05Balls;
        this.levelPower = CH15_data.L05Power;
        this.levelTarget = CH15_data.L05Target;
        this.levelPoints = CH15_data.L05Points;
        break;
      case 6:
        CHInstantiateBugs.numBugFly = (int) CH15_data.L06Bugs[0];
        CHInstantiateBugs.numBugFast = (int) CH15_data.L06Bugs[1];
        CHInstantiateBugs.numBugForceful = (int) CH15_data.L06Bugs[2];
        CHInstantiateBugs.numBugBreeder = (int) CH15_data.L06Bugs[3];
        CHInstantiateBugs.numBugMonster = (int) CH15_data.L06Bugs[4];
        ballLeft.ballQuantity = CH15_data.L06Balls;
        this.levelPower = CH15_data.L06Power;
        this.levelTarget = CH15_data.L06Target;
        this.levelPoints = CH15_data.L06Points;
        break;
      case 7:
        CHInstantiateBugs.numBugFly = (int) CH15_data.L07Bugs[0];
        CHInstantiateBugs.numBugFast = (int) CH15_data.L07Bugs[1];
        CHInstantiateBugs.numBugForceful = (int) CH15_data.L07Bugs[2];
        CHInstantiateBugs.numBugBreeder = (int) CH15_data.L07Bugs[3];
        CHInstantiateBugs.numBugMonster = (int) CH15_data.L07Bugs[4];
        ballLeft.ballQuantity = CH15_data.L07Balls;
        this.levelPower = CH15_data.L07Power;
        this.levelTarget = CH15_data.L07Target;
        this.levelPoints = CH15_data.L07Points;
        break;
      case 8:
        CHInstantiateBugs.numBugFly = (int) CH15_data.L08Bugs[0];
        CHInstantiateBugs.numBugFast = (int) CH15_data.L08Bugs[1];
        CHInstantiateBugs.numBugForceful = (int) CH15_data.L08Bugs[2];
        CHInstantiateBugs.numBugBreeder = (int) CH15_data.L08Bugs[3];
        CHInstantiateBugs.numBugMonster = (int) CH15_data.L08Bugs[4];
        ballLeft.ballQuantity = CH15_data.L08Balls;
        this.levelPower = CH15_data.L08Power;
        this.levelTarget = CH15_data.L08Target;
        this.levelPoints = CH15_data.L08Points;
        break;
      case 9:
        CHInstantiateBugs.numBugFly = (int) CH15_data.L09Bugs[0];
        CHInstantiateBugs.numBugFast = (int) CH15_data.L09Bugs[1];
        CHInstantiateBugs.numBugForceful = (int) CH15_data.L09Bugs[2];
        CHInstantiateBugs.numBugBreeder = (int) CH15_data.L09Bugs[3];
        CHInstantiateBugs.numBugMonster = (int) CH15_data.L09Bugs[4];
        ballLeft.ballQuantity = CH15_data.L09Balls;
        this.levelPower = CH15_data.L09Power;
        this.levelTarget = CH15_data.L09Target;
        this.levelPoints = CH15_data.L09Points;
        break;
      case 10:
        CHInstantiateBugs.numBugFly = (int) CH15_data.L10Bugs[0];
        CHInstantiateBugs.numBugFast = (int) CH15_data.L10Bugs[1];
        CHInstantiateBugs.numBugForceful = (int) CH15_data.L10Bugs[2];
        CHInstantiateBugs.numBugBreeder = (int) CH15_data.L10Bugs[3];
        CHInstantiateBugs.numBugMonster = (int) CH15_data.L10Bugs[4];
        ballLeft.ballQuantity = CH15_data.L10Balls;
        this.levelPower = CH15_data.L10Power;
        this.levelTarget = CH15_data.L10Target;
        this.levelPoints = CH15_data.L10Points;
        break;
    }
    // Publishes the level to CHGameOver, then has ballLeft refresh its display after ballQuantity
    // was set above.
    CHGameOver.levelAt = CH15_data.level;
    ((ballLeft) this.GetComponent(typeof (ballLeft))).BallsCountDisplay();
    // Level 1 target 70 gives 70 × 0.01 × 123 = 86.1. The position is copied out, its y edited and
    // assigned back, because transform.localPosition returns a copy of the struct; x and z stay as
    // they were.
    float targetY = this.levelTarget * 0.01f * this.tubeHeight;
    Vector3 localPosition1 = GameObject.Find("IndicatorSmiley").transform.localPosition;
    localPosition1.y = targetY;
    GameObject.Find("IndicatorSmiley").transform.localPosition = localPosition1;
    // Level 1 power 42 gives 42 × 0.01 × 123 ≈ 51.66 for IndicatorPower.
    float powerY = this.levelPower * 0.01f * this.tubeHeight;
    Vector3 localPosition2 = GameObject.Find("IndicatorPower").transform.localPosition;
    localPosition2.y = powerY;
    GameObject.Find("IndicatorPower").transform.localPosition = localPosition2;
    ((CHInstantiateBugs) this.GetComponent(typeof (CHInstantiateBugs))).InstantiateBugs();
    // Level 1 shows 42% and 70%; a whole float value prints without decimals.
    this.percentPowerLabel = (UILabel) GameObject.Find("Label (percentPower)").GetComponent(typeof (UILabel));
    this.percentPowerLabel.text = this.levelPower.ToString() + "%";
    this.percentTargetLabel = (UILabel) GameObject.Find("Label (percentTarget)").GetComponent(typeof (UILabel));
    this.percentTargetLabel.text = this.levelTarget.ToString() + "%";
    // CHTargetsChecks receives the same percentages the labels show.
    CHTargetsChecks.percentPower = this.levelPower;
    CHTargetsChecks.percentTarget = this.levelTarget;
    this.chapLvl = (UILabel) GameObject.Find("Label (Chapter Level)").GetComponent(typeof (UILabel));
    // Level 1 reads Chapter 15, Level 1; the fade coroutine is started on this component, so
    // disabling this object stops it.
    this.chapLvl.text = "Chapter " + CH15_data.chapter + ", Level " + CH15_data.level;
    this.StartCoroutine_Auto(((TweenTxtAlpha) this.chapLvl.GetComponent(typeof (TweenTxtAlpha))).FadeInOutIntro());
    // Clears the fill amount, then resets the level-over display, target checks, smiley fill, fill
    // calculation and random power, and gives CHShowLevelOver the chapter, level and integer
    // points for its end-of-level info.
    FillCalculation.fillPercentage = 0;
    ((CHShowLevelOver) this.GetComponent(typeof (CHShowLevelOver))).ResetForNextLevel();
    ((CHShowLevelOver) this.GetComponent(typeof (CHShowLevelOver))).EndLevelInfo(CH15_data.chapter, CH15_data.level, (int) this.levelPoints);
    ((CHTargetsChecks) this.GetComponent(typeof (CHTargetsChecks))).ResetForNextLevel();
    ((FillSmiley) this.GetComponent(typeof (FillSmiley))).ResetForNextLevel();
    ((FillCalculation) this.GetComponent(typeof (FillCalculation))).ResetForNextLevel();
    ((CHRandomPower) this.GetComponent(typeof (CHRandomPower))).ResetForNextLevel();
  }

  /// <summary>
  /// Polls every frame; when CHShowLevelOver reports its sequence ended and the level is below 10,
  /// moves to the next level and applies it. At level 10 the flag is ignored, so the last level
  /// stays loaded.
  /// </summary>
  public virtual void Update()
  {
    if (CHShowLevelOver.sequenceEnded)
    {
      if (CH15_data.level < 10)
      {
        // Example: after level 9 ends, level becomes 10 and LevelInitials loads the level 10
        // values; from then on the check above fails.
        CH15_data.level = CH15_data.level + 1;
        this.LevelInitials();
      }
    }
  }

  public virtual void Main()
  {
  }
}
