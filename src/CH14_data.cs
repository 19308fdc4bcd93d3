/*
 * Holds the ten level setups of chapter 14 in static tables and copies the current level's values
 * into the other game components. Awake fills the bug-count arrays, sets the level to 1 and saves
 * the chapter number in PlayerPrefs. Start applies level 1 and hands the ball bonus and diamond
 * reward to CHShowLevelOver and CHGameOver. Update moves to the next level whenever
 * CHShowLevelOver.sequenceEnded is true, stopping at level 10. LevelInitials then pushes the new
 * numbers into the bug spawner, the ball counter, the indicators, the labels and the per-level
 * resets.
 */
using UnityEngine;

[System.Serializable]
public class CH14_data : MonoBehaviour
{
	/// <summary>
	/// Reward handed to CHGameOver.diamondEarned in Start; it is the same for the whole chapter,
	/// whatever level is reached.
	/// </summary>
	private int chapterDiamonds = 50;

	[System.NonSerialized]
	public static int L01Balls = 50;
	[System.NonSerialized]
	public static int L02Balls = 20;
	[System.NonSerialized]
	public static int L03Balls = 22;
	[System.NonSerialized]
	public static int L04Balls = 22;
	[System.NonSerialized]
	public static int L05Balls = 30;
	[System.NonSerialized]
	public static int L06Balls = 30;
	[System.NonSerialized]
	public static int L07Balls = 30;
	[System.NonSerialized]
	public static int L08Balls = 45;
	[System.NonSerialized]
	public static int L09Balls = 60;
	[System.NonSerialized]
	public static int L10Balls = 60;

	[System.NonSerialized]
	public static int L01Power = 40;
	[System.NonSerialized]
	public static int L02Power = 49;
	[System.NonSerialized]
	public static int L03Power = 40;
	[System.NonSerialized]
	public static int L04Power = 38;
	[System.NonSerialized]
	public static int L05Power = 40;
	[System.NonSerialized]
	public static int L06Power = 49;
	[System.NonSerialized]
	public static int L07Power = 50;
	[System.NonSerialized]
	public static int L08Power = 38;
	[System.NonSerialized]
	public static int L09Power = 30;
	[System.NonSerialized]
	public static int L10Power = 36;

	[System.NonSerialized]
	public static int L01Target = 66;
	[System.NonSerialized]
	public static int L02Target = 66;
	[System.NonSerialized]
	public static int L03Target = 66;
	[System.NonSerialized]
	public static int L04Target = 68;
	[System.NonSerialized]
	public static int L05Target = 66;
	[System.NonSerialized]
	public static int L06Target = 66;
	[System.NonSerialized]
	public static int L07Target = 82;
	[System.NonSerialized]
	public static int L08Target = 66;
	[System.NonSerialized]
	public static int L09Target = 72;
	[System.NonSerialized]
	public static int L10Target = 66;

	[System.NonSerialized]
	public static int L01Points = 3037;
	[System.NonSerialized]
	public static int L02Points = 3304;
	[System.NonSerialized]
	public static int L03Points = 3595;
	[System.NonSerialized]
	public static int L04Points = 3911;
	[System.NonSerialized]
	public static int L05Points = 4255;
	[System.NonSerialized]
	public static int L06Points = 4630;
	[System.NonSerialized]
	public static int L07Points = 5037;
	[System.NonSerialized]
	public static int L08Points = 5480;
	[System.NonSerialized]
	public static int L09Points = 5963;
	[System.NonSerialized]
	public static int L10Points = 6487;

	[System.NonSerialized]
	public static int ballBonus = 36;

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
	/// Values for the current level only. LevelInitials overwrites them each time it runs.
	/// </summary>
	private float levelTarget;
	private float levelPower;

	private float levelPoints;

	private UILabel percentPowerLabel;
	private UILabel percentTargetLabel;

	/// <summary>
	/// Tube length in local units that stands for 100 percent. Indicator heights are scaled against
	/// it.
	/// </summary>
	private int tubeHeight = 123;

	[System.NonSerialized]
	public static int level = 1;
	[System.NonSerialized]
	public static int chapter = 14;

	private UILabel chapLvl;

	// Use this for initialization
	public void Awake ()
	{
		// Entries are ordered fly, fast, forceful, breeder, monster, matching the assignments in
		// LevelInitials. For example, level 8's {3,15,0,2,1} spawns 3 fly, 15 fast, 0 forceful, 2
		// breeder and 1 monster bug.
		L01Bugs = new int[]{0,5,0,0,0};
		L02Bugs = new int[]{0,8,0,0,0};
		L03Bugs = new int[]{0,10,0,0,0};
		L04Bugs = new int[]{0,7,2,0,0};
		L05Bugs = new int[]{0,10,5,0,0};
		L06Bugs = new int[]{0,0,0,16,0};
		L07Bugs = new int[]{0,8,0,0,0};
		L08Bugs = new int[]{3,15,0,2,1};
		L09Bugs = new int[]{15,15,0,0,0};
		L10Bugs = new int[]{2,12,2,2,2};

		// A static field keeps its value while the program runs, so without this reset a reload
		// would start at the level reached earlier.
		level = 1;

		// Saves the current chapter number (14) under the "ChapterAt" key.
		PlayerPrefs.SetInt("ChapterAt", chapter);
	}

