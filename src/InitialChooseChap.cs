/*
 * Fills the chapter screen from PlayerPrefs: coin and diamond totals, a high score for each of
 * sixteen chapters, a ten character cleared-levels strip per chapter built by LevelCleared, and
 * the locked or unlocked state of chapters 2 to 16. Everything runs once in Start and reads only
 * saved values, so the screen shows progress as it was stored when the scene loaded. Unlocking is
 * chained: each chapter's saved status decides whether the next chapter's start button or its
 * locked button and lock message are shown. Objects are looked up by exact name, so scene object
 * names must match these strings.
 */
using UnityEngine;

[System.Serializable]
public class InitialChooseChap : MonoBehaviour
{
	public GameObject ButtStartCH02;
	
	/// <summary>
	/// GameObject.Find returns only active objects, so every named label, button and message must
	/// be active in the scene when Start runs, or the chained call on the result fails with a null
	/// reference.
	/// </summary>
	public virtual void Start()
	{
		int coins;
		int diamonds;
		// PlayerPrefs.GetInt yields 0 for a key never saved, so a fresh install shows 0 coins, 0
		// diamonds, High Score: 0 for every chapter, an all-zero strip, and every chapter from 2
		// on locked.
		coins = PlayerPrefs.GetInt("coins");
		diamonds = PlayerPrefs.GetInt("diamonds");
		((UILabel)GameObject.Find("Label (CS coins)").GetComponent(typeof(UILabel))).text = coins.ToString();
		((UILabel)GameObject.Find("Label (CS diamonds)").GetComponent(typeof(UILabel))).text = diamonds.ToString();
		((UILabel)GameObject.Find("Label (CH01 Highscore)").GetComponent(typeof(UILabel))).text = "High Score: " + PlayerPrefs.GetInt("CH01_Highscore");
		((UILabel)GameObject.Find("Label (CH02 Highscore)").GetComponent(typeof(UILabel))).text = "High Score: " + PlayerPrefs.GetInt("CH02_Highscore");
		((UILabel)GameObject.Find("Label (CH03 Highscore)").GetComponent(typeof(UILabel))).text = "High Score: " + PlayerPrefs.GetInt("CH03_Highscore");
		((UILabel)GameObject.Find("Label (CH04 Highscore)").GetComponent(typeof(UILabel))).text = "High Score: " + PlayerPrefs.GetInt("CH04_Highscore");
		((UILabel)GameObject.Find("Label (CH05 Highscore)").GetComponent(typeof(UILabel))).text = "High Score: " + PlayerPrefs.GetInt("CH05_Highscore");
		((UILabel)GameObject.Find("Label (CH06 Highscore)").GetComponent(typeof(UILabel))).text = "High Score: " + PlayerPrefs.GetInt("CH06_Highscore");
		((UILabel)GameObject.Find("Label (CH07 Highscore)").GetComponent(typeof(UILabel))).text = "High Score: " + PlayerPrefs.GetInt("CH07_Highscore");
		((UILabel)GameObject.Find("Label (CH08 Highscore)").GetComponent(typeof(UILabel))).text = "High Score: " + PlayerPrefs.GetInt("CH08_Highscore");
		((UILabel)GameObject.Find("Label (CH09 Highscore)").GetComponent(typeof(UILabel))).text = "High Score: " + PlayerPrefs.GetInt("CH09_Highscore");
		((UILabel)GameObject.Find("Label (CH10 Highscore)").GetComponent(typeof(UILabel))).text = "High Score: " + PlayerPrefs.GetInt("CH10_Highscore");
		((UILabel)GameObject.Find("Label (CH11 Highscore)").GetComponent(typeof(UILabel))).text = "High Score: " + PlayerPrefs.GetInt("CH11_Highscore");
		((UILabel)GameObject.Find("Label (CH12 Highscore)").GetComponent(typeof(UILabel))).text = "High Score: " + PlayerPrefs.GetInt("CH12_Highscore");
		((UILabel)GameObject.Find("Label (CH13 Highscore)").GetComponent(typeof(UILabel))).text = "High Score: " + PlayerPrefs.GetInt("CH13_Highscore");
		((UILabel)GameObject.Find("Label (CH14 Highscore)").GetComponent(typeof(UILabel))).text = "High Score: " + PlayerPrefs.GetInt("CH14_Highscore");
		((UILabel)GameObject.Find("Label (CH15 Highscore)").GetComponent(typeof(UILabel))).text = "High Score: " + PlayerPrefs.GetInt("CH15_Highscore");
		((UILabel)GameObject.Find("Label (CH16 Highscore)").GetComponent(typeof(UILabel))).text = "High Score: " + PlayerPrefs.GetInt("CH16_Highscore");
		((UILabel)GameObject.Find("Label (CH01 Smiley)").GetComponent(typeof(UILabel))).text = LevelCleared(PlayerPrefs.GetInt("CH01_LevelsCleared"));
		((UILabel)GameObject.Find("Label (CH02 Smiley)").GetComponent(typeof(UILabel))).text = LevelCleared(PlayerPrefs.GetInt("CH02_LevelsCleared"));
		((UILabel)GameObject.Find("Label (CH03 Smiley)").GetComponent(typeof(UILabel))).text = LevelCleared(PlayerPrefs.GetInt("CH03_LevelsCleared"));
		((UILabel)GameObject.Find("Label (CH04 Smiley)").GetComponent(typeof(UILabel))).text = LevelCleared(PlayerPrefs.GetInt("CH04_LevelsCleared"));
		((UILabel)GameObject.Find("Label (CH05 Smiley)").GetComponent(typeof(UILabel))).text = LevelCleared(PlayerPrefs.GetInt("CH05_LevelsCleared"));
		((UILabel)GameObject.Find("Label (CH06 Smiley)").GetComponent(typeof(UILabel))).text = LevelCleared(PlayerPrefs.GetInt("CH06_LevelsCleared"));
		((UILabel)GameObject.Find("Label (CH07 Smiley)").GetComponent(typeof(UILabel))).text = LevelCleared(PlayerPrefs.GetInt("CH07_LevelsCleared"));
		((UILabel)GameObject.Find("Label (CH08 Smiley)").GetComponent(typeof(UILabel))).text = LevelCleared(PlayerPrefs.GetInt("CH08_LevelsCleared"));
		((UILabel)GameObject.Find("Label (CH09 Smiley)").GetComponent(typeof(UILabel))).text = LevelCleared(PlayerPrefs.GetInt("CH09_LevelsCleared"));
		((UILabel)GameObject.Find("Label (CH10 Smiley)").GetComponent(typeof(UILabel))).text = LevelCleared(PlayerPrefs.GetInt("CH10_LevelsCleared"));
		((UILabel)GameObject.Find("Label (CH11 Smiley)").GetComponent(typeof(UILabel))).text = LevelCleared(PlayerPrefs.GetInt("CH11_LevelsCleared"));
		((UILabel)GameObject.Find("Label (CH12 Smiley)").GetComponent(typeof(UILabel))).text = LevelCleared(PlayerPrefs.GetInt("CH12_LevelsCleared"));
		((UILabel)GameObject.Find("Label (CH13 Smiley)").GetComponent(typeof(UILabel))).text = LevelCleared(PlayerPrefs.GetInt("CH13_LevelsCleared"));
		((UILabel)GameObject.Find("Label (CH14 Smiley)").GetComponent(typeof(UILabel))).text = LevelCleared(PlayerPrefs.GetInt("CH14_LevelsCleared"));
		((UILabel)GameObject.Find("Label (CH15 Smiley)").GetComponent(typeof(UILabel))).text = LevelCleared(PlayerPrefs.GetInt("CH15_LevelsCleared"));
		((UILabel)GameObject.Find("Label (CH16 Smiley)").GetComponent(typeof(UILabel))).text = LevelCleared(PlayerPrefs.GetInt("CH16_LevelsCleared"));
		// Chapter 1 has no block here; from this point each block reads the status of chapter n
		// and gates chapter n+1. Only the exact value 1 unlocks, while 0, a missing key or another
		// number such as 2 leaves the next chapter locked.
		if (PlayerPrefs.GetInt("CH01_Status") == 1)
		{
			// Unlocked: show the start button and hide the locked button and its message, so the
			// start and locked buttons always end up in opposite states.
			GameObject.Find("Button (Start CH02)").SetActive(true);
			GameObject.Find("ButtonLocked (CH02)").SetActive(false);
			GameObject.Find("Label (CH02 lock msg)").SetActive(false);
		}
		else
		{
			// Locked: the reverse of the branch above; since this runs only in Start, the start
			// button stays hidden until the saved status changes and the scene is loaded again.
			GameObject.Find("Button (Start CH02)").SetActive(false);
			GameObject.Find("ButtonLocked (CH02)").SetActive(true);
			GameObject.Find("Label (CH02 lock msg)").SetActive(true);
		}
		
		// CH02_Status gates chapter 3 with the same three kinds of object and the same rule as the
		// block above.
		if (PlayerPrefs.GetInt("CH02_Status") == 1)
		{
			GameObject.Find("Button (Start CH03)").SetActive(true);
			GameObject.Find("ButtonLocked (CH03)").SetActive(false);
			GameObject.Find("Label (CH03 lock msg)").SetActive(false);
		}
		else
		{
			GameObject.Find("Button (Start CH03)").SetActive(false);
			GameObject.Find("ButtonLocked (CH03)").SetActive(true);
			GameObject.Find("Label (CH03 lock msg)").SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("CH03_Status") == 1)
		{
			GameObject.Find("Button (Start CH04)").SetActive(true);
			GameObject.Find("ButtonLocked (CH04)").SetActive(false);
			GameObject.Find("Label (CH04 lock msg)").SetActive(false);
		}
		else
		{
			GameObject.Find("Button (Start CH04)").SetActive(false);
			GameObject.Find("ButtonLocked (CH04)").SetActive(true);
			GameObject.Find("Label (CH04 lock msg)").SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("CH04_Status") == 1)
		{
			GameObject.Find("Button (Start CH05)").SetActive(true);
			GameObject.Find("ButtonLocked (CH05)").SetActive(false);
			GameObject.Find("Label (CH05 lock msg)").SetActive(false);
		}
		else
		{
			GameObject.Find("Button (Start CH05)").SetActive(false);
			GameObject.Find("ButtonLocked (CH05)").SetActive(true);
			GameObject.Find("Label (CH05 lock msg)").SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("CH05_Status") == 1)
		{
			GameObject.Find("Button (Start CH06)").SetActive(true);
			GameObject.Find("ButtonLocked (CH06)").SetActive(false);
			GameObject.Find("Label (CH06 lock msg)").SetActive(false);
		}
		else
		{
			GameObject.Find("Button (Start CH06)").SetActive(false);
			GameObject.Find("ButtonLocked (CH06)").SetActive(true);
			GameObject.Find("Label (CH06 lock msg)").SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("CH06_Status") == 1)
		{
			GameObject.Find("Button (Start CH07)").SetActive(true);
			GameObject.Find("ButtonLocked (CH07)").SetActive(false);
			GameObject.Find("Label (CH07 lock msg)").SetActive(false);
		}
		else
		{
			GameObject.Find("Button (Start CH07)").SetActive(false);
			GameObject.Find("ButtonLocked (CH07)").SetActive(true);
			GameObject.Find("Label (CH07 lock msg)").SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("CH07_Status") == 1)
		{
			GameObject.Find("Button (Start CH08)").SetActive(true);
			GameObject.Find("ButtonLocked (CH08)").SetActive(false);
			GameObject.Find("Label (CH08 lock msg)").SetActive(false);
		}
		else
		{
			GameObject.Find("Button (Start CH08)").SetActive(false);
			GameObject.Find("ButtonLocked (CH08)").SetActive(true);
			GameObject.Find("Label (CH08 lock msg)").SetActive(true);
		}
		
		// Each block checks only its own predecessor, so if CH08_Status is 1 while CH07_Status is
		// 0, chapter 9 is shown unlocked and chapter 8 stays locked.
		if (PlayerPrefs.GetInt("CH08_Status") == 1)
		{
			GameObject.Find("Button (Start CH09)").SetActive(true);
			GameObject.Find("ButtonLocked (CH09)").SetActive(false);
			GameObject.Find("Label (CH09 lock msg)").SetActive(false);
		}
		else
		{
			GameObject.Find("Button (Start CH09)").SetActive(false);
			GameObject.Find("ButtonLocked (CH09)").SetActive(true);
			GameObject.Find("Label (CH09 lock msg)").SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("CH09_Status") == 1)
		{
			GameObject.Find("Button (Start CH10)").SetActive(true);
			GameObject.Find("ButtonLocked (CH10)").SetActive(false);
			GameObject.Find("Label (CH10 lock msg)").SetActive(false);
		}
		else
		{
			GameObject.Find("Button (Start CH10)").SetActive(false);
			GameObject.Find("ButtonLocked (CH10)").SetActive(true);
			GameObject.Find("Label (CH10 lock msg)").SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("CH10_Status") == 1)
		{
			GameObject.Find("Button (Start CH11)").SetActive(true);
			GameObject.Find("ButtonLocked (CH11)").SetActive(false);
			GameObject.Find("Label (CH11 lock msg)").SetActive(false);
		}
		else
		{
			GameObject.Find("Button (Start CH11)").SetActive(false);
			GameObject.Find("ButtonLocked (CH11)").SetActive(true);
			GameObject.Find("Label (CH11 lock msg)").SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("CH11_Status") == 1)
		{
			GameObject.Find("Button (Start CH12)").SetActive(true);
			GameObject.Find("ButtonLocked (CH12)").SetActive(false);
			GameObject.Find("Label (CH12 lock msg)").SetActive(false);
		}
		else
		{
			GameObject.Find("Button (Start CH12)").SetActive(false);
			GameObject.Find("ButtonLocked (CH12)").SetActive(true);
			GameObject.Find("Label (CH12 lock msg)").SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("CH12_Status") == 1)
		{
			GameObject.Find("Button (Start CH13)").SetActive(true);
			GameObject.Find("ButtonLocked (CH13)").SetActive(false);
			GameObject.Find("Label (CH13 lock msg)").SetActive(false);
		}
		else
		{
			GameObject.Find("Button (Start CH13)").SetActive(false);
			GameObject.Find("ButtonLocked (CH13)").SetActive(true);
			GameObject.Find("Label (CH13 lock msg)").SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("CH13_Status") == 1)
		{
			GameObject.Find("Button (Start CH14)").SetActive(true);
			GameObject.Find("ButtonLocked (CH14)").SetActive(false);
			GameObject.Find("Label (CH14 lock msg)").SetActive(false);
		}
		else
		{
			GameObject.Find("Button (Start CH14)").SetActive(false);
			GameObject.Find("ButtonLocked (CH14)").SetActive(true);
			GameObject.Find("Label (CH14 lock msg)").SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("CH14_Status") == 1)
		{
			GameObject.Find("Button (Start CH15)").SetActive(true);
			GameObject.Find("ButtonLocked (CH15)").SetActive(false);
			GameObject.Find("Label (CH15 lock msg)").SetActive(false);
		}
		else
		{
			GameObject.Find("Button (Start CH15)").SetActive(false);
			GameObject.Find("ButtonLocked (CH15)").SetActive(true);
			GameObject.Find("Label (CH15 lock msg)").SetActive(true);
		}
		
		// The chain ends with chapter 16; its own status is not read in this method.
		if (PlayerPrefs.GetInt("CH15_Status") == 1)
		{
			GameObject.Find("Button (Start CH16)").SetActive(true);
			GameObject.Find("ButtonLocked (CH16)").SetActive(false);
			GameObject.Find("Label (CH16 lock msg)").SetActive(false);
		}
		else
		{
			GameObject.Find("Button (Start CH16)").SetActive(false);
			GameObject.Find("ButtonLocked (CH16)").SetActive(true);
			GameObject.Find("Label (CH16 lock msg)").SetActive(true);
		}
	}
	
