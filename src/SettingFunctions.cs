/*
 * Saves the music and vibration toggles to PlayerPrefs as 1 or 0; BGMusicInitial reads
 * BackgroundMusic only in Start, so a change affects music started afterwards.
 */
using UnityEngine;

[System.Serializable]
public class SettingFunctions : MonoBehaviour
{
	public virtual void Start () 
	{
		
	}
	
	public virtual void BGM(object a)
	{
		if(Boo.Lang.Runtime.RuntimeServices.ToBool(a)){
			PlayerPrefs.SetInt("BackgroundMusic",1);
		}
		else{
			PlayerPrefs.SetInt("BackgroundMusic",0);
		}		
	}
	
	public virtual void VIB(object a)
	{
		if(Boo.Lang.Runtime.RuntimeServices.ToBool(a)){
			PlayerPrefs.SetInt("Vibration",1);
		}
		else{
			PlayerPrefs.SetInt("Vibration",0);
		}		
	}
	
	public virtual void Update(){
		
	}
}
