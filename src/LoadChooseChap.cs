/*
 * Loads the chapter-choice scene asynchronously while a radial sprite's fill follows the load
 * progress scaled by 1.2 (progress 0.5 shows 0.6). Start finds the sprite before starting the
 * load, and Update loads the scene directly once progress reaches 1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LoadChooseChap : MonoBehaviour {

UISprite fillRadialSprite;

	public IEnumerator Start () {
		fillRadialSprite = (UISprite) GameObject.Find("Foreground (Radial360)").GetComponent(typeof(UISprite));
    	yield return StartCoroutine( LoadLevelWithProgress( "SN_ChooseChapter" ) );
	}
	
	AsyncOperation async;
	
 	public IEnumerator LoadLevelWithProgress( string levelToLoad ) {
		async = Application.LoadLevelAsync( levelToLoad );
     
		while( !async.isDone ) {
			fillRadialSprite.fillAmount = async.progress*1.2f ;
			yield return null;
   		}
 	}
 
 	public void Update () {
 	
    if( async.progress >= 1 )	Application.LoadLevel( "SN_ChooseChapter" );

 	
	}

}
