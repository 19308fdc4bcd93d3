/*
 * Runs the slow-time power button. Start sets the diamond cost from the saved chapter and shows
 * it. OnClick either shows a shortage message or spends the diamonds and drops Time.timeScale to
 * 0.2. It then raises PowerSlowdownTimer.timerStart, and that component restores normal speed
 * later. On success it also unchecks the add-balls power.
 */
using UnityEngine;

public class PowerSlowdown : MonoBehaviour {

	public Transform scriptHolder;
	
	public Transform LabelSlowTime;
	public Transform CheckboxSlowTime;
	
	public Transform notEnoughDiamondDisplay;
	
	int d_SlowTime;
	
	UILabel diamondLabel;
	
	public Transform CheckboxAddBalls;
	
	// Use this for initialization
	void Start () {
		
		int chapterAt = PlayerPrefs.GetInt("ChapterAt");
		// Chapters 1 and 2 cost 1, rising to 13 at chapter 16; any other chapter, including a
		// missing key read as 0, leaves the cost at 0.
		switch(chapterAt){
		case 1:
			d_SlowTime = 1;
		break;
		
		case 2:
			d_SlowTime = 1;
		break;
		
		case 3:
			d_SlowTime = 2;
		break;
		
		case 4:
			d_SlowTime = 3;
		break;
		
		case 5:
			d_SlowTime = 4;
		break;
		
		case 6:
			d_SlowTime = 4;
		break;
		
		case 7:
			d_SlowTime = 5;
		break;
		
		case 8:
			d_SlowTime = 5;
		break;
		
		case 9:
			d_SlowTime = 6;
		break;
		
		case 10:
			d_SlowTime = 7;
		break;
		
		case 11:
			d_SlowTime = 8;
		break;
		
		case 12:
			d_SlowTime = 9;
		break;
		
		case 13:
			d_SlowTime = 10;
		break;
		
		case 14:
			d_SlowTime = 11;
		break;
		
		case 15:
			d_SlowTime = 12;
		break;
		
		case 16:
			d_SlowTime = 13;
		break;
		}
		
		diamondLabel = GameObject.Find("Label (d_SlowTime)").GetComponent(typeof(UILabel)) as UILabel;
		
		diamondLabel.text = d_SlowTime.ToString();
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnClick () {
		
		int diamondTotalAmount = PlayerPrefs.GetInt("diamonds");
		
		// Strict less-than, so a total equal to the cost is enough.
		if(diamondTotalAmount < d_SlowTime){
			
			// not enough diamond, show gif full of label
			
			(notEnoughDiamondDisplay.GetComponent(typeof(NotEnoughDiamondTimer)) as NotEnoughDiamondTimer).DisplayMsg();
			LabelSlowTime.gameObject.SetActive(false);
			(CheckboxSlowTime.gameObject.GetComponent(typeof(UICheckbox)) as UICheckbox).isChecked = false;
			
		}
		else{
			PlayerPrefs.SetInt("diamonds", diamondTotalAmount - d_SlowTime);
			
			UILabel diamondCount;
		
			diamondCount = GameObject.Find("Label (diamondYouHave)").GetComponent(typeof(UILabel)) as UILabel;
			diamondCount.text = (diamondTotalAmount - d_SlowTime).ToString();
		
			
			// The game runs at one fifth of normal speed until PowerSlowdownTimer sets the scale
			// back to 1.
			Time.timeScale = 0.2f;
			
			// Only a request: PowerSlowdownTimer's Update sees the flag on a later frame and
			// starts the countdown there.
			PowerSlowdownTimer.timerStart = true;
			
			LabelSlowTime.gameObject.SetActive(false);
			(CheckboxSlowTime.gameObject.GetComponent(typeof(UICheckbox)) as UICheckbox).isChecked = false;
			
			
			
			
			(GameObject.Find("SoundAndVibration").GetComponent(typeof(SoundFXScript)) as SoundFXScript).SlowTimeSuccess();
			
			(CheckboxAddBalls.gameObject.GetComponent(typeof(UICheckbox)) as UICheckbox).isChecked = false;
			
			
		}
		
		
	}
}
