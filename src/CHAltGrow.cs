/*
 * Handles press and release of a grow button: pressing sets two static flags and unchecks five
 * power checkboxes, and releasing clears the flags.
 */
using UnityEngine;

[System.Serializable]
public class CHAltGrow : MonoBehaviour
{
	/// <summary>
	/// Static, so all instances and other classes share one pressed state.
	/// </summary>
	[System.NonSerialized]
	public static bool growButtonPressed = false;
	public Transform CheckboxAddBalls;
	public Transform CheckboxSlowTime;
	public Transform CheckboxStickyTrap;
	public Transform CheckboxTimeBomb;
	public Transform CheckboxTurretRay;
	
	public virtual void Start () 
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void AltGrow(object isDown)
	{
		// isDown comes in as an object and is converted by the Boo runtime; a false value leaves
		// everything unchanged.
		if(Boo.Lang.Runtime.RuntimeServices.ToBool(isDown)){
			CHBlinkPlacementSpot.onButt = true;
			growButtonPressed = true;
			(CheckboxAddBalls.gameObject.GetComponent(typeof(UICheckbox)) as UICheckbox).isChecked = false;
			(CheckboxSlowTime.gameObject.GetComponent(typeof(UICheckbox)) as UICheckbox).isChecked = false;
			(CheckboxStickyTrap.gameObject.GetComponent(typeof(UICheckbox)) as UICheckbox).isChecked = false;
			(CheckboxTimeBomb.gameObject.GetComponent(typeof(UICheckbox)) as UICheckbox).isChecked = false;
			(CheckboxTurretRay.gameObject.GetComponent(typeof(UICheckbox)) as UICheckbox).isChecked = false;
		}
	}
	
	/// <summary>
	/// Release does not recheck any checkbox.
	/// </summary>
	public virtual void AltRelease(object isRelease)
	{
		if(Boo.Lang.Runtime.RuntimeServices.ToBool(isRelease)){
			CHBlinkPlacementSpot.onButt = false;
			growButtonPressed = false;
		}
	}
}
