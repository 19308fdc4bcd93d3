/*
 * Sizes a green overlay to the screen aspect and fades its alpha from 114/255 to 0 once changeTime
 * is set below 1.
 */
using UnityEngine;

[System.Serializable]
public class CHBGBlueFlash : MonoBehaviour
{
	private Color BGColor;
	[System.NonSerialized]
	public static float changeTime;
	private float resHeight;
    private float resWidth;
    private float aspectRatio;
			
	public virtual void Start () 
	{
		changeTime  = 2;
		resHeight = Screen.height;
	    resWidth = Screen.width;
	    aspectRatio = resWidth / resHeight;
		transform.localScale = new Vector3(20*aspectRatio, 20, 1);
	}
	
	public virtual void Update () 
	{
		if(changeTime < 1.0f){
			// At a rate of 3 per second, a fade from 0 ends after about 0.33 s.
			changeTime += Time.deltaTime*3;
			renderer.material.color = Color.Lerp(new Color(93.0f/255.0f, 255.0f/255.0f, 0, 114.0f/255.0f), new Color(93.0f/255.0f, 255.0f/255.0f, 0, 0), changeTime);
		}
	}
}
