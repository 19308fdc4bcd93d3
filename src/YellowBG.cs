/*
 * Sets the GUITexture colour between yellow and grey from the static changeTime, which rises by
 * one per second up to 3.
 */
using UnityEngine;
public class YellowBG : MonoBehaviour
{
	private Color BGColor;
	public static float changeTime;
	private float stayTime;

	public virtual void  Start (){
		changeTime = 2f;
		stayTime = 1f;
	}
	
	public virtual void  Update (){
		if(changeTime < 3f){
			changeTime += Time.deltaTime;
			// Color.Lerp clamps t, so any changeTime of 1 or more gives plain grey. Starting from
			// 0, the fade takes one second.
			guiTexture.color = Color.Lerp(new Color(4f,4f,0f,1),new Color(0.3f,0.3f,0.3f,1),changeTime);
		}
	}
	
}
