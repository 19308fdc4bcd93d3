/*
 * Runs the chapter-end screen. After a half-second delay, Start picks the PlayerPrefs keys for the
 * current chapter. Update then watches the shared ball count and launches NoMoreBall once when the
 * balls run out before the target is reached. ClearedLastLevel handles a chapter win. Both endings
 * fill the NGUI labels, store a new high score and progress, and add gold equal to the chapter
 * score to the saved coins. The losing path also hides the power checkboxes, resets powers, time
 * scale and music.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class CHGameOver : MonoBehaviour 
{
	int chapScore;
	int chapAt;
	string prefsChapHS;
	string prefsChapLC;
	string prefsChapCC;
	int goldEarned;
	public static int diamondEarned;
	public static bool runOutOfBalls;
	public GameObject gameOverNGUI;
	public GameObject newHighScoreLogo;
	GameObject gameOverBGRay;
	public static int levelAt;

	public virtual void Awake () 
	{
		// The glow is found and hidden on wake so that only the winning path shows it.
		gameOverBGRay = GameObject.Find("GameOverGlow");
		gameOverBGRay.SetActive(false);
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(0.5f);
		FindOutChap ();
	}

	public virtual void Update () 
	{
		// The static runOutOfBalls flag stops later frames from starting the coroutine again.
		if(ballLeft.ballQuantity <= 0 && !runOutOfBalls && !CHTargetsChecks.reachedTarget)
		{
			StartCoroutine(NoMoreBall());
			runOutOfBalls = true;
		}
	}

	public virtual IEnumerator NoMoreBall()
	{
		yield return new WaitForSeconds(0.5f);
		// The target may have been reached during the half-second wait, so the check is repeated
		// before the loss screen is shown.
		if(!CHTargetsChecks.reachedTarget)
		{
			gameOverNGUI.SetActive(true);
			((UILabel)GameObject.Find("Label (congrates)").GetComponent(typeof(UILabel))).text = "You ran out of balls.";
			
			chapScore = CHShowLevelOver.chapterScore;
			
			((UILabel)GameObject.Find("Label (chapterScore)").GetComponent(typeof(UILabel))).text = chapScore.ToString();
			
			if(PlayerPrefs.GetInt(prefsChapHS) < chapScore)
			{
				newHighScoreLogo.SetActive(true);
				PlayerPrefs.SetInt(prefsChapHS, CHShowLevelOver.chapterScore);
			}
			
			// Only the levels before the current one count as cleared, and the stored value never
			// drops; for example, at levelAt 4 a stored 2 becomes 3.
			if(PlayerPrefs.GetInt(prefsChapLC) < levelAt - 1)
				PlayerPrefs.SetInt(prefsChapLC, levelAt - 1);
			
			goldEarned = chapScore;
			diamondEarned = 0;
			
			((UILabel)GameObject.Find("Label (awarded)").GetComponent(typeof(UILabel))).text = goldEarned + "\n" + diamondEarned;
			
			PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + goldEarned);
			
			// A y of -800 moves each power checkbox out of view, and the two used-power sprites
			// are placed at -210 and -115.
			Vector3 slowTimePos = GameObject.Find("Checkbox (SlowTime)").transform.localPosition;
			slowTimePos.y = -800;
			GameObject.Find("Checkbox (SlowTime)").transform.localPosition = slowTimePos;
			Vector3 stickyTrapPos = GameObject.Find("Checkbox (StickyTrap)").transform.localPosition;
			stickyTrapPos.y = -800;
			GameObject.Find("Checkbox (StickyTrap)").transform.localPosition = stickyTrapPos;
			Vector3 timeBombPos = GameObject.Find("Checkbox (TimeBomb)").transform.localPosition;
			timeBombPos.y = -800;
			GameObject.Find("Checkbox (TimeBomb)").transform.localPosition = timeBombPos;
			Vector3 turretRayPos = GameObject.Find("Checkbox (TurretRay)").transform.localPosition;
			turretRayPos.y = -800;
			GameObject.Find("Checkbox (TurretRay)").transform.localPosition = turretRayPos;
			Vector3 usedPower2Pos = GameObject.Find("Sprite (butUsedPower2)").transform.localPosition;
			usedPower2Pos.y = -210;
			GameObject.Find("Sprite (butUsedPower2)").transform.localPosition = usedPower2Pos;
			
			Vector3 addBallsPos = GameObject.Find("Checkbox (AddBalls)").transform.localPosition;
			addBallsPos.y = -800;
			GameObject.Find("Checkbox (AddBalls)").transform.localPosition = addBallsPos;
			Vector3 usedPower1Pos = GameObject.Find("Sprite (butUsedPower1)").transform.localPosition;
			usedPower1Pos.y = -115;
			GameObject.Find("Sprite (butUsedPower1)").transform.localPosition = usedPower1Pos;
			
			((CHRandomPower)GetComponent(typeof(CHRandomPower))).ResetForNextLevel();
			
			((SoundFXScript)GameObject.Find("SoundAndVibration").GetComponent(typeof(SoundFXScript))).GameOverLose();
			
			// Time scale goes back to normal in case a power had slowed it.
			Time.timeScale = 1;
			
			GameObject.Find("BackgroundMusic").audio.Stop();

		}
	}

	public virtual IEnumerator ClearedLastLevel()
	{
		yield return new WaitForSeconds(0.5f);
		gameOverNGUI.SetActive(true);
		gameOverBGRay.SetActive(true);
		((UILabel)GameObject.Find("Label (congrates)").GetComponent(typeof(UILabel))).text = "Chapter Beaten! Congratulation.";

		chapScore = CHShowLevelOver.chapterScore;
		
		((UILabel)GameObject.Find("Label (chapterScore)").GetComponent(typeof(UILabel))).text = chapScore.ToString();
		
		if(PlayerPrefs.GetInt(prefsChapHS) < chapScore)
		{
			newHighScoreLogo.SetActive(true);
			PlayerPrefs.SetInt(prefsChapHS, CHShowLevelOver.chapterScore);
		}
		
		// Beating a chapter marks all 10 levels cleared and sets the status key to 1.
		PlayerPrefs.SetInt(prefsChapLC, 10);
		PlayerPrefs.SetInt(prefsChapCC, 1);
		
		goldEarned = chapScore;
		
		((UILabel)GameObject.Find("Label (awarded)").GetComponent(typeof(UILabel))).text = goldEarned + "\n" + diamondEarned;
		
		PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + goldEarned);
		// Unlike the losing path, diamondEarned is not reset here, so the diamonds added are
		// whatever other code left in the static field.
		PlayerPrefs.SetInt("diamonds", PlayerPrefs.GetInt("diamonds") + diamondEarned);
		
		((SoundFXScript)GameObject.Find("SoundAndVibration").GetComponent(typeof(SoundFXScript))).GameOverWin();

	}

	/// <summary>
	/// Maps the saved ChapterAt value 1 through 16 to its three key names; any other value leaves
	/// the keys as they were.
	/// </summary>
	public virtual void FindOutChap()
	{
		chapAt = PlayerPrefs.GetInt("ChapterAt");
		
		switch(chapAt)
		{
			
		case 1:
			prefsChapHS="CH01_Highscore";
			prefsChapLC="CH01_LevelsCleared";
			prefsChapCC="CH01_Status";
			break;
		case 2:
			prefsChapHS="CH02_Highscore";
			prefsChapLC="CH02_LevelsCleared";
			prefsChapCC="CH02_Status";
			break;
		case 3:
			prefsChapHS="CH03_Highscore";
			prefsChapLC="CH03_LevelsCleared";
			prefsChapCC="CH03_Status";
			break;
		case 4:
			prefsChapHS="CH04_Highscore";
			prefsChapLC="CH04_LevelsCleared";
			prefsChapCC="CH04_Status";
			break;
		case 5:
			prefsChapHS="CH05_Highscore";
			prefsChapLC="CH05_LevelsCleared";
			prefsChapCC="CH05_Status";
			break;
		case 6:
			prefsChapHS="CH06_Highscore";
			prefsChapLC="CH06_LevelsCleared";
			prefsChapCC="CH06_Status";
			break;
		case 7:
			prefsChapHS="CH07_Highscore";
			prefsChapLC="CH07_LevelsCleared";
			prefsChapCC="CH07_Status";
			break;
		case 8:
			prefsChapHS="CH08_Highscore";
			prefsChapLC="CH08_LevelsCleared";
			prefsChapCC="CH08_Status";
			break;
		case 9:
			prefsChapHS="CH09_Highscore";
			prefsChapLC="CH09_LevelsCleared";
			prefsChapCC="CH09_Status";
			break;
		case 10:
			prefsChapHS="CH10_Highscore";
			prefsChapLC="CH10_LevelsCleared";
			prefsChapCC="CH10_Status";
			break;
		case 11:
			prefsChapHS="CH11_Highscore";
			prefsChapLC="CH11_LevelsCleared";
			prefsChapCC="CH11_Status";
			break;
		case 12:
			prefsChapHS="CH12_Highscore";
			prefsChapLC="CH12_LevelsCleared";
			prefsChapCC="CH12_Status";
			break;
		case 13:
			prefsChapHS="CH13_Highscore";
			prefsChapLC="CH13_LevelsCleared";
			prefsChapCC="CH13_Status";
			break;
		case 14:
			prefsChapHS="CH14_Highscore";
			prefsChapLC="CH14_LevelsCleared";
			prefsChapCC="CH14_Status";
			break;
		case 15:
			prefsChapHS="CH15_Highscore";
			prefsChapLC="CH15_LevelsCleared";
			prefsChapCC="CH15_Status";
			break;
		case 16:
			prefsChapHS="CH16_Highscore";
			prefsChapLC="CH16_LevelsCleared";
			prefsChapCC="CH16_Status";
			break;
		}
	}
}
