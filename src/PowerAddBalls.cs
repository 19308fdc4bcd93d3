/*
 * Runs the add-balls power button. Start reads the saved upgrade level to choose how many balls to
 * add and the saved chapter to choose the diamond cost, and shows both in labels. OnClick checks
 * the cost against the saved diamond total. If the player is short, it shows a message and
 * unchecks the power. Otherwise it spends the diamonds, adds the balls to ballLeft's static count
 * and refreshes the display, moves the checkbox and a used-power sprite, plays a sound and
 * unchecks the other four powers. OnClick relies on the values Start set.
 */
using UnityEngine;

public class PowerAddBalls : MonoBehaviour {

	public GameObject scriptsHolder;
	
	public Transform LabelAddBalls;
	public Transform CheckboxAddBalls;
	
	public Transform diamondsYouHave; // to change the diamond display text.
		
	public Transform notEnoughDiamondDisplay;
	
	int ballsToAdd;
	
	/// <summary>
	/// Read from "PowerAddBallsLvl"; PlayerPrefs returns 0 when the key was never saved.
	/// </summary>
	int powAddBallsLevel;
	
	UILabel ballsToAddLabel;
	
	int d_AddBalls;
	
	UILabel diamondLabel;
	
	public Transform CheckboxSlowTime;
	public Transform CheckboxStickyTrap;
	public Transform CheckboxTimeBomb;
	public Transform CheckboxTurretRay;
	
	// Use this for initialization
	void Start () {
		
		
		scriptsHolder = GameObject.Find("ScriptsHolder");
		
		
		powAddBallsLevel = PlayerPrefs.GetInt("PowerAddBallsLvl");
		
		// Levels 0 to 8 give 2 + 2 × level balls, so level 3 gives 8, and level 9 jumps to 25; any
		// other value leaves ballsToAdd at 0.
		switch(powAddBallsLevel){
		case 0:
			ballsToAdd = 2;
		break;
		
		case 1:
			ballsToAdd = 4;
		break;
		
		case 2:
			ballsToAdd = 6;
		break;
		
		case 3:
			ballsToAdd = 8;
		break;
		
		case 4:
			ballsToAdd = 10;
		break;
		
		case 5:
			ballsToAdd = 12;
		break;
		
		case 6:
			ballsToAdd = 14;
		break;
		
		case 7:
			ballsToAdd = 16;
		break;
		
		case 8:
			ballsToAdd = 18;
		break;
		
		case 9:
			ballsToAdd = 25;
		break;
		}
		
		ballsToAddLabel = GameObject.Find("Label (AddBalls)").GetComponent(typeof(UILabel)) as UILabel;
		ballsToAddLabel.text = "Add " + ballsToAdd + " more balls.";
		
		
		
		int chapterAt = PlayerPrefs.GetInt("ChapterAt");
		// Diamond cost for chapters 1 to 16, with chapter 1 costing nothing; a chapter outside
		// that range, including a missing key read as 0, leaves the cost at 0.
		switch(chapterAt){
		case 1:
			d_AddBalls = 0;
		break;
		
		case 2:
			d_AddBalls = 1;
		break;
		
		case 3:
			d_AddBalls = 1;
		break;
		
		case 4:
			d_AddBalls = 3;
		break;
		
		case 5:
			d_AddBalls = 3;
		break;
		
		case 6:
			d_AddBalls = 4;
		break;
		
		case 7:
			d_AddBalls = 5;
		break;
		
		case 8:
			d_AddBalls = 5;
		break;
		
		case 9:
			d_AddBalls = 6;
		break;
		
		case 10:
			d_AddBalls = 7;
		break;
		
		case 11:
			d_AddBalls = 8;
		break;
		
		case 12:
			d_AddBalls = 9;
		break;
		
		case 13:
			d_AddBalls = 10;
		break;
		
		case 14:
			d_AddBalls = 11;
		break;
		
		case 15:
			d_AddBalls = 12;
		break;
		
		case 16:
			d_AddBalls = 13;
		break;
		}
		
		diamondLabel = GameObject.Find("Label (d_AddBalls)").GetComponent(typeof(UILabel)) as UILabel;
		
		diamondLabel.text = d_AddBalls.ToString();
		
		
	}
	
	void OnClick () {
		
		int diamondTotalAmount = PlayerPrefs.GetInt("diamonds");
		
		// The total is read fresh on every click. The test is strictly less-than, so holding
		// exactly the cost is enough: with 3 diamonds at chapter 4 (cost 3) the purchase goes
		// through, while 2 diamonds fails.
		if(diamondTotalAmount < d_AddBalls){
			
			// not enough diamond, show gif full of label
			
			(notEnoughDiamondDisplay.GetComponent(typeof(NotEnoughDiamondTimer)) as NotEnoughDiamondTimer).DisplayMsg();
			// Hides the price label and unchecks the box, so a failed attempt leaves the power
			// off.
			LabelAddBalls.gameObject.SetActive(false);
			(CheckboxAddBalls.gameObject.GetComponent(typeof(UICheckbox)) as UICheckbox).isChecked = false;
			
			
		}
		else{
			// The reduced total is saved first and then shown; for example, 10 diamonds at cost 3
			// saves and displays 7.
			PlayerPrefs.SetInt("diamonds", diamondTotalAmount - d_AddBalls);
			
			UILabel diamondCount;
		
			diamondCount = GameObject.Find("Label (diamondYouHave)").GetComponent(typeof(UILabel)) as UILabel;
			diamondCount.text = (diamondTotalAmount - d_AddBalls).ToString();
			
			
			BallsLeftBlink throwBallMissed = GameObject.Find("Checkbox (AddBalls)").GetComponent(typeof(BallsLeftBlink)) as BallsLeftBlink;
			throwBallMissed.BlinkBallsLeft();
			
			
			
			// Adds to the static count, then redraws it through the ballLeft component on the
			// ScriptsHolder object found in Start.
			ballLeft.ballQuantity = ballLeft.ballQuantity + ballsToAdd;
			(scriptsHolder.GetComponent(typeof(ballLeft)) as ballLeft).BallsCountDisplay();
			(CheckboxAddBalls.gameObject.GetComponent(typeof(UICheckbox)) as UICheckbox).isChecked = false;
			
			// Moves the checkbox to y -800 and the used-power sprite to y -115, each keeping its x
			// and z.
			CheckboxAddBalls.gameObject.transform.localPosition = new Vector3(CheckboxAddBalls.gameObject.transform.localPosition.x, -800, CheckboxAddBalls.gameObject.transform.localPosition.z);
			
			GameObject.Find("Sprite (butUsedPower1)").transform.localPosition = new Vector3(GameObject.Find("Sprite (butUsedPower1)").transform.localPosition.x, -115, GameObject.Find("Sprite (butUsedPower1)").transform.localPosition.z);
			
			
			(GameObject.Find("SoundAndVibration").GetComponent(typeof(SoundFXScript)) as SoundFXScript).AddBallsSuccess();
			
			// if all other power are on, turn them off. Because only one power can be used at a time.
			(CheckboxSlowTime.gameObject.GetComponent(typeof(UICheckbox)) as UICheckbox).isChecked = false;
			(CheckboxStickyTrap.gameObject.GetComponent(typeof(UICheckbox)) as UICheckbox).isChecked = false;
			(CheckboxTimeBomb.gameObject.GetComponent(typeof(UICheckbox)) as UICheckbox).isChecked = false;
			(CheckboxTurretRay.gameObject.GetComponent(typeof(UICheckbox)) as UICheckbox).isChecked = false;
			
			
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