	// Use this for initialization
	public void Start ()
	{
		// Awake has already filled the bug arrays by now, so level 1 can be read from them.
		LevelInitials();

		CHShowLevelOver.ballBonus = ballBonus;

		CHGameOver.diamondEarned = chapterDiamonds;

	}

	// Update is called once per frame
	public void Update ()
	{
		// The check runs every frame, so the level goes up once for each frame the flag is true.
		// Once level reaches 10, no further advance or setup happens here.
		if (CHShowLevelOver.sequenceEnded && level < 10)
		{
			level++;
			LevelInitials();
		}
	}

	public void LevelInitials()
	{
		// A level outside 1 to 10 matches no case. The spawner counts, ball quantity and the
		// power, target and points fields then keep their earlier values, and the rest of the
		// method still runs.
		switch (level)
		{
		case 1:
			// Array elements are cast to int one by one. A non-int element here would make the
			// cast fail.
			CHInstantiateBugs.numBugFly = (int) L01Bugs[0];
			CHInstantiateBugs.numBugFast = (int) L01Bugs[1];
			CHInstantiateBugs.numBugForceful = (int) L01Bugs[2];
			CHInstantiateBugs.numBugBreeder = (int) L01Bugs[3];
			CHInstantiateBugs.numBugMonster = (int) L01Bugs[4];
			
			ballLeft.ballQuantity = L01Balls;
			
			levelPower = L01Power;
			levelTarget = L01Target;
			
			levelPoints = L01Points;
			break;		
		
		case 2:
			CHInstantiateBugs.numBugFly = (int) L02Bugs[0];
			CHInstantiateBugs.numBugFast = (int) L02Bugs[1];
			CHInstantiateBugs.numBugForceful = (int) L02Bugs[2];
			CHInstantiateBugs.numBugBreeder = (int) L02Bugs[3];
			CHInstantiateBugs.numBugMonster = (int) L02Bugs[4];
			
			ballLeft.ballQuantity = L02Balls;
			
			levelPower = L02Power;
			levelTarget = L02Target;
			
			levelPoints = L02Points;
			break;		
		
		case 3:
			CHInstantiateBugs.numBugFly = (int) L03Bugs[0];
			CHInstantiateBugs.numBugFast = (int) L03Bugs[1];
			CHInstantiateBugs.numBugForceful = (int) L03Bugs[2];
			CHInstantiateBugs.numBugBreeder = (int) L03Bugs[3];
			CHInstantiateBugs.numBugMonster = (int) L03Bugs[4];
			
			ballLeft.ballQuantity = L03Balls;
			
			levelPower = L03Power;
			levelTarget = L03Target;
			
			levelPoints = L03Points;
			break;	

		case 4:
			CHInstantiateBugs.numBugFly = (int) L04Bugs[0];
			CHInstantiateBugs.numBugFast = (int) L04Bugs[1];
			CHInstantiateBugs.numBugForceful = (int) L04Bugs[2];
			CHInstantiateBugs.numBugBreeder = (int) L04Bugs[3];
			CHInstantiateBugs.numBugMonster = (int) L04Bugs[4];
			
			ballLeft.ballQuantity = L04Balls;
			
			levelPower = L04Power;
			levelTarget = L04Target;
			
			levelPoints = L04Points;
			break;			
		
		case 5:
			CHInstantiateBugs.numBugFly = (int) L05Bugs[0];
			CHInstantiateBugs.numBugFast = (int) L05Bugs[1];
			CHInstantiateBugs.numBugForceful = (int) L05Bugs[2];
			CHInstantiateBugs.numBugBreeder = (int) L05Bugs[3];
			CHInstantiateBugs.numBugMonster = (int) L05Bugs[4];
			
			ballLeft.ballQuantity = L05Balls;
			
			levelPower = L05Power;
			levelTarget = L05Target;
			
			levelPoints = L05Points;
			break;	
		
		case 6:
			CHInstantiateBugs.numBugFly = (int) L06Bugs[0];
			CHInstantiateBugs.numBugFast = (int) L06Bugs[1];
			CHInstantiateBugs.numBugForceful = (int) L06Bugs[2];
			CHInstantiateBugs.numBugBreeder = (int) L06Bugs[3];
			CHInstantiateBugs.numBugMonster = (int) L06Bugs[4];
			
			ballLeft.ballQuantity = L06Balls;
			
			levelPower = L06Power;
			levelTarget = L06Target;
			
			levelPoints = L06Points;
			break;	
		
		case 7:
			CHInstantiateBugs.numBugFly = (int) L07Bugs[0];
			CHInstantiateBugs.numBugFast = (int) L07Bugs[1];
			CHInstantiateBugs.numBugForceful = (int) L07Bugs[2];
			CHInstantiateBugs.numBugBreeder = (int) L07Bugs[3];
			CHInstantiateBugs.numBugMonster = (int) L07Bugs[4];
			
			ballLeft.ballQuantity = L07Balls;
			
			levelPower = L07Power;
			levelTarget = L07Target;
			
			levelPoints = L07Points;
			break;
		
		case 8:
			CHInstantiateBugs.numBugFly = (int) L08Bugs[0];
			CHInstantiateBugs.numBugFast = (int) L08Bugs[1];
			CHInstantiateBugs.numBugForceful = (int) L08Bugs[2];
			CHInstantiateBugs.numBugBreeder = (int) L08Bugs[3];
			CHInstantiateBugs.numBugMonster = (int) L08Bugs[4];
			
			ballLeft.ballQuantity = L08Balls;
			
			levelPower = L08Power;
			levelTarget = L08Target;
			
			levelPoints = L08Points;
			break;			

		case 9:
			CHInstantiateBugs.numBugFly = (int) L09Bugs[0];
			CHInstantiateBugs.numBugFast = (int) L09Bugs[1];
			CHInstantiateBugs.numBugForceful = (int) L09Bugs[2];
			CHInstantiateBugs.numBugBreeder = (int) L09Bugs[3];
			CHInstantiateBugs.numBugMonster = (int) L09Bugs[4];
			
			ballLeft.ballQuantity = L09Balls;
			
			levelPower = L09Power;
			levelTarget = L09Target;
			
			levelPoints = L09Points;
			break;		
		
		case 10:
			CHInstantiateBugs.numBugFly = (int) L10Bugs[0];
			CHInstantiateBugs.numBugFast = (int) L10Bugs[1];
			CHInstantiateBugs.numBugForceful = (int) L10Bugs[2];
			CHInstantiateBugs.numBugBreeder = (int) L10Bugs[3];
			CHInstantiateBugs.numBugMonster = (int) L10Bugs[4];
			
			ballLeft.ballQuantity = L10Balls;
			
			levelPower = L10Power;
			levelTarget = L10Target;
			
			levelPoints = L10Points;
			break;	
		}

		// Tells CHGameOver which level is being played before the displays and resets below run.
		CHGameOver.levelAt = level;
		
		(GetComponent(typeof(ballLeft)) as ballLeft).BallsCountDisplay();

		// The percentage is scaled to the tube. For level 7, 82 × 0.01 × 123 = 100.86 local units.
		float iPos = levelTarget * 0.01f * tubeHeight;
		// Vector3 is a struct, so the position is copied, its y changed, and then assigned back.
		// Changing the copy alone would not move the object.
		Vector3 newIndicator = GameObject.Find("IndicatorSmiley").transform.localPosition;
		newIndicator.y = iPos;
		GameObject.Find("IndicatorSmiley").transform.localPosition = newIndicator;
		
		float pPos = levelPower * 0.01f * tubeHeight;
		Vector3 powerIndicator = GameObject.Find("IndicatorPower").transform.localPosition;
		powerIndicator.y = pPos;
		GameObject.Find("IndicatorPower").transform.localPosition = powerIndicator;

		(GetComponent(typeof(CHInstantiateBugs)) as CHInstantiateBugs).InstantiateBugs();
		
		// The label shows the raw percentage, for example "40%" for level 1.
		percentPowerLabel = GameObject.Find("Label (percentPower)").GetComponent(typeof(UILabel)) as UILabel;
		percentPowerLabel.text = levelPower + "%";
		
		percentTargetLabel = GameObject.Find("Label (percentTarget)").GetComponent(typeof(UILabel)) as UILabel;
		percentTargetLabel.text = levelTarget + "%";
		
		// Hands the level's power and target percentages to CHTargetsChecks as its thresholds.
		CHTargetsChecks.percentPower = levelPower;
		CHTargetsChecks.percentTarget = levelTarget;

		chapLvl = GameObject.Find("Label (Chapter Level)").GetComponent(typeof(UILabel)) as UILabel;
		// For example, this produces "Chapter 14, Level 1".
		chapLvl.text = "Chapter " + chapter + ", Level " + level;
		
		// The fade runs as a coroutine started on this component, so it stops if this object is
		// disabled or destroyed.
		StartCoroutine((chapLvl.GetComponent(typeof(TweenTxtAlpha)) as TweenTxtAlpha).FadeInOutIntro());
		
		// Sets the shared fill value to zero before the components below are reset and the new
		// level begins.
		FillCalculation.fillPercentage = 0;
		
		(GetComponent(typeof(CHShowLevelOver)) as CHShowLevelOver).ResetForNextLevel();
		(GetComponent(typeof(CHShowLevelOver)) as CHShowLevelOver).EndLevelInfo (chapter, level, (int) levelPoints);
		
		(GetComponent(typeof(CHTargetsChecks)) as CHTargetsChecks).ResetForNextLevel();
		(GetComponent(typeof(FillSmiley)) as FillSmiley).ResetForNextLevel();
		(GetComponent(typeof(FillCalculation)) as FillCalculation).ResetForNextLevel();
		(GetComponent(typeof(CHRandomPower)) as CHRandomPower).ResetForNextLevel();
	}
}
