/*
 * Loads the scene SN_ChooseChapter when the attached button is clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class CHGameOverContinueButton : MonoBehaviour 
{
	public virtual void OnClick() => Application.LoadLevel("SN_ChooseChapter");
}
