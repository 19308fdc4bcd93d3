/*
 * Returns to the SN_FrontPage scene on a click or when Escape is pressed.
 */
using UnityEngine;
public class CSFrontPageButton : MonoBehaviour
{
	public virtual void  OnClick (){
		Application.LoadLevel ("SN_FrontPage");
	}
	
	public virtual void  Update (){
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel("SN_FrontPage");
		}
	}
}
