/*
 * Fades a purple overlay from opaque to clear whenever another script sets changeTime below 1.
 */
using UnityEngine;

[System.Serializable]
public class CHBGBallWarning : MonoBehaviour
{
	private Color BGColor;
	[System.NonSerialized]
	public static float changeTime;
			
	public virtual void Start () 
	{
		// 2 keeps Update idle; a fade from 0 lasts about 0.5 s.
		changeTime  = 2;
	}
	
	public virtual void Update () 
	{
		if(changeTime < 1.0f){
			changeTime += Time.deltaTime*2;
			renderer.material.color = Color.Lerp(new Color(152.0f/255.0f, 53.0f/255.0f, 255.0f/255.0f, 255.0f/255.0f), new Color(152.0f/255.0f, 53.0f/255.0f, 255.0f/255.0f, 0), changeTime);
		}
	}
}
