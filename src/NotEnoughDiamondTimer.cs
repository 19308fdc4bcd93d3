/*
 * Shows a message panel for displayTime seconds with a bar that drains. DisplayMsg moves the panel
 * to y -165, starts the timer and plays a sound. Update drains the bar, and when time runs out, or
 * while idle, it moves the panel to y -1000 and clears the timer.
 */
using UnityEngine;

public class NotEnoughDiamondTimer : MonoBehaviour {

    float timer;
    bool yeahStart; 
            
    UISprite fillSprite;
    float fill;
    float displayTime = 5.0F;

	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () 
    {
        //
        if (yeahStart == true && timer < displayTime)
        {
            timer += Time.deltaTime; 
            //
            fillSprite = (UISprite)GameObject.Find("Foreground (notEnoughDiaBar)").GetComponent(typeof(UISprite));    
            // The fill is the fraction of time left, for example a timer of 1 out of 5 gives 0.8.
            fill = (displayTime - timer)/displayTime;
            fillSprite.fillAmount = fill;
        }
        else
        {
            // This branch runs on every idle frame, so the panel stays parked at y -1000.
            timer = 0;
            yeahStart = false;
            
            Vector3 tempPos1 = transform.localPosition;
            tempPos1.y = -1000;
            transform.localPosition = tempPos1;
        }
	}
    //
    public void DisplayMsg()
    {
            Vector3 tempPos2 = transform.localPosition;
            tempPos2.y = -165;
            transform.localPosition = tempPos2;
            //
            yeahStart = true;
            //
            ((SoundFXScript)GameObject.Find("SoundAndVibration").GetComponent(typeof(SoundFXScript))).NoEnoughDiamond(); 
    }
    
}