	/// <summary>
	/// Builds a ten character strip whose first n characters are 1 and the rest 0, for n from 0 to
	/// 10; for example 3 gives 1110000000, which Start places straight into a label's text.
	/// </summary>
	public virtual string LevelCleared(int lvlCleared)
	{
		// Stays null for any count below 0 or above 10, since no branch matches, and that null is
		// what the caller assigns to the label.
		string levelCleared = null;
		{
			int cleared = (lvlCleared);
			if (cleared == 0)
			{
				levelCleared = "0000000000";
			}
			else if (cleared == 1)
			{
				levelCleared = "1000000000";
			}
			else if (cleared == 2)
			{
				levelCleared = "1100000000";
			}
			else if (cleared == 3)
			{
				levelCleared = "1110000000";
			}
			else if (cleared == 4)
			{
				levelCleared = "1111000000";
			}
			else if (cleared == 5)
			{
				levelCleared = "1111100000";
			}
			else if (cleared == 6)
			{
				levelCleared = "1111110000";
			}
			else if (cleared == 7)
			{
				levelCleared = "1111111000";
			}
			else if (cleared == 8)
			{
				levelCleared = "1111111100";
			}
			else if (cleared == 9)
			{
				levelCleared = "1111111110";
			}
			else if (cleared == 10)
			{
				levelCleared = "1111111111";
			}
		}
		return levelCleared;
	}
}
