/*
 * Runs the between-level results sequence in two timed phases from Update. Once
 * CHTargetsChecks.reachedTarget is set, it counts waitTime seconds, then shows the gLevelOver
 * panel, fills the score labels, adds the level total to chapterScore, starts the bottom wall
 * coroutine and sets waitEnded. The second phase fills a radial sprite over showTime seconds. It
 * then hides the panel, sets sequenceEnded, and either hands level 10 to
 * CHGameOver.ClearedLastLevel or plays the start-level sound and may resume music. EndLevelInfo
 * must run before the first phase ends so the labels use the right level and points, and
 * ResetForNextLevel clears the timers and flags so the sequence can run again.
 */
using UnityEngine;
using System.Collections;

public class CHShowLevelOver : MonoBehaviour {

	public Transform gLevelOver;
    /// <summary>
    /// Seconds between reaching the target and showing the results panel.
    /// </summary>
    private float waitTime = 2.5F;
    /// <summary>
    /// Seconds the panel stays up; the radial fill rate and the wall's lowered pause both use it.
    /// </summary>
    private float showTime = 6;
    private float  nowTime;
    private float nowTime2;
    /// <summary>
    /// Marks the first phase as done, and also lets the second phase start; only ResetForNextLevel
    /// sets it back to false.
    /// </summary>
    public static bool waitEnded;
    /// <summary>
    /// Marks the second phase as done so its closing branch runs once per level.
    /// </summary>
    public static bool sequenceEnded;
    UISprite fillRadialSprite;
    /// <summary>
    /// Accumulated radial fill; it is zeroed only in ResetForNextLevel.
    /// </summary>
    public static float fill;
    GameObject ScriptsHolder;
    int chapterNum;
    int levelNum;
    int ballsLeft;
    
    /// <summary>
    /// Set by EndLevelInfo and shown as the level's base score.
    /// </summary>
    public static int levelPoints;
    /// <summary>
    /// Zeroed in Start but not in ResetForNextLevel, so it sums the totals of every level cleared
    /// since the scene started.
    /// </summary>
    public static int chapterScore;
    /// <summary>
    /// Points per remaining ball; it is never assigned in this class.
    /// </summary>
    public static int ballBonus;

    GameObject gameOverBGRay;
    
