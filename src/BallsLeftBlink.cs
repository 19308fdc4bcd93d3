using UnityEngine;
using System.Collections;

[System.Serializable]
public class BallsLeftBlink : MonoBehaviour
{
	private UILabel ballCountUILabel;
	public int i = 12;
	
	public virtual void Start() {
		ballCountUILabel = GameObject.Find("Label (Balls Count)").GetComponent(typeof(UILabel)) as UILabel;
	}

	/// <summary>
	/// Resets the field i that the coroutine counts with, so every call blinks 12 times.
	/// </summary>
	public virtual void BlinkBallsLeft() 
	{
		i = 0;
		StartCoroutine(AAA());
	}
  	public virtual IEnumerator AAA () {
  		// 12 cycles of 0.05 s yellow and 0.05 s dark grey, about 1.2 s in all.
  		while (i < 12 ) {
            ballCountUILabel.color = Color.yellow;
			yield return new WaitForSeconds(0.05f);
            ballCountUILabel.color = new Color(43.0f/255.0f, 43.0f/255.0f, 43.0f/255.0f, 1);
			yield return new WaitForSeconds(0.05f);
			
			i++;
         } 
         i = 0; 
      } 
}
