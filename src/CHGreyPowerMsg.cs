/*
 * Shows a reminder label while the control is pressed, quoting the power percentage from
 * CHTargetsChecks, and hides it two seconds after release.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using System.Collections;

[Serializable]
public class CHGreyPowerMsg : MonoBehaviour 
{
	public Transform LabelGreyPower;
	UILabel reminder;
	float percentPower;

	public virtual IEnumerator OnPress(object isDown)
	{
		if(RuntimeServices.ToBool(isDown))
		{
			LabelGreyPower.gameObject.SetActive(true);
			percentPower = CHTargetsChecks.percentPower;
			reminder = (UILabel)GameObject.Find("Label (GreyPower)").GetComponent(typeof(UILabel));
			reminder.text = "Not yet my friend.\nPower activates at " + percentPower + "%.";
		}
		else
		{
			// Because OnPress runs as a coroutine, the release branch can wait before hiding the
			// label.
			yield return new WaitForSeconds(2);
			LabelGreyPower.gameObject.SetActive(false);
		}

	}
}
