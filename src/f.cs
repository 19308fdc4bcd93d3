/*
 * On the first run, when RunFirstTime reads 0, seeds PlayerPrefs with chapter 1, 10000 coins and
 * 20 diamonds, and turns music and vibration on.
 */
using UnityEngine;
public class f : MonoBehaviour
{
	public virtual void  Awake (){
		int firstTime = PlayerPrefs.GetInt ("RunFirstTime");
		if (firstTime == 0) {
			PlayerPrefs.SetInt("ChapterAt", 1);
			PlayerPrefs.SetInt ("coins", 10000);
			PlayerPrefs.SetInt ("diamonds", 20);
			// Storing 1 here stops the seeding on later launches.
			PlayerPrefs.SetInt ("RunFirstTime", 1);
			PlayerPrefs.SetInt ("BackgroundMusic", 1);
			PlayerPrefs.SetInt ("Vibration", 1);
		}
	}
	
}
