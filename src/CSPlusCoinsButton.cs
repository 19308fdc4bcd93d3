/*
 * On click, stores 14 under EquipAt in PlayerPrefs and then loads SN_Equip.
 */
using UnityEngine;
public class CSPlusCoinsButton : MonoBehaviour
{
	public virtual void  OnClick (){
		PlayerPrefs.SetInt ("EquipAt",14);
		Application.LoadLevel ("SN_Equip");
	}
}
