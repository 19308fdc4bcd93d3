/*
 * On click, stores 6 under EquipAt in PlayerPrefs and then loads SN_Equip.
 */
using UnityEngine;
public class CSPlusDiamondsButton : MonoBehaviour
{
	public virtual void  OnClick (){
		PlayerPrefs.SetInt ("EquipAt",6);
		Application.LoadLevel ("SN_Equip");
	}
}
