/*
 * Loads the SN_ChooseChapter scene when the object receives OnClick.
 */
using UnityEngine;

[System.Serializable]
public class PlayButtonPressed : MonoBehaviour
{
	public virtual void OnClick() { Application.LoadLevel("SN_ChooseChapter"); }
}
