/*
 * On click, calls Unpause on the continue button's CHUnpause, loads SN_ChooseChapter and sets
 * timeScale back to 1.
 */
using System;

[System.Serializable]
public class CHMenuButton : UnityEngine.MonoBehaviour
{
    public virtual void  OnClick()
    {
        (((CHUnpause)(UnityEngine.GameObject.Find("Button (paused-continue)").GetComponent(typeof(CHUnpause))))).Unpause();
        UnityEngine.Application.LoadLevel("SN_ChooseChapter");
        UnityEngine.Time.timeScale = 1;
    }
}
