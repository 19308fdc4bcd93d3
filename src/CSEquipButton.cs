/*
 * On click, stores 1 under EquipAt in PlayerPrefs and then loads the SN_Equip scene.
 */
using UnityEngine;
public class CSEquipButton : MonoBehaviour
{
	public virtual void  OnClick (){
		PlayerPrefs.SetInt ("EquipAt",1);
		Application.LoadLevel ("SN_Equip");
	}
}
