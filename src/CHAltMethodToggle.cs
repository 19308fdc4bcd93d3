/*
 * Shows or hides the grow button, background collider and placement spot together with a toggle,
 * and calls ToggleOn or ToggleOff on the SoundFXScript to match.
 */
using UnityEngine;

[System.Serializable]
public class CHAltMethodToggle : MonoBehaviour
{
	public bool isSelected;
	public GameObject buttonAltMethodGrow;       //in-scene component
	public GameObject backgroundCollider;        //in-scene component
	public GameObject placementSpot;             //in-scene component
	private GameObject soundAndVibration; //obtained via Find method on Awake
	
	public virtual void Awake()
	{
		// Found by name once; if no object is named SoundAndVibration, the GetComponent calls in
		// OnToggleAlt throw.
		soundAndVibration = GameObject.Find("SoundAndVibration");
	}
	
	public virtual void OnToggleAlt(object isSelected)
	{
		if(Boo.Lang.Runtime.RuntimeServices.ToBool(isSelected)) {
			buttonAltMethodGrow.gameObject.SetActive(true);
			backgroundCollider.gameObject.SetActive(true);
			placementSpot.gameObject.SetActive(true);
			// Each selection puts the spot back at (0,0,-10).
			placementSpot.transform.localPosition = new Vector3(0,0,-10);
			(soundAndVibration.GetComponent(typeof(SoundFXScript)) as SoundFXScript).ToggleOn();
		} else {
			buttonAltMethodGrow.gameObject.SetActive(false);
			backgroundCollider.gameObject.SetActive(false);
			placementSpot.gameObject.SetActive(false);
			(soundAndVibration.GetComponent(typeof(SoundFXScript)) as SoundFXScript).ToggleOff();
		}
	}
}
