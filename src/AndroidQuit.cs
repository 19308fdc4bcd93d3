/*
 * Quits the application when Escape is pressed or when the object receives a click.
 */
using UnityEngine;
public class AndroidQuit : MonoBehaviour
{
	public virtual void  Update (){
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit ();
		}
	}
	
	public virtual void  OnClick (){
		Application.Quit ();
	}
}
