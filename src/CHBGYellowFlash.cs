/*
 * Stretches the object across the screen and fades it from opaque yellow to clear whenever other
 * code lowers the shared changeTime below 1.
 */
using System;
using UnityEngine;

[Serializable]
public class CHBGYellowFlash : MonoBehaviour 
{
	Color BGColor;
	public static float changeTime;
	float resHeight;
	float resWidth;
	float aspectRatio;

	public virtual void Start () 
	{
		// Starting at 2 keeps it idle.
		changeTime = 2;
		resHeight = Screen.height;
		resWidth = Screen.width;
		aspectRatio = resWidth / resHeight;
		transform.localScale = new Vector3 (20 * aspectRatio, 20, 1);
	}
	public virtual void Update () 
	{
		if (changeTime < 1) 
		{
				// A fade from 0 lasts one second.
				changeTime += Time.deltaTime;
				renderer.material.color = Color.Lerp (new Color (1, 1, 0, 4f), new Color (1, 1, 0, 0), changeTime); 
		}
	}
}
