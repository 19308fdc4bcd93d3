/*
 * Mutes its audio if stored BackgroundMusic is 0 or unset; otherwise plays.
 */
using UnityEngine;

[System.Serializable]
public class BGMusicInitial : MonoBehaviour
{
	public virtual void Start () 
	{
		if(PlayerPrefs.GetInt("BackgroundMusic") == 0){
				audio.mute = true;
			} 
			else{
				audio.Play ();
			}
	}
}
