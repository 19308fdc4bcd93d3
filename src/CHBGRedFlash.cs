/*
 * Stretches the object across the screen and fades it from opaque red to clear whenever other code
 * lowers the shared changeTime below 1.
 */
using System;
using UnityEngine;

[Serializable]
public class CHBGRedFlash : MonoBehaviour
{
	Color BGColor;
	public static float changeTime;
	float resHeight;
	float resWidth;
	float aspectRatio;

	public virtual void Start () 
	{
		// Starting at 1 keeps the flash idle.
		changeTime = 1;
		resHeight = Screen.height;
		resWidth = Screen.width;
		aspectRatio = resWidth / resHeight;

		transform.localScale = new Vector3 (20 * aspectRatio, 20, 1);
	}

	public virtual void Update () 
	{
		if (changeTime < 1) 
		{
			// At three units per second, a fade from 0 lasts one third of a second.
			changeTime += Time.deltaTime * 3;
			renderer.material.color = Color.Lerp (new Color (1f, 0, 0, 1.5f), new Color (1f, 0, 0, 0), changeTime);
		}
	}
}
