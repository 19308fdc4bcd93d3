using UnityEngine;
/// <summary>
/// Splash screen that scrolls the starfield and moves to the front page after 2 seconds.
/// </summary>
public class AirglowLogo : MonoBehaviour
{
	
	private float displayDuration = 2f;
	private float timePassed;
	private UITexture starfield;
	private float u ;
	private float v ;
	private float timeLeft ;

	public virtual void  Start (){
		starfield = (UITexture) GameObject.Find("Airglow Logo BG").GetComponent (typeof(UITexture));		//Find the Logo
		// timeLeft starts at the display time and falls by one per second, so the scroll slows to
		// a stop near the scene change.
		timeLeft = displayDuration;
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		timePassed += Time.deltaTime;
		if (timePassed > displayDuration) {
			Application.LoadLevel("SN_FrontPage");
		}
		
		u += 0.009f * Time.deltaTime * timeLeft;
		v += 0.03f * Time.deltaTime * timeLeft;
		// A 10 by 5 UV rect tiles the texture; it needs repeat wrap mode.
		starfield.uvRect = new Rect (u, v, 10, 5);
		timeLeft -= Time.deltaTime;
	}
}
