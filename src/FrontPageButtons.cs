using UnityEngine;
/// <summary>
/// Scene changes for the menu buttons; the scene names must match scenes in the build.
/// </summary>
public class FrontPageButtons : MonoBehaviour
{
	
	// Use this for initialization
	public virtual void  Start (){
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	}
	
	public virtual void  PlayButtonPressed (){	//On Front Page
		Application.LoadLevel ("SN_LoadChooseChapter");
	}
	
	public virtual void  EquipButtonPressed (){		//Equip
		Application.LoadLevel ("SN_Equip");
	}
	
	public virtual void  SettingsButtonPressed (){
		Application.LoadLevel ("SN_Settings");
	}
	
	public virtual void  FrontPageButtonPressed (){	//GO BACK TO FRONT PAGE FROM OTHERS SCENE
		Application.LoadLevel ("SN_FrontPage");
	}
}