    //------------------------------------------------------------------------//
    //------------------------------------------------------------------------//
    public void Start ()
    {
        
        ScriptsHolder = GameObject.Find("ScriptsHolder");

        //
        chapterScore = 0;   
        //
        GameObject.Find("Label (diamondYouHave)").GetComponent<UILabel>().text = PlayerPrefs.GetInt ("diamonds").ToString (); 
    }
    //------------------------------------------------------------------------//
    //------------------------------------------------------------------------//
    public void Update ()
    {
        //
        if (CHTargetsChecks.reachedTarget && waitEnded == false)
        {
            
            // Counts only while the target is reached and the first phase is not done.
            nowTime +=Time.deltaTime;
            
            if (nowTime > waitTime)
            {

                gLevelOver.gameObject.SetActive(true);

                //score stuff                        
                ballsLeft = (int)ballLeft.ballQuantity; 
                //
                GameObject.Find("Label (LevelNumCleared)").GetComponent<UILabel>().text = "Level " + levelNum.ToString() + " Cleared.";
                
                // Ball bonus is balls left times ballBonus, for example 3 balls at 50 each gives
                // 150.
                GameObject.Find("Label (scoreBallBonus)").GetComponent<UILabel>().text = (ballsLeft*ballBonus).ToString (); 
                
                GameObject.Find("Label (scoreLvl)").GetComponent<UILabel>().text = levelPoints.ToString (); 
                
                // Level total is base points plus ball bonus, for example 400 + 150 = 550; the
                // same sum is added to chapterScore below.
                GameObject.Find("Label (scoreChapCal)").GetComponent<UILabel>().text = (levelPoints + (ballsLeft*ballBonus)).ToString (); 

                //
                if (levelNum == 10)
                {
                    // Level 10 is treated as the last level, matching the branch that calls
                    // ClearedLastLevel later.
                    GameObject.Find("Label (LGetReadyForNextLvl)").GetComponent<UILabel>().text = "Standby for ur reward.";
                }
                else
                {
                    GameObject.Find("Label (LGetReadyForNextLvl)").GetComponent<UILabel>().text = "Standby for next level.";
                }
                //
                chapterScore = chapterScore + levelPoints + (ballsLeft*ballBonus); 
                
                // The wall coroutine runs alongside Update; its showTime wait roughly matches how
                // long the panel stays up.
                StartCoroutine(WallBottomMove());
                
                ((SoundFXScript)GameObject.Find("SoundAndVibration").GetComponent(typeof(SoundFXScript))).LevelInterval();

                // The second block below starts in this same frame, because it checks waitEnded
                // after this block.
                waitEnded = true;
            }  
        }
        //-
        if (waitEnded == true && sequenceEnded == false)    
        {
            nowTime2 +=Time.deltaTime;
            //radial sprite
            fillRadialSprite = (UISprite)GameObject.Find("Foreground (Radial360)").GetComponent(typeof(UISprite));    
            // The rate is 1.05 / showTime per second, so the fill passes 1 a little before the
            // panel closes; with showTime 6 it gains 0.175 per second and reaches 1 after about
            // 5.7 s.
            fill += (Time.deltaTime * (1.05f/showTime));
            fillRadialSprite.fillAmount = fill;
            //

            if (nowTime2 > showTime)    
            {
                
                // Hidden once nowTime2 passes showTime, about 8.5 s after the target was reached
                // with the default times.
                gLevelOver.gameObject.SetActive(false);

                sequenceEnded = true;

                //Last level cleared
                if (levelNum == 10)
                {
                    // ClearedLastLevel runs as a coroutine from the CHGameOver component on this
                    // GameObject.
                    StartCoroutine(((CHGameOver)GetComponent(typeof(CHGameOver))).ClearedLastLevel());    
                }
                else
                {
        
                    ((SoundFXScript)GameObject.Find("SoundAndVibration").GetComponent(typeof(SoundFXScript))).StartLevel();

                    //
                    if (PlayerPrefs.GetInt ("BackgroundMusic") == 1)
                    {
                        // Music resumes only when the BackgroundMusic preference is 1.
                        StartCoroutine(ResumeBGMusicLater());  
                    }
                    
                }
            }
        }
        
        
    }
    //
    public IEnumerator WallBottomMove() 
    {
        //
        Vector3 tempPos2 = GameObject.Find("WallBottom").transform.localPosition;
        // The wall first moves to y -10.2, then after 0.35 s drops to -50, then after showTime
        // returns to -10.5; WaitForSeconds follows Time.timeScale, which CHTargetsChecks sets to 1
        // when the target is reached.
        tempPos2.y = -10.2F;
        GameObject.Find("WallBottom").transform.localPosition = tempPos2;
        yield return new WaitForSeconds(0.35F);
        //
        Vector3 tempPos1 = GameObject.Find("WallBottom").transform.localPosition;
        tempPos1.y = -50;
        GameObject.Find("WallBottom").transform.localPosition = tempPos1;
        yield return new WaitForSeconds(showTime);
        //
        Vector3 tempPos3 = GameObject.Find("WallBottom").transform.localPosition;
        tempPos3.y = -10.5F;
        GameObject.Find("WallBottom").transform.localPosition = tempPos3;
        //
        
    }
    //
    public IEnumerator ResumeBGMusicLater() 
    {
        // After 1.2 s the music starts at volume 0.3 and rises in 0.1 s steps to 1.0, ending about
        // 0.6 s later.
        yield return new WaitForSeconds(1.2F);
        //
        GameObject.Find("BackgroundMusic").audio.Play();
        GameObject.Find("BackgroundMusic").audio.volume = 0.3F;        
        yield return new WaitForSeconds(0.1F);
        GameObject.Find("BackgroundMusic").audio.volume = 0.5F; 
        yield return new WaitForSeconds(0.1F);
        GameObject.Find("BackgroundMusic").audio.volume = 0.6F; 
        yield return new WaitForSeconds(0.1F);
        GameObject.Find("BackgroundMusic").audio.volume = 0.7F; 
        yield return new WaitForSeconds(0.1F);
        GameObject.Find("BackgroundMusic").audio.volume = 0.8F; 
        yield return new WaitForSeconds(0.1F);
        GameObject.Find("BackgroundMusic").audio.volume = 0.9F; 
        yield return new WaitForSeconds(0.1F);
        GameObject.Find("BackgroundMusic").audio.volume = 1.0F; 
    }
    //
    
    
    //------------------------------------------------------------------------//
    //------------------------------------------------------------------------//
    public void EndLevelInfo(int chapter, int level, int levelScore)
    {
        chapterNum = chapter;
        // The level number decides both the "Cleared" label text and whether the last-level branch
        // runs.
        levelNum = level;
        levelPoints = levelScore;       //Send scores to the CHShowLevelOver
    }

    //------------------------------------------------------------------------//
    //------------------------------------------------------------------------//
    public void ResetForNextLevel ()
    {
        // Zeroing both timers and flags lets Update run the whole sequence again once
        // reachedTarget is next set.
        nowTime = 0;
        nowTime2 = 0;
        waitEnded = false;  
        sequenceEnded = false;
        // Zeroing fill makes the radial sprite start empty on the next level.
        fill = 0;
        }
    //------------------------------------------------------------------------//
    //------------------------------------------------------------------------//
}
