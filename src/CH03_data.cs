/*
 * Holds the tuning tables for chapter 3's ten levels and pushes the current level's row into other
 * game components. Awake fills the bug-count arrays, resets the static level to 1 and saves the
 * chapter under the PlayerPrefs key "ChapterAt". Start runs LevelInitials once and hands the ball
 * bonus and diamond reward to the end-of-level and game-over classes. LevelInitials copies counts
 * and percentages into other classes' static fields, places two indicators on the tube, updates
 * labels, spawns bugs and resets sibling components. Update advances to the next level once
 * CHShowLevelOver.sequenceEnded is true, stopping at level 10.
 */
using UnityEngine;

[System.Serializable]
public class CH03_data : MonoBehaviour {
	
	/// <summary>
	/// Ball count per level, copied into ballLeft.ballQuantity by LevelInitials.
	/// </summary>
	static public int L01Balls = 24;
	static public int L02Balls = 20; 
	static public int L03Balls = 16; 
	static public int L04Balls = 36; 
	static public int L05Balls = 8; 
	static public int L06Balls = 32; 
	static public int L07Balls = 40; 
	static public int L08Balls = 46; 
	static public int L09Balls = 50; 
	static public int L10Balls = 60; 
	
	/// <summary>
	/// Power percentage per level, on a 0 to 100 scale. It sets the IndicatorPower height along the
	/// tube, the "NN%" power label and CHTargetsChecks.percentPower.
	/// </summary>
	static public int L01Power = 36; 
	static public int L02Power = 38; 
	static public int L03Power = 40;
	static public int L04Power = 40; 
	static public int L05Power = 38; 
	static public int L06Power = 48; 
	static public int L07Power = 50; 
	static public int L08Power = 51; 
	static public int L09Power = 52; 
	static public int L10Power = 55; 
	
	/// <summary>
	/// Target percentage per level, used like power but for the IndicatorSmiley height, the target
	/// label and CHTargetsChecks.percentTarget.
	/// </summary>
	static public int L01Target = 55;     
	static public int L02Target = 55;
	static public int L03Target = 55;
	static public int L04Target = 65;
	static public int L05Target = 50; 
	static public int L06Target = 61; 
	static public int L07Target = 62; 
	static public int L08Target = 63; 
	static public int L09Target = 64; 
	static public int L10Target = 66; 
	
	/// <summary>
	/// Points per level, passed as an int to CHShowLevelOver.EndLevelInfo.
	/// </summary>
	static public int L01Points = 169; 
	static public int L02Points = 184; 
	static public int L03Points = 200; 
	static public int L04Points = 218; 
	static public int L05Points = 237; 
	static public int L06Points = 258; 
	static public int L07Points = 280; 
	static public int L08Points = 305; 
	static public int L09Points = 332; 
	static public int L10Points = 361; 
	
	/// <summary>
	/// Copied once, in Start, into CHShowLevelOver.ballBonus.
	/// </summary>
	static public int ballBonus = 3;
		
	/// <summary>
	/// These start empty and are replaced in Awake. LevelInitials reads indexes 0 to 4 and casts
	/// each to int, so every array must hold five ints before it runs.
	/// </summary>
	static public UnityScript.Lang.Array L01Bugs = new UnityScript.Lang.Array(); //FlyBug, FastBug, ForcefulBug, Breeders, Monsters
	static public UnityScript.Lang.Array L02Bugs = new UnityScript.Lang.Array(); //FlyBug, FastBug, ForcefulBug, Breeders, Monsters
	static public UnityScript.Lang.Array L03Bugs = new UnityScript.Lang.Array(); //FlyBug, FastBug, ForcefulBug, Breeders, Monsters
	static public UnityScript.Lang.Array L04Bugs = new UnityScript.Lang.Array(); //FlyBug, FastBug, ForcefulBug, Breeders, Monsters
	static public UnityScript.Lang.Array L05Bugs = new UnityScript.Lang.Array(); //FlyBug, FastBug, ForcefulBug, Breeders, Monsters
	static public UnityScript.Lang.Array L06Bugs = new UnityScript.Lang.Array(); //FlyBug, FastBug, ForcefulBug, Breeders, Monsters
	static public UnityScript.Lang.Array L07Bugs = new UnityScript.Lang.Array(); //FlyBug, FastBug, ForcefulBug, Breeders, Monsters
	static public UnityScript.Lang.Array L08Bugs = new UnityScript.Lang.Array(); //FlyBug, FastBug, ForcefulBug, Breeders, Monsters
	static public UnityScript.Lang.Array L09Bugs = new UnityScript.Lang.Array(); //FlyBug, FastBug, ForcefulBug, Breeders, Monsters
	static public UnityScript.Lang.Array L10Bugs = new UnityScript.Lang.Array(); //FlyBug, FastBug, ForcefulBug, Breeders, Monsters
	
