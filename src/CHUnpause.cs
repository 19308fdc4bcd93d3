/*
 * Leaves the pause state. OnClick calls Unpause, which clears CHPause.pause, sets the x of six
 * power controls to 48, hides pauseWindow and restores the time scale. The time scale chosen
 * depends on whether the slowdown power timer is running.
 */
using UnityEngine;

public class CHUnpause : MonoBehaviour {

    public GameObject pauseWindow;
	//----------------------------------------------------//
    public void OnClick () 
    {
        Unpause();
	}

    //The pause sign is hit again. Resume life
	public void Unpause () 
    {
        CHPause.pause = false;
        // Only x is set, so a control that CHTargetsChecks moved to y -800 stays hidden after
        // unpausing.
        Vector3 tempPos1 = GameObject.Find("Checkbox (SlowTime)").transform.localPosition;
        tempPos1.x = 48;
        GameObject.Find("Checkbox (SlowTime)").transform.localPosition = tempPos1;
        //
        Vector3 tempPos2 = GameObject.Find("Checkbox (StickyTrap)").transform.localPosition;
        tempPos2.x = 48;
        GameObject.Find("Checkbox (StickyTrap)").transform.localPosition = tempPos2;
        //
        Vector3 tempPos3 = GameObject.Find("Checkbox (TimeBomb)").transform.localPosition;
        tempPos3.x = 48;
        GameObject.Find("Checkbox (TimeBomb)").transform.localPosition = tempPos3;
        //
        Vector3 tempPos4 = GameObject.Find("Checkbox (TurretRay)").transform.localPosition;
        tempPos4.x = 48;
        GameObject.Find("Checkbox (TurretRay)").transform.localPosition = tempPos4;
        //
        Vector3 tempPos5 = GameObject.Find("Button (1GreyPower)").transform.localPosition;
        tempPos5.x = 48;
        GameObject.Find("Button (1GreyPower)").transform.localPosition = tempPos5;
        //
        Vector3 tempPos7 = GameObject.Find("Checkbox (AddBalls)").transform.localPosition;
        tempPos7.x = 48;
        GameObject.Find("Checkbox (AddBalls)").transform.localPosition = tempPos7;

        // pauseWindow must be assigned in the inspector.
        pauseWindow.SetActive(false);
        //
        if (!PowerSlowdownTimer.timerActivated)
        {
            Time.timeScale = 1;
        }
        //If slowdown is activated time will be 0.2 not 1 to avid accidental error
        else
        {
            // While the slowdown timer runs, resuming goes back to 0.2 instead of 1, so unpausing
            // does not end the slow motion.
            Time.timeScale = 0.2F;
        }
        
	}

    //------------------------------------------------------------------------//
    //------------------------------------------------------------------------//
}
