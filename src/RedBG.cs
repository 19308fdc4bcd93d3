/*
 * Fades the GUITexture from red to grey in 0.2 s whenever the static changeTime is set to 0. Start
 * sets it to 1, so no fade runs at first.
 */
using UnityEngine;
public class RedBG : MonoBehaviour
{
	private Color BGColor;
	public static float changeTime;

	public virtual void  Start (){
		changeTime = 1f;
	}
	
	public virtual void  Update (){
		if(changeTime < 1f){
			changeTime += 5 * Time.deltaTime;
			guiTexture.color = Color.Lerp(new Color(1f,0.1f,0.1f,1),new Color(0.3f,0.3f,0.3f,1),changeTime);
		}
	}
	
}
