/*
 * Holds chapter 16's per-level settings in parallel static tables and applies the current level's
 * row to the rest of the game. Awake fills the bug tables and sets level to 1. Start then calls
 * LevelInitials, which copies bug counts, ball count, power and target into other classes' static
 * fields, places the two tube indicators, updates the labels and calls the reset methods of
 * sibling components. Update moves to the next level each time CHShowLevelOver.sequenceEnded is
 * true, up to level 10.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class CH16_data : MonoBehaviour {

	/// <summary>
	/// Handed to CHGameOver.diamondEarned in Start.
	/// </summary>
	private int chapterDiamonds = 100;

	private float levelTarget;
	private float levelPower;
	private float levelPoints;
	private UILabel percentPowerLabel;
	private UILabel percentTargetLabel;
	/// <summary>
	/// Tube height in local units. Percentages are scaled by it to place the indicators.
	/// </summary>
	private int tubeHeight = 123;
	private UILabel chapLvl;


	/// <summary>
	/// Each group below holds ten values, one per level, and LevelInitials reads them through its
	/// switch. Changing a level means editing the matching entry in every group.
	/// </summary>
	public static int L01Balls =  50 ;
	public static int L02Balls =   2 ;
	public static int L03Balls =  55 ;
	public static int L04Balls =  40 ;
	public static int L05Balls =  50 ;
	public static int L06Balls =  45 ;
	public static int L07Balls =  55 ;
	public static int L08Balls =  68 ;
	public static int L09Balls =  72 ;
	public static int L10Balls = 120 ;


	public static int L01Power =  40 ;	
	public static int L02Power =  30 ;	
	public static int L03Power =  38 ;	
	public static int L04Power =  38 ;	
	public static int L05Power =  36 ;	
	public static int L06Power =  50 ;	
	public static int L07Power =  30 ;	
	public static int L08Power =  30 ;	
	public static int L09Power =  30 ;	
	public static int L10Power =  50 ;	


	/// <summary>
	/// Target and power are percentages of the tube. They are shown as labels and copied to
	/// CHTargetsChecks.
	/// </summary>
	public static int L01Target =  68 ;	
	public static int L02Target =  55 ;	
	public static int L03Target =  68 ;	
	public static int L04Target =  68 ;	
	public static int L05Target =  57 ;	
	public static int L06Target =  70 ;	
	public static int L07Target =  60 ;	
	public static int L08Target =  57 ;	
	public static int L09Target =  60 ;	
	public static int L10Target =  88 ;	



	/// <summary>
	/// Given to CHShowLevelOver.EndLevelInfo as the level's points, cast back to int.
	/// </summary>
	public static int L01Points =  5132 ;
	public static int L02Points =  5584 ;		
	public static int L03Points =  6075 ;		
	public static int L04Points =  6610 ;
	public static int L05Points =  7192 ;
	public static int L06Points =  7825 ;
	public static int L07Points =  8513 ;
	public static int L08Points =  9262 ;
	public static int L09Points = 10077 ;
	public static int L10Points = 10964 ;



	/// <summary>
	/// Same for every level; handed to CHShowLevelOver once, in Start.
	/// </summary>
	public static int ballBonus =  57 ;



	/// <summary>
	/// Empty until Awake replaces each one with a five-entry bug-count array.
	/// </summary>
	public static Array L01Bugs = new Array();
	public static Array L02Bugs = new Array();
	public static Array L03Bugs = new Array();
	public static Array L04Bugs = new Array();
	public static Array L05Bugs = new Array();
	public static Array L06Bugs = new Array();
	public static Array L07Bugs = new Array();
	public static Array L08Bugs = new Array();
	public static Array L09Bugs = new Array();
	public static Array L10Bugs = new Array();




	/// <summary>
	/// Static, so the value is shared by every instance; Awake sets it back to 1.
	/// </summary>
	public static int level = 1;
	public static int chapter = 16;



				
	public void Awake()
	{
		
		// Entry order is fixed: indexes 0 to 4 feed numBugFly, numBugFast, numBugForceful,
		// numBugBreeder and numBugMonster in LevelInitials. Reordering an entry here changes which
		// bug type gets which count.
		L01Bugs = new int[]{/*BugFly*/10, /*BugFast*/ 0, /*BugForceful*/  0, /*BugBreeder*/  0, /*BugMonster*/ 0};
		L02Bugs = new int[]{/*BugFly*/10, /*BugFast*/ 4, /*BugForceful*/  6, /*BugBreeder*/  0, /*BugMonster*/ 0};
		L03Bugs = new int[]{/*BugFly*/50, /*BugFast*/ 0, /*BugForceful*/  0, /*BugBreeder*/  0, /*BugMonster*/ 0};
		L04Bugs = new int[]{/*BugFly*/ 0, /*BugFast*/20, /*BugForceful*/  0, /*BugBreeder*/  0, /*BugMonster*/ 1};
		L05Bugs = new int[]{/*BugFly*/ 0, /*BugFast*/ 0, /*BugForceful*/ 24, /*BugBreeder*/  0, /*BugMonster*/ 2};
		L06Bugs = new int[]{/*BugFly*/ 0, /*BugFast*/ 0, /*BugForceful*/  0, /*BugBreeder*/ 18, /*BugMonster*/ 0};
		L07Bugs = new int[]{/*BugFly*/ 0, /*BugFast*/ 0, /*BugForceful*/  0, /*BugBreeder*/  2, /*BugMonster*/16};
		L08Bugs = new int[]{/*BugFly*/ 8, /*BugFast*/ 5, /*BugForceful*/  5, /*BugBreeder*/  5, /*BugMonster*/ 4};
		L09Bugs = new int[]{/*BugFly*/ 6, /*BugFast*/ 6, /*BugForceful*/  3, /*BugBreeder*/  6, /*BugMonster*/ 5};
		L10Bugs = new int[]{/*BugFly*/20, /*BugFast*/ 1, /*BugForceful*/  0, /*BugBreeder*/  2, /*BugMonster*/ 0};



		level = 01 ;

		// Stores the chapter number under the ChapterAt key so it persists between sessions.
		PlayerPrefs.SetInt("ChapterAt",chapter);
	}
	
	public void Start()
	{
		// Awake has already run at this point, so the bug tables are filled and level is 1 when
		// the first level is set up.
		LevelInitials();

		CHShowLevelOver.ballBonus = ballBonus;

		CHGameOver.diamondEarned = chapterDiamonds;

	 }

	
		 
	/// <summary>
	/// Called once from Start and again by Update for each new level. A level outside 1 to 10
	/// matches no case: the previous level's counts and percentages stay in place while the rest of
	/// the setup still runs.
	/// </summary>
	public void LevelInitials()
	{
		switch(level)
		{
			case 01:
			CHInstantiateBugs.numBugFly 			=	(int) L01Bugs[0] ;	
			CHInstantiateBugs.numBugFast			=	(int) L01Bugs[1] ;
			CHInstantiateBugs.numBugForceful		=	(int) L01Bugs[2] ;
			CHInstantiateBugs.numBugBreeder			=	(int) L01Bugs[3] ;
			CHInstantiateBugs.numBugMonster			=	(int) L01Bugs[4] ;
			// ballQuantity is set before BallsCountDisplay runs below, so the label shows the new
			// count.
			ballLeft.ballQuantity 					=	L01Balls;
			levelPower 								=	L01Power;
			levelTarget								=	L01Target;
			levelPoints 							=	L01Points;
			break;

			case 02:
			CHInstantiateBugs.numBugFly 			=	(int) L02Bugs[0] ;	
			CHInstantiateBugs.numBugFast			=	(int) L02Bugs[1] ;
			CHInstantiateBugs.numBugForceful		=	(int) L02Bugs[2] ;
			CHInstantiateBugs.numBugBreeder			=	(int) L02Bugs[3] ;
			CHInstantiateBugs.numBugMonster			=	(int) L02Bugs[4] ;
			ballLeft.ballQuantity 					=	L02Balls;
			levelPower 								=	L02Power;
			levelTarget								=	L02Target;
			levelPoints 							=	L02Points;
			break;

			case 03:
			CHInstantiateBugs.numBugFly 			=	(int) L03Bugs[0] ;	
			CHInstantiateBugs.numBugFast			=	(int) L03Bugs[1] ;
			CHInstantiateBugs.numBugForceful		=	(int) L03Bugs[2] ;
			CHInstantiateBugs.numBugBreeder			=	(int) L03Bugs[3] ;
			CHInstantiateBugs.numBugMonster			=	(int) L03Bugs[4] ;
			ballLeft.ballQuantity 					=	L03Balls;
			levelPower 								=	L03Power;
			levelTarget								=	L03Target;
			levelPoints 							=	L03Points;
			break;
			
			case 04:
			CHInstantiateBugs.numBugFly 			=	(int) L04Bugs[0] ;	
			CHInstantiateBugs.numBugFast			=	(int) L04Bugs[1] ;
			CHInstantiateBugs.numBugForceful		=	(int) L04Bugs[2] ;
			CHInstantiateBugs.numBugBreeder			=	(int) L04Bugs[3] ;
			CHInstantiateBugs.numBugMonster			=	(int) L04Bugs[4] ;
			ballLeft.ballQuantity 					=	L04Balls;
			levelPower 								=	L04Power;
			levelTarget								=	L04Target;
			levelPoints 							=	L04Points;
			break;

			case 05:
			CHInstantiateBugs.numBugFly 			=	(int) L05Bugs[0] ;	
			CHInstantiateBugs.numBugFast			=	(int) L05Bugs[1] ;
			CHInstantiateBugs.numBugForceful		=	(int) L05Bugs[2] ;
			CHInstantiateBugs.numBugBreeder			=	(int) L05Bugs[3] ;
			CHInstantiateBugs.numBugMonster			=	(int) L05Bugs[4] ;
			ballLeft.ballQuantity 					=	L05Balls;
			levelPower 								=	L05Power;
			levelTarget								=	L05Target;
			levelPoints 							=	L05Points;
			break;
			
			case 06:
			CHInstantiateBugs.numBugFly 			=	(int) L06Bugs[0] ;	
			CHInstantiateBugs.numBugFast			=	(int) L06Bugs[1] ;
			CHInstantiateBugs.numBugForceful		=	(int) L06Bugs[2] ;
			CHInstantiateBugs.numBugBreeder			=	(int) L06Bugs[3] ;
			CHInstantiateBugs.numBugMonster			=	(int) L06Bugs[4] ;
			ballLeft.ballQuantity 					=	L06Balls;
			levelPower 								=	L06Power;
			levelTarget								=	L06Target;
			levelPoints 							=	L06Points;
			break;

			case 07:
			CHInstantiateBugs.numBugFly 			=	(int) L07Bugs[0] ;	
			CHInstantiateBugs.numBugFast			=	(int) L07Bugs[1] ;
			CHInstantiateBugs.numBugForceful		=	(int) L07Bugs[2] ;
			CHInstantiateBugs.numBugBreeder			=	(int) L07Bugs[3] ;
			CHInstantiateBugs.numBugMonster			=	(int) L07Bugs[4] ;
			ballLeft.ballQuantity 					=	L07Balls;
			levelPower 								=	L07Power;
			levelTarget								=	L07Target;
			levelPoints 							=	L07Points;
			break;

			case 08:
			CHInstantiateBugs.numBugFly 			=	(int) L08Bugs[0] ;	
			CHInstantiateBugs.numBugFast			=	(int) L08Bugs[1] ;
			CHInstantiateBugs.numBugForceful		=	(int) L08Bugs[2] ;
			CHInstantiateBugs.numBugBreeder			=	(int) L08Bugs[3] ;
			CHInstantiateBugs.numBugMonster			=	(int) L08Bugs[4] ;
			ballLeft.ballQuantity 					=	L08Balls;
			levelPower 								=	L08Power;
			levelTarget								=	L08Target;
			levelPoints 							=	L08Points;
			break;

			case 09:
			CHInstantiateBugs.numBugFly 			=	(int) L09Bugs[0] ;	
			CHInstantiateBugs.numBugFast			=	(int) L09Bugs[1] ;
			CHInstantiateBugs.numBugForceful		=	(int) L09Bugs[2] ;
			CHInstantiateBugs.numBugBreeder			=	(int) L09Bugs[3] ;
			CHInstantiateBugs.numBugMonster			=	(int) L09Bugs[4] ;
			ballLeft.ballQuantity 					=	L09Balls;
			levelPower 								=	L09Power;
			levelTarget								=	L09Target;
			levelPoints 							=	L09Points;
			break;			

			case 10:
			CHInstantiateBugs.numBugFly 			=	(int) L10Bugs[0] ;	
			CHInstantiateBugs.numBugFast			=	(int) L10Bugs[1] ;
			CHInstantiateBugs.numBugForceful		=	(int) L10Bugs[2] ;
			CHInstantiateBugs.numBugBreeder			=	(int) L10Bugs[3] ;
			CHInstantiateBugs.numBugMonster			=	(int) L10Bugs[4] ;
			ballLeft.ballQuantity 					=	L10Balls;
			levelPower 								=	L10Power;
			levelTarget								=	L10Target;
			levelPoints 							=	L10Points;
			break;
			

		}

		CHGameOver.levelAt					=	level;

		
		// GetComponent looks only on this GameObject. ballLeft, CHInstantiateBugs,
		// CHShowLevelOver, CHTargetsChecks, FillSmiley, FillCalculation and CHRandomPower must
		// therefore sit beside this component, or the calls on them fail.
		ballLeft ballLeftGameObjectScript = (ballLeft)GetComponent(typeof(ballLeft));
		ballLeftGameObjectScript.BallsCountDisplay();
		   
	   
	   
		// Indicator height is the given percentage of the tube. Level 1's target of 68 gives 0.68
		// * 123 = 83.64, and its power of 40 gives 49.2.
		float PercentageYposition = levelTarget * 0.01f * tubeHeight;		 
		Vector3 indicatorPosition = GameObject.Find("IndicatorSmiley").transform.localPosition;
		indicatorPosition.y = PercentageYposition;
		GameObject.Find("IndicatorSmiley").transform.localPosition = indicatorPosition;
		
		PercentageYposition = levelPower * 0.01f * tubeHeight;		 
		indicatorPosition = GameObject.Find("IndicatorPower").transform.localPosition;
		indicatorPosition.y = PercentageYposition;
		GameObject.Find("IndicatorPower").transform.localPosition = indicatorPosition;
	   
	
		// Spawning comes after the bug counts were written above, so InstantiateBugs sees this
		// level's numbers.
		CHInstantiateBugs CHinstantiateBugsGameObjectScript = (CHInstantiateBugs)GetComponent(typeof(CHInstantiateBugs));
		CHinstantiateBugsGameObjectScript.InstantiateBugs();


		percentPowerLabel = (UILabel) GameObject.Find("Label (percentPower)").GetComponent(typeof(UILabel));		
		percentPowerLabel.text = levelPower.ToString() + "%";
		
		percentTargetLabel = (UILabel) GameObject.Find("Label (percentTarget)").GetComponent(typeof(UILabel));		
		percentTargetLabel.text = levelTarget.ToString() + "%";
		
		CHTargetsChecks.percentPower = levelPower;
		CHTargetsChecks.percentTarget = levelTarget;

		chapLvl = (UILabel) GameObject.Find("Label (Chapter Level)").GetComponent(typeof(UILabel));
		// For level 3 this shows "Chapter 16, Level 3".
		chapLvl.text =("Chapter " + chapter + ", Level " + level);
		
		StartCoroutine(((TweenTxtAlpha)chapLvl.GetComponent(typeof(TweenTxtAlpha))).FadeInOutIntro());
	
	   	// Fill is set to zero before the sibling components are reset for the new level.
	   	FillCalculation.fillPercentage = 0 ;



		CHShowLevelOver CHShowLevelOverGameObjectScript = (CHShowLevelOver)GetComponent(typeof(CHShowLevelOver));
		CHShowLevelOverGameObjectScript.ResetForNextLevel();
		CHShowLevelOverGameObjectScript.EndLevelInfo(chapter,level,(int)levelPoints);//For displaying end of level information		
		   
	   
		CHTargetsChecks CHTargetsChecksGameObjectScript = (CHTargetsChecks)GetComponent(typeof(CHTargetsChecks));
		CHTargetsChecksGameObjectScript.ResetForNextLevel();
	   
		FillSmiley FillSmileyGameObjectScript = (FillSmiley)GetComponent(typeof(FillSmiley));
		FillSmileyGameObjectScript.ResetForNextLevel();
	   
		FillCalculation FillCalculationGameObjectScript = (FillCalculation)GetComponent(typeof(FillCalculation));
		FillCalculationGameObjectScript.ResetForNextLevel();

		CHRandomPower CHRandomPowerGameObjectScript = (CHRandomPower)GetComponent(typeof(CHRandomPower));
		CHRandomPowerGameObjectScript.ResetForNextLevel();


	}

	 
    public void Update()
	{
		// On each frame where the level-over sequence has ended, the level rises by one and the
		// whole setup runs again. At level 10 the check fails, so the chapter stays on its last
		// level.
		if ((CHShowLevelOver.sequenceEnded==true)&&(level<10) )
		{		 

			level ++;
			LevelInitials();
	
		}

	
	}

}
