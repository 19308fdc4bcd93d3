/*
 * Sizes a frame quad slightly narrower than the full backdrop and sets its translucent black tint
 * from the stored chapter number.
 */
using UnityEngine;

[System.Serializable]
public class BackgroundFrameAutoSize : MonoBehaviour
{
	private float resHeight;
    private float resWidth;
    private float aspectRatio;
	
	public virtual void Start () 
	{
		resHeight = Screen.height;
	    resWidth = Screen.width;
	    aspectRatio = resWidth / resHeight;
		// Width is 2.75 units less than a full backdrop, and the 1.375 x offset keeps the right
		// edge at 10*aspect, leaving the gap on the left.
		transform.localScale = new Vector3(20*aspectRatio-2.75f, 20, 1);
		transform.localPosition = new Vector3(1.375f,0,11.5f);
		// Opaque black stays when ChapterAt is unset (GetInt gives 0) or outside 1 to 16, since
		// the default case changes nothing.
		renderer.material.color = new Color(0, 0, 0, 1);
		
		int chapNum = PlayerPrefs.GetInt("ChapterAt");
		
		switch(chapNum)
		{
			// Alpha is a byte value over 255, e.g. 150/255 is about 0.59.
			case 1 : renderer.material.color = new Color(0, 0, 0, 150/255.0f); break;
	  		case 2 : renderer.material.color = new Color(0, 0, 0, 88/255.0f); break;
			case 3 : renderer.material.color = new Color(0, 0, 0, 68/255.0f); break;
			case 4 : renderer.material.color = new Color(0, 0, 0, 88/255.0f); break;
			case 5 : renderer.material.color = new Color(0, 0, 0, 138/255.0f); break;
			case 6 : renderer.material.color = new Color(0, 0, 0, 58/255.0f); break;
			case 7 : renderer.material.color = new Color(0, 0, 0, 92/255.0f); break;
			case 8 : renderer.material.color = new Color(0, 0, 0, 150/255.0f); break;
			case 9 : renderer.material.color = new Color(0, 0, 0, 50/255.0f); break;
			case 10 : renderer.material.color = new Color(0, 0, 0, 188/255.0f); break;
			case 11 : renderer.material.color = new Color(0, 0, 0, 200/255.0f); break;
			case 12 : renderer.material.color = new Color(0, 0, 0, 50/255.0f); break;
			case 13 : renderer.material.color = new Color(0, 0, 0, 68/255.0f); break;
			case 14 : renderer.material.color = new Color(0, 0, 0, 88/255.0f); break;
			case 15 : renderer.material.color = new Color(0, 0, 0, 122/255.0f); break;
			case 16 : renderer.material.color = new Color(0, 0, 0, 168/255.0f); break;
			default: break;
		}
	}
}
