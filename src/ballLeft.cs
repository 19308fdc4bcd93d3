/*
 * Keeps the shared static ball count and shows it on the balls-count label. When fewer than six
 * balls remain, it sets CHBGBallWarning.changeTime to zero.
 */
using System;
using UnityEngine;

[Serializable]
public class ballLeft : MonoBehaviour {
	
	public static float ballQuantity = 500;
	private UILabel ballCountLabel;
	private GameObject ballsWarning;

    public void Start()
	{
		ballsWarning = GameObject.Find("BallsWarning");
	    BallsCountDisplay();	
	}	
	
	

	public void Update () {
	 
	}
	
	public void BallsCountDisplay()
	{
		ballCountLabel = (UILabel) GameObject.Find("Label (Balls Count)").GetComponent(typeof(UILabel));
		ballCountLabel.text = ballQuantity.ToString();
		
		
		if(ballQuantity<6)
		{
			CHBGBallWarning.changeTime = 0;
		}
		
		
	}

}
