/*
 * Runs the power-selection panel of a level and places the chosen power in the scene. Awake finds
 * the panel objects by name and sets one diamond cost per chapter, read from the saved "ChapterAt"
 * value. Each checkbox callback records a choice, shows or hides that option's widgets, and sets
 * the cost d_Power and the shared powerItem prefab. Update places powerItem at the clicked point
 * when a prefab power is chosen and the player has enough saved diamonds, then deducts the cost.
 * Otherwise it shows the not-enough-diamonds message.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ChoiceofPowerTestLevel : MonoBehaviour {

	/// <summary>
	/// 0 means nothing is selected; 1 to 5 match OnChoiceA to OnChoiceE in order.
	/// </summary>
	public int choice;
	public bool isSelected = false;
	public Transform PowerTimeBomb;
	public Transform PowerTurretRay;
	public Transform PowerStickyTrap;
	/// <summary>
	/// Static, so it is shared by every instance. Awake clears it, OnChoiceC to OnChoiceE set it,
	/// OnChoiceA and OnChoiceB and unCheckAll clear it, and Update places a power only while it is
	/// non-null.
	/// </summary>
	static public Transform powerItem;
	Transform obj;
	
	GameObject CheckboxTimeBomb;
	GameObject CheckboxTurretRay;
	GameObject CheckboxStickyTrap;
	GameObject CheckboxAddBalls;
	GameObject CheckboxSlowTime;
	
	GameObject LabelAddBalls;
	GameObject LabelSlowTime;
	GameObject LabelTimeBomb;
	GameObject LabelStickyTrap;
	GameObject LabelTurretRay;
	
	GameObject BG_TimeBomb;
	GameObject BG_StickyTrap;
	GameObject BG_TurretRay;
	
	int d_StickyTrap;
	int d_TimeBomb;
	int d_TurretRay;
	/// <summary>
	/// Diamond cost of the current selection: 0 for choices A and B, otherwise one of the
	/// per-chapter costs below.
	/// </summary>
	int d_Power; 
	public Camera daCam;

	int diamonds;

	GameObject notEnoughDiamondDisplay;

	UILabel d_StickyTrap_Label;
	UILabel d_TimeBomb_Label;
	UILabel d_TurretRay_Label;

	GameObject d_labelObject_StickyTrap;
	GameObject d_labelObject_TimeBomb;
	GameObject d_labelObject_TurretRay;

	GameObject d_icon_StickyTrap;
	GameObject d_icon_TimeBomb;
	GameObject d_icon_TurretRay;

	void Awake () {

		CheckboxAddBalls = GameObject.Find("Checkbox (AddBalls)");
		CheckboxSlowTime = GameObject.Find("Checkbox (SlowTime)");
		CheckboxStickyTrap = GameObject.Find("Checkbox (StickyTrap)");
		CheckboxTimeBomb = GameObject.Find("Checkbox (TimeBomb)");
		CheckboxTurretRay = GameObject.Find("Checkbox (TurretRay)");
		
		LabelAddBalls = GameObject.Find("Button (ADD)");
		LabelSlowTime = GameObject.Find("Button (SLOW)");
		LabelTimeBomb = GameObject.Find("Label (TimeBomb)");
		LabelStickyTrap = GameObject.Find("Label (StickyTrap)");
		LabelTurretRay = GameObject.Find("Label (TurretRay)");
	
		BG_TimeBomb = GameObject.Find("BackgroundTimeBomb");
		BG_StickyTrap = GameObject.Find("BackgroundStickyTrap");
		BG_TurretRay = GameObject.Find("BackgroundTurretRay");
		
		powerItem = null;

		soundAndVibration = GameObject.Find("SoundAndVibration");
		notEnoughDiamondDisplay = GameObject.Find("GNotEnoughDiamond");

		
		// PlayerPrefs.GetInt returns 0 for a missing key. Values 0 and anything above 16 match no
		// case, so the three costs stay 0 and those powers are free.
		int ChapterAt = PlayerPrefs.GetInt("ChapterAt");
		//StickyTrap, TimeBomb, TurretRay
		switch (ChapterAt){
			case 1:
				d_StickyTrap = 1;
				d_TimeBomb = 1;
				d_TurretRay = 1;
				break;
			case 2:
				d_StickyTrap = 1;
				d_TimeBomb = 1;
				d_TurretRay = 1;
				break;
			case 3:
				d_StickyTrap = 2;
				d_TimeBomb = 2;
				d_TurretRay = 2;
				break;
			case 4:
				d_StickyTrap = 3;
				d_TimeBomb = 3;
				d_TurretRay = 3;
				break;
			case 5:
				d_StickyTrap = 4;
				d_TimeBomb = 4;
				d_TurretRay = 4;
				break;
			case 6:
				d_StickyTrap = 4;
				d_TimeBomb = 4;
				d_TurretRay = 4;
				break;
			case 7:
				d_StickyTrap = 5;
				d_TimeBomb = 5;
				d_TurretRay = 5;
				break;
			case 8:
				d_StickyTrap = 5;
				d_TimeBomb = 5;
				d_TurretRay = 5;
				break;
			case 9:
				d_StickyTrap = 6;
				d_TimeBomb = 6;
				d_TurretRay = 6;
				break;
			case 10:
				d_StickyTrap = 7;
				d_TimeBomb = 7;
				d_TurretRay = 7;
				break;
			case 11:
				d_StickyTrap = 8;
				d_TimeBomb = 8;
				d_TurretRay = 8;
				break;
			case 12:
				d_StickyTrap = 9;
				d_TimeBomb = 9;
				d_TurretRay = 9;
				break;
			case 13:
				d_StickyTrap = 10;
				d_TimeBomb = 10;
				d_TurretRay = 10;
				break;
			case 14:
				d_StickyTrap = 11;
				d_TimeBomb = 11;
				d_TurretRay = 11;
				break;
			case 15:
				d_StickyTrap = 12;
				d_TimeBomb = 12;
				d_TurretRay = 12;
				break;
			case 16:
				d_StickyTrap = 13;
				d_TimeBomb = 13;
				d_TurretRay = 13;
				break;
		}
		
		// GameObject.Find only sees active objects, so these labels must exist and be active when
		// Awake runs.
		d_StickyTrap_Label = (UILabel)GameObject.Find("Label (d_StickyTrap)").GetComponent(typeof(UILabel));
		d_TimeBomb_Label = (UILabel)GameObject.Find("Label (d_TimeBomb)").GetComponent(typeof(UILabel));
		d_TurretRay_Label = (UILabel)GameObject.Find("Label (d_TurretRay)").GetComponent(typeof(UILabel));
		
		d_StickyTrap_Label.text = d_StickyTrap.ToString();
		d_TimeBomb_Label.text = d_TimeBomb.ToString();
		d_TurretRay_Label.text = d_TurretRay.ToString();
		
		// The same label objects are kept as GameObjects so the choice callbacks can show and hide
		// them.
		d_labelObject_StickyTrap = GameObject.Find("Label (d_StickyTrap)");
		d_labelObject_TimeBomb = GameObject.Find("Label (d_TimeBomb)");
		d_labelObject_TurretRay = GameObject.Find("Label (d_TurretRay)");
		
		d_icon_StickyTrap = GameObject.Find("Sprite (d_StickyTrap)");
		d_icon_TimeBomb = GameObject.Find("Sprite (d_TimeBomb)");
		d_icon_TurretRay = GameObject.Find("Sprite (d_TurretRay)");
		
		
	}
	
	GameObject soundAndVibration;

	bool canPlaceBall;
	
	public void OnChoiceA(object isSelected) {

 
		// The selection state arrives as a boxed object and is converted with Convert.ToBoolean.
		if (System.Convert.ToBoolean(isSelected)){
			choice = 1;
			LabelAddBalls.SetActive(true);
			// Adding balls costs nothing here. Because powerItem is cleared below, Update places
			// nothing for this choice.
			d_Power = 0;
			((SoundFXScript)soundAndVibration.GetComponent(typeof(SoundFXScript))).ToggleOn();
		} else { 
			choice = 0;
			LabelAddBalls.SetActive(false);
		}
		
		powerItem = null;
		
	}
	
		public void OnChoiceB(object isSelected) {
		
		if (System.Convert.ToBoolean(isSelected)) {
			choice = 2;
			LabelSlowTime.SetActive(true);
			d_Power = 0;
			((SoundFXScript)soundAndVibration.GetComponent(typeof(SoundFXScript))).ToggleOn();
		} else {
			choice = 0;
			LabelSlowTime.SetActive(false);
		}
		powerItem = null;
		
	}
	
	public void OnChoiceC(object isSelected) {
		if (System.Convert.ToBoolean(isSelected)) {
			choice = 3;
			LabelTimeBomb.SetActive(true);
			BG_TimeBomb.SetActive(true);
			
			d_labelObject_TimeBomb.SetActive(true);
			d_icon_TimeBomb.SetActive(true);
			
			// Showing the cost label and icon together with setting d_Power keeps the displayed
			// price equal to what Update will charge.
			d_Power = d_TimeBomb;
			((SoundFXScript)soundAndVibration.GetComponent(typeof(SoundFXScript))).ToggleOn();
		} else {
			choice = 0;
			LabelTimeBomb.SetActive(false);
			BG_TimeBomb.SetActive(false);
			
			d_labelObject_TimeBomb.SetActive(false);
			d_icon_TimeBomb.SetActive(false);
		}
		// Set on both check and uncheck. After an uncheck, choice is 0, so the choice test in
		// Update still blocks placement.
		powerItem = PowerTimeBomb;
		
	}
	
	public void OnChoiceD(object isSelected) {
		if (System.Convert.ToBoolean(isSelected)) {
			choice = 4;
			LabelStickyTrap.SetActive(true);
			BG_StickyTrap.SetActive(true);
			
			d_labelObject_StickyTrap.SetActive(true);
			d_icon_StickyTrap.SetActive(true);
			
			d_Power = d_StickyTrap;
			((SoundFXScript)soundAndVibration.GetComponent(typeof(SoundFXScript))).ToggleOn();
		} else {
			choice = 0;
			LabelStickyTrap.SetActive(false);
			BG_StickyTrap.SetActive(false);
			
			d_labelObject_StickyTrap.SetActive(false);
			d_icon_StickyTrap.SetActive(false);
		}
		powerItem = PowerStickyTrap;
		
	}
	
	public void OnChoiceE(object isSelected) {
		if (System.Convert.ToBoolean(isSelected)) {
			choice = 5;
			LabelTurretRay.SetActive(true);
			BG_TurretRay.SetActive(true);
			
			d_labelObject_TurretRay.SetActive(true);
			d_icon_TurretRay.SetActive(true);
			
			d_Power = d_TurretRay;
			((SoundFXScript)soundAndVibration.GetComponent(typeof(SoundFXScript))).ToggleOn();
		} else {
			choice = 0;
			LabelTurretRay.SetActive(false);
			BG_TurretRay.SetActive(false);
			
			d_labelObject_TurretRay.SetActive(false);
			d_icon_TurretRay.SetActive(false);
		}
		powerItem = PowerTurretRay;
		
	}
	void Update () {
		
		Ray ray = daCam.ScreenPointToRay (Input.mousePosition);			
		
		// Placement needs all three conditions: a prefab power, a non-zero choice and a fresh
		// Fire1 press.
		if (powerItem) {			

		if (choice != 0) {
		if (Input.GetButtonDown("Fire1")) {			

				// Re-read on every click, so the balance saved by earlier purchases is always
				// used.
				diamonds = PlayerPrefs.GetInt("diamonds");
				
				RaycastHit hit = new RaycastHit();
				Physics.Raycast(ray, out hit, 50);			
				// Continues only when the ray hits nothing within 50 units or its hit object is
				// named "BackgroundCollider". hit holds the result of the Raycast call in this
				// condition.
				if (!Physics.Raycast(ray, out hit, 50) || (hit.collider.gameObject.name != "Sphere" && hit.collider.gameObject.name == "BackgroundCollider"))
				if (diamonds >= d_Power) { 
					// Uses the ray origin's x and y with z forced to 0. Renaming removes the
					// "(Clone)" suffix Instantiate adds.
					obj = (Transform) Instantiate(powerItem, new Vector3(ray.origin.x, ray.origin.y, 0), Quaternion.identity);
					obj.name = powerItem.gameObject.name;
					
					// Unchecks and moves the checkboxes now; powerItem is cleared only 0.5 seconds
					// later.
					StartCoroutine(unCheckAll());
					
					UILabel d_labelObject;		// the label component object
					
					int d_countdown_start = -210;
					
					Vector3 v; // declare a variable
					v = GameObject.Find("Sprite (butUsedPower2)").transform.localPosition; // initialise the variable
					v.y = d_countdown_start; // change its value
					GameObject.Find("Sprite (butUsedPower2)").transform.localPosition = v; // update its value
					
					
					// For example, 5 diamonds and a cost of 2 saves 3, and the label below shows
					// "3".
					PlayerPrefs.SetInt("diamonds", (diamonds - d_Power));
					d_labelObject = null;
					d_labelObject = (UILabel)GameObject.Find("Label (diamondYouHave)").GetComponent(typeof(UILabel));
					
					d_labelObject.text = ((diamonds - d_Power).ToString());
					
					((UICheckbox)CheckboxAddBalls.gameObject.GetComponent(typeof(UICheckbox))).isChecked = false;
			
			} else {
					//alert - not sufficient tokens
				((NotEnoughDiamondTimer)notEnoughDiamondDisplay.GetComponent(typeof(NotEnoughDiamondTimer))).DisplayMsg();
					
					// Only the three paid options are reset. Their background and cost widgets are
					// left as they are.
					LabelStickyTrap.SetActive(false);
					LabelTimeBomb.SetActive(false);
					LabelTurretRay.SetActive(false);
					
					((UICheckbox)CheckboxStickyTrap.GetComponent(typeof(UICheckbox))).isChecked = false;
					((UICheckbox)CheckboxTimeBomb.GetComponent(typeof(UICheckbox))).isChecked = false;
					((UICheckbox)CheckboxTurretRay.GetComponent(typeof(UICheckbox))).isChecked = false;
				
			}			
		}	
		}
		}
	}

	
	
	/// <summary>
	/// Unchecks all five checkboxes and moves every one except AddBalls to local y -800. After 0.5
	/// seconds it clears powerItem.
	/// </summary>
	public IEnumerator unCheckAll() {
		
		((UICheckbox)CheckboxTimeBomb.gameObject.GetComponent(typeof(UICheckbox))).isChecked = false;
		((UICheckbox)CheckboxTurretRay.gameObject.GetComponent(typeof(UICheckbox))).isChecked = false;
		((UICheckbox)CheckboxStickyTrap.gameObject.GetComponent(typeof(UICheckbox))).isChecked = false;
		((UICheckbox)CheckboxAddBalls.gameObject.GetComponent(typeof(UICheckbox))).isChecked = false;
		((UICheckbox)CheckboxSlowTime.gameObject.GetComponent(typeof(UICheckbox))).isChecked = false;
		
		int countdown_start = -800;
		
		Vector3 v = CheckboxTimeBomb.gameObject.transform.localPosition;
		v.y = countdown_start;
		CheckboxTimeBomb.gameObject.transform.localPosition = v;
		
		Vector3 z = CheckboxTurretRay.gameObject.transform.localPosition;
		z.y = countdown_start;
		CheckboxTurretRay.gameObject.transform.localPosition = z;
		
		Vector3 x = CheckboxStickyTrap.gameObject.transform.localPosition;
		x.y = countdown_start;
		CheckboxStickyTrap.gameObject.transform.localPosition = x;
		
		Vector3 y = CheckboxSlowTime.gameObject.transform.localPosition;
		y.y = countdown_start;
		CheckboxSlowTime.gameObject.transform.localPosition = y;
		
		
		yield return new WaitForSeconds(0.5f);
		
		powerItem = null;
	
	}
}
