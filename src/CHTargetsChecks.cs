/*
 * Compares the current progress percentage with two thresholds, percentPower and percentTarget.
 * When CheckPercent is called and the lower threshold is crossed, it acts once per level: it flags
 * CHRandomPower and hides the grey power button. Passing the target sets reachedTarget, which
 * CHShowLevelOver waits on, and it also removes power effects, moves the power controls off screen
 * and swaps in the used-power sprites. It then resets CHRandomPower, pauses music and puts time
 * back to normal. ResetForNextLevel zeroes the progress, clears both flags and puts the controls
 * back.
 */
using UnityEngine;

public class CHTargetsChecks : MonoBehaviour {

    public static float percentTarget;
    public static float percentPower;
    /// <summary>
    /// Current progress, compared against both thresholds; ResetForNextLevel sets it to 0.
    /// </summary>
    public static float percentNow;
    /// <summary>
    /// Per-instance guard so the power branch fires once until ResetForNextLevel.
    /// </summary>
    bool reachedPower;
    public static bool reachedTarget;
    //------------------------------------------------------------------------//
    //------------------------------------------------------------------------//
    //
    //
    public void CheckPercent()
    {        

        // Progress must be strictly between the two thresholds; with power 50 and target 80, a
        // value of 60 fires this branch, but 85 skips it and only the target branch runs.
        if (percentNow > percentPower && reachedPower == false && percentNow < percentTarget)
        {
            reachedPower = true; 
            //flags CHRandomPower to change the ball's powers
            CHRandomPower.go = true;             

            
            // y -800 moves a control below the visible area; the same value hides controls
            // throughout this class.
            Vector3 tempPos = GameObject.Find("Button (1GreyPower)").transform.localPosition;
            tempPos.y = -800;
            GameObject.Find("Button (1GreyPower)").transform.localPosition = tempPos;
            
            //
            ((SoundFXScript)GameObject.Find("SoundAndVibration").GetComponent(typeof(SoundFXScript))).PowerIsActivated(); 
                
        }

        
        // This branch has no guard flag, so it repeats on every call while percentNow stays above
        // percentTarget, until ResetForNextLevel zeroes it.
        if (percentNow > percentTarget)
        {
            // CHShowLevelOver starts its results countdown when it sees this flag.
            reachedTarget = true;
            //Stop the white outlines
            CHBGYellowFlash.changeTime = 0;
            //Destroy effects
            Object.Destroy(GameObject.Find("PowerTimeBomb"));
            Object.Destroy(GameObject.Find("PowerTurretRay"));
            Object.Destroy(GameObject.Find("PowerStickyTrap"));

            //remove check and makes grey used
            Vector3 tempPos1 = GameObject.Find("Checkbox (SlowTime)").transform.localPosition;
            // Only y changes, so the x set by CHUnpause is kept.
            tempPos1.y = -800;
            GameObject.Find("Checkbox (SlowTime)").transform.localPosition = tempPos1;
            //
            Vector3 tempPos2 = GameObject.Find("Checkbox (StickyTrap)").transform.localPosition;
            tempPos2.y = -800;
            GameObject.Find("Checkbox (StickyTrap)").transform.localPosition = tempPos2;
            //
            Vector3 tempPos3 = GameObject.Find("Checkbox (TimeBomb)").transform.localPosition;
            tempPos3.y = -800;
            GameObject.Find("Checkbox (TimeBomb)").transform.localPosition = tempPos3;
            //
            Vector3 tempPos4 = GameObject.Find("Checkbox (TurretRay)").transform.localPosition;
            tempPos4.y = -800;
            GameObject.Find("Checkbox (TurretRay)").transform.localPosition = tempPos4;
            //
            Vector3 tempPos5 = GameObject.Find("Button (1GreyPower)").transform.localPosition;
            tempPos5.y = -800;
            GameObject.Find("Button (1GreyPower)").transform.localPosition = tempPos5;
            //.....New controls///.................................................................
            Vector3 tempPos6 = GameObject.Find("Sprite (butUsedPower2)").transform.localPosition;
            // The used-power sprites take y -210 and -115, the same heights ResetForNextLevel
            // gives Button (1GreyPower) and Checkbox (AddBalls), so they take those controls'
            // places.
            tempPos6.y = -210;
            GameObject.Find("Sprite (butUsedPower2)").transform.localPosition = tempPos6;
            //
            Vector3 tempPos7 = GameObject.Find("Checkbox (AddBalls)").transform.localPosition;
            tempPos7.y = -800;
            GameObject.Find("Checkbox (AddBalls)").transform.localPosition = tempPos7;
            //
            Vector3 tempPos0 = GameObject.Find("Sprite (butUsedPower1)").transform.localPosition;
            tempPos0.y = -115;
            GameObject.Find("Sprite (butUsedPower1)").transform.localPosition = tempPos0;   
            //....................................................................................
            
            //Reset for next level
            ((CHRandomPower)GetComponent(typeof(CHRandomPower))).ResetForNextLevel();

            //
            ((SoundFXScript)GameObject.Find("SoundAndVibration").GetComponent(typeof(SoundFXScript))).YellowFlash(); 
                
            //
            GameObject.Find("BackgroundMusic").audio.Pause();
            //
            Time.timeScale = 1;
            //For the BGBallWarning red flash stop
            CHBGBallWarning.changeTime = 2;
            
            //Reset this to zero so the flash gets called again if reaching targets
            GameObject.Find("BallsWarning").renderer.material.color = new Color (152F/255F,53F/255F, 1, 0);
        }
        

    
    
    }
    //
    public void ResetForNextLevel()
    {
        percentNow = 0;
        reachedPower = false;   
        // Clearing reachedTarget stops CHShowLevelOver from starting another results sequence.
        reachedTarget = false;
        
        
        //Reset the NEW controls back to the first ones (before they were all unavailable because targets were reached)
        Vector3 rowTwo0 = GameObject.Find("Sprite (butUsedPower1)").transform.localPosition;
        // This reverses the swap done at the target: the used-power sprites go off screen and the
        // grey power button and AddBalls checkbox come back to -210 and -115.
        rowTwo0.y = -800;
        GameObject.Find("Sprite (butUsedPower1)").transform.localPosition = rowTwo0;   
        //
        Vector3 rowTwo1 = GameObject.Find("Sprite (butUsedPower2)").transform.localPosition;
        rowTwo1.y = -800;
        GameObject.Find("Sprite (butUsedPower2)").transform.localPosition = rowTwo1;
        //
        Vector3 rowTwo2 = GameObject.Find("Button (1GreyPower)").transform.localPosition;
        rowTwo2.y = -210;
        GameObject.Find("Button (1GreyPower)").transform.localPosition = rowTwo2;
        //
        Vector3 rowTwo3 = GameObject.Find("Checkbox (AddBalls)").transform.localPosition;
        rowTwo3.y = -115;
        GameObject.Find("Checkbox (AddBalls)").transform.localPosition = rowTwo3;
        //    
        CHGameOver.runOutOfBalls = false;
    }
    //------------------------------------------------------------------------//
    //------------------------------------------------------------------------//
}