	/// <summary>
	/// Copied once, in Start, into CHGameOver.diamondEarned.
	/// </summary>
	private int chapterDiamonds = 2;
	private float levelTarget;
	private float levelPower;
	private float levelPoints;
	private UILabel percentPowerLabel;
	private UILabel percentTargetLabel;
	/// <summary>
	/// Local-space height that a 100% value maps to, so an indicator's y is percent / 100 *
	/// tubeHeight.
	/// </summary>
	private int tubeHeight = 123;
	
	/// <summary>
	/// Static, so the value outlives this component. Awake resets it, and Update raises it.
	/// </summary>
	static public int level = 1;
	static public int chapter = 3;
	
	private UILabel chapLvl;
	
	public void Awake ()
	{	
		// Unity runs Awake before Start, so these arrays are filled before the first LevelInitials
		// reads them.
		L01Bugs = new UnityScript.Lang.Array(2,2,0,0,0); //FlyBug, FastBug, ForcefulBug, Breeders, Monsters
		L02Bugs = new UnityScript.Lang.Array(2,2,0,0,0); //FlyBug, FastBug, ForcefulBug, Breeders, Monsters
		L03Bugs = new UnityScript.Lang.Array(2,2,0,0,0); //FlyBug, FastBug, ForcefulBug, Breeders, Monsters
		L04Bugs = new UnityScript.Lang.Array(12,0,0,0,0); //FlyBug, FastBug, ForcefulBug, Breeders, Monsters
		L05Bugs = new UnityScript.Lang.Array(0,2,0,0,0); //FlyBug, FastBug, ForcefulBug, Breeders, Monsters
		L06Bugs = new UnityScript.Lang.Array(2,5,0,0,0); //FlyBug, FastBug, ForcefulBug, Breeders, Monsters
		L07Bugs = new UnityScript.Lang.Array(5,5,0,0,0); //FlyBug, FastBug, ForcefulBug, Breeders, Monsters
		L08Bugs = new UnityScript.Lang.Array(1,7,0,0,0); //FlyBug, FastBug, ForcefulBug, Breeders, Monsters
		L09Bugs = new UnityScript.Lang.Array(10,4,0,0,0); //FlyBug, FastBug, ForcefulBug, Breeders, Monsters
		L10Bugs = new UnityScript.Lang.Array(2,10,0,0,0); //FlyBug, FastBug, ForcefulBug, Breeders, Monsters
		
		// A static field keeps its last value when the scene reloads, so this reset makes the
		// chapter start again at level 1.
		level = 1;
		PlayerPrefs.SetInt("ChapterAt",chapter);
	}
	
	public void Start ()
	{
		// Runs once per component. Later levels are loaded from Update, so the two assignments
		// below are not repeated for them.
		LevelInitials();
		CHShowLevelOver.ballBonus = ballBonus;
		CHGameOver.diamondEarned = chapterDiamonds;
	}
	
