/*
 * Starts a chapter. Each StartCH handler stores its chapter number under the PlayerPrefs key
 * ChapterAt, asks Unity to load the scene with the matching two-digit SN_CH suffix, and then
 * activates LoadingObject. The sixteen handlers differ only in that number and scene name.
 */
using UnityEngine;

public class StartButtonPressed : MonoBehaviour {

    /// <summary>
    /// Set in the Inspector; if it is left empty, SetActive throws after the load has already been
    /// requested.
    /// </summary>
    public GameObject LoadingObject;

	public void StartCH01() {
        // The chapter number is written before the load is requested, so it is stored by the time
        // the new scene starts.
        PlayerPrefs.SetInt("ChapterAt",1);
        Application.LoadLevel("SN_CH01");
        // The load request comes first and the loading object is activated second, both within
        // this same call.
        LoadingObject.SetActive(true);
    }
	
	public void StartCH02() {
        PlayerPrefs.SetInt("ChapterAt",2);
        Application.LoadLevel("SN_CH02");
        LoadingObject.SetActive(true);
    }
	
	public void StartCH03() {
        PlayerPrefs.SetInt("ChapterAt",3);
        Application.LoadLevel("SN_CH03");
        LoadingObject.SetActive(true);
    }
	
	public void StartCH04() {
        PlayerPrefs.SetInt("ChapterAt",4);
        Application.LoadLevel("SN_CH04");
        LoadingObject.SetActive(true);
    }
	
	public void StartCH05() {
        PlayerPrefs.SetInt("ChapterAt",5);
        Application.LoadLevel("SN_CH05");
        LoadingObject.SetActive(true);
    }
	
	public void StartCH06() {
        PlayerPrefs.SetInt("ChapterAt",6);
        Application.LoadLevel("SN_CH06");
        LoadingObject.SetActive(true);
    }
	
	public void StartCH07() {
        PlayerPrefs.SetInt("ChapterAt",7);
        Application.LoadLevel("SN_CH07");
        LoadingObject.SetActive(true);
    }
	
	public void StartCH08() {
        PlayerPrefs.SetInt("ChapterAt",8);
        Application.LoadLevel("SN_CH08");
        LoadingObject.SetActive(true);
    }
	
	public void StartCH09() {
        PlayerPrefs.SetInt("ChapterAt",9);
        Application.LoadLevel("SN_CH09");
        LoadingObject.SetActive(true);
    }
	
	public void StartCH10() {
        PlayerPrefs.SetInt("ChapterAt",10);
        Application.LoadLevel("SN_CH10");
        LoadingObject.SetActive(true);
    }
	
	public void StartCH11() {
        PlayerPrefs.SetInt("ChapterAt",11);
        Application.LoadLevel("SN_CH11");
        LoadingObject.SetActive(true);
    }
	
	public void StartCH12() {
        PlayerPrefs.SetInt("ChapterAt",12);
        Application.LoadLevel("SN_CH12");
        LoadingObject.SetActive(true);
    }
	
	public void StartCH13() {
        PlayerPrefs.SetInt("ChapterAt",13);
        Application.LoadLevel("SN_CH13");
        LoadingObject.SetActive(true);
    }
	
	public void StartCH14() {
        PlayerPrefs.SetInt("ChapterAt",14);
        Application.LoadLevel("SN_CH14");
        LoadingObject.SetActive(true);
    }
	
	public void StartCH15() {
        PlayerPrefs.SetInt("ChapterAt",15);
        Application.LoadLevel("SN_CH15");
        LoadingObject.SetActive(true);
    }

	/// <summary>
	/// As in every handler, the stored number and the scene suffix stay in step: 16 and SN_CH16.
	/// </summary>
	public void StartCH16() {
        PlayerPrefs.SetInt("ChapterAt",16);
        Application.LoadLevel("SN_CH16");
        LoadingObject.SetActive(true);
    }

}
