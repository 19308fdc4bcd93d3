/*
 * Quits the application when the Escape key is pressed.
 */
using UnityEngine;
public class QuitGame : MonoBehaviour
{
	public virtual void  Update (){
		if(Input.GetKeyDown (KeyCode.Escape))
				Application.Quit();	
	}
	
}