	public virtual void LevelInitials ()
	{
		// Only levels 1 to 10 match a branch. For any other value, the bug counts, ball count,
		// power, target and points keep their previous values, while the rest of the method still
		// runs.
		if((level == 1))
		{
			CHInstantiateBugs.numBugFly = (int)(L01Bugs[0]);
			CHInstantiateBugs.numBugFast = (int)(L01Bugs[1]);
			CHInstantiateBugs.numBugForceful = (int)(L01Bugs[2]);
			CHInstantiateBugs.numBugBreeder = (int)(L01Bugs[3]);
			CHInstantiateBugs.numBugMonster = (int)(L01Bugs[4]);
			
			ballLeft.ballQuantity = L01Balls;
						
			levelPower = L01Power;
			levelTarget = L01Target;
			levelPoints = L01Points;
		}
		else if((level == 2))
		{
			CHInstantiateBugs.numBugFly = (int)(L02Bugs[0]);
			CHInstantiateBugs.numBugFast = (int)(L02Bugs[1]);
			CHInstantiateBugs.numBugForceful = (int)(L02Bugs[2]);
			CHInstantiateBugs.numBugBreeder = (int)(L02Bugs[3]);
			CHInstantiateBugs.numBugMonster = (int)(L02Bugs[4]);
			
			ballLeft.ballQuantity = L02Balls;
						
			levelPower = L02Power;
			levelTarget = L02Target;
			levelPoints = L02Points;
		}
		else if((level == 3))
		{
			CHInstantiateBugs.numBugFly = (int)(L03Bugs[0]);
			CHInstantiateBugs.numBugFast = (int)(L03Bugs[1]);
			CHInstantiateBugs.numBugForceful = (int)(L03Bugs[2]);
			CHInstantiateBugs.numBugBreeder = (int)(L03Bugs[3]);
			CHInstantiateBugs.numBugMonster = (int)(L03Bugs[4]);
			
			ballLeft.ballQuantity = L03Balls;
						
			levelPower = L03Power;
			levelTarget = L03Target;
			levelPoints = L03Points;
		}
		else if((level == 4))
		{
			CHInstantiateBugs.numBugFly = (int)(L04Bugs[0]);
			CHInstantiateBugs.numBugFast = (int)(L04Bugs[1]);
			CHInstantiateBugs.numBugForceful = (int)(L04Bugs[2]);
			CHInstantiateBugs.numBugBreeder = (int)(L04Bugs[3]);
			CHInstantiateBugs.numBugMonster = (int)(L04Bugs[4]);
			
			ballLeft.ballQuantity = L04Balls;
						
			levelPower = L04Power;
			levelTarget = L04Target;
			levelPoints = L04Points;
		}
		else if((level == 5))
		{
			CHInstantiateBugs.numBugFly = (int)(L05Bugs[0]);
			CHInstantiateBugs.numBugFast = (int)(L05Bugs[1]);
			CHInstantiateBugs.numBugForceful = (int)(L05Bugs[2]);
			CHInstantiateBugs.numBugBreeder = (int)(L05Bugs[3]);
			CHInstantiateBugs.numBugMonster = (int)(L05Bugs[4]);
			
			ballLeft.ballQuantity = L05Balls;
						
			levelPower = L05Power;
			levelTarget = L05Target;
			levelPoints = L05Points;
		}
		else if((level == 6))
		{
			CHInstantiateBugs.numBugFly = (int)(L06Bugs[0]);
			CHInstantiateBugs.numBugFast = (int)(L06Bugs[1]);
			CHInstantiateBugs.numBugForceful = (int)(L06Bugs[2]);
			CHInstantiateBugs.numBugBreeder = (int)(L06Bugs[3]);
			CHInstantiateBugs.numBugMonster = (int)(L06Bugs[4]);
			
			ballLeft.ballQuantity = L06Balls;
						
			levelPower = L06Power;
			levelTarget = L06Target;
			levelPoints = L06Points;
		}
		else if((level == 7))
		{
			CHInstantiateBugs.numBugFly = (int)(L07Bugs[0]);
			CHInstantiateBugs.numBugFast = (int)(L07Bugs[1]);
			CHInstantiateBugs.numBugForceful = (int)(L07Bugs[2]);
			CHInstantiateBugs.numBugBreeder = (int)(L07Bugs[3]);
			CHInstantiateBugs.numBugMonster = (int)(L07Bugs[4]);
			
			ballLeft.ballQuantity = L07Balls;
						
			levelPower = L07Power;
			levelTarget = L07Target;
			levelPoints = L07Points;
		}
		else if((level == 8))
		{
			CHInstantiateBugs.numBugFly = (int)(L08Bugs[0]);
			CHInstantiateBugs.numBugFast = (int)(L08Bugs[1]);
			CHInstantiateBugs.numBugForceful = (int)(L08Bugs[2]);
			CHInstantiateBugs.numBugBreeder = (int)(L08Bugs[3]);
			CHInstantiateBugs.numBugMonster = (int)(L08Bugs[4]);
			
			ballLeft.ballQuantity = L08Balls;
						
			levelPower = L08Power;
			levelTarget = L08Target;
			levelPoints = L08Points;
		}
		else if((level == 9))
		{
			CHInstantiateBugs.numBugFly = (int)(L09Bugs[0]);
			CHInstantiateBugs.numBugFast = (int)(L09Bugs[1]);
			CHInstantiateBugs.numBugForceful = (int)(L09Bugs[2]);
			CHInstantiateBugs.numBugBreeder = (int)(L09Bugs[3]);
			CHInstantiateBugs.numBugMonster = (int)(L09Bugs[4]);
			
			ballLeft.ballQuantity = L09Balls;
						
			levelPower = L09Power;
			levelTarget = L09Target;
			levelPoints = L09Points;
		}
		else if((level == 10))
		{
			CHInstantiateBugs.numBugFly = (int)(L10Bugs[0]);
			CHInstantiateBugs.numBugFast = (int)(L10Bugs[1]);
			CHInstantiateBugs.numBugForceful = (int)(L10Bugs[2]);
			CHInstantiateBugs.numBugBreeder = (int)(L10Bugs[3]);
			CHInstantiateBugs.numBugMonster = (int)(L10Bugs[4]);
			
			ballLeft.ballQuantity = L10Balls;
						
			levelPower = L10Power;
			levelTarget = L10Target;
			levelPoints = L10Points;
		}
				
		// This stores the level being set up, not a completed one.
		CHGameOver.levelAt = level;
		
		((ballLeft)GetComponent(typeof(ballLeft))).BallsCountDisplay();
		
		// Worked example: level 4 has a target of 65, so 0.65 * 123 = 79.95 local units.
		float indicatorTargetToY = (levelTarget * 0.01f) * tubeHeight;
		// GameObject.Find returns only active objects and yields null when none matches. An object
		// with this exact name must therefore be present in the scene.
		Vector3 smileyPosition = GameObject.Find("IndicatorSmiley").transform.localPosition;
		// Vector3 is a struct, so only y changes on this copy. The copy has to be assigned back,
		// and x and z are kept.
		smileyPosition.y = indicatorTargetToY;
		GameObject.Find("IndicatorSmiley").transform.localPosition = smileyPosition;
		
		// Worked example: level 1 has a power of 36, so 0.36 * 123 = 44.28.
		float indicatorPowerToY = (levelPower * 0.01f) * tubeHeight;
		Vector3 powerPosition = GameObject.Find("IndicatorPower").transform.localPosition;
		powerPosition.y = indicatorPowerToY;
		GameObject.Find("IndicatorPower").transform.localPosition = powerPosition;
		
		((CHInstantiateBugs)GetComponent(typeof(CHInstantiateBugs))).InstantiateBugs();
		
		// The float holds a whole number, so the text reads like "36%".
		percentPowerLabel = GameObject.Find("Label (percentPower)").GetComponent(typeof(UILabel)) as UILabel;
		percentPowerLabel.text = (levelPower.ToString () + "%");
		
		percentTargetLabel = GameObject.Find("Label (percentTarget)").GetComponent(typeof(UILabel)) as UILabel;
		percentTargetLabel.text = (levelTarget.ToString () + "%");
				
		// The target checker gets the same percentages that the indicators show.
		CHTargetsChecks.percentPower = levelPower;
		CHTargetsChecks.percentTarget = levelTarget;
		
		chapLvl = GameObject.Find("Label (Chapter Level)").GetComponent(typeof(UILabel)) as UILabel;
		// Worked example: level 4 produces "Chapter 3, Level 4".
		chapLvl.text = ("Chapter " + chapter + ", Level " + level);
		// The fade coroutine runs on this MonoBehaviour, so disabling or destroying it stops the
		// fade.
		StartCoroutine(((TweenTxtAlpha)chapLvl.GetComponent(typeof(TweenTxtAlpha))).FadeInOutIntro());
				
		// Clears the fill before the sibling resets below run. EndLevelInfo then receives the
		// chapter, the level and the points truncated to int, after CHShowLevelOver's own reset.
		FillCalculation.fillPercentage = 0;
		
		((CHShowLevelOver)GetComponent(typeof(CHShowLevelOver))).ResetForNextLevel();
		((CHShowLevelOver)GetComponent(typeof(CHShowLevelOver))).EndLevelInfo(chapter,level,(int)levelPoints);
		((CHTargetsChecks)GetComponent(typeof(CHTargetsChecks))).ResetForNextLevel();
		((FillSmiley)GetComponent(typeof(FillSmiley))).ResetForNextLevel();
		((FillCalculation)GetComponent(typeof(FillCalculation))).ResetForNextLevel();
		((CHRandomPower)GetComponent(typeof(CHRandomPower))).ResetForNextLevel();
	}

	/// <summary>
	/// Polled every frame. While the end-of-level sequence flag stays true, each frame below level
	/// 10 advances another level. This method never clears that flag itself, so the reset calls in
	/// LevelInitials are what must stop repeats.
	/// </summary>
	public virtual void Update ()
	{
		// Worked example: at level 9 a finished sequence loads row 10. At level 10 the condition
		// fails, so the chapter ends there.
		if(((CHShowLevelOver.sequenceEnded == true) && (level < 10)))
		{
			level++;
			LevelInitials();
		}
	}
}
