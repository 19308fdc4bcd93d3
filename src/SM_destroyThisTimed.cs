/*
 * Destroys its own GameObject five seconds after Start.
 */
using UnityEngine;
public class SM_destroyThisTimed : MonoBehaviour
{
	private float destroyTime = 5;
	
	// Use this for initialization
	public virtual void  Start (){
		Destroy(this.gameObject, destroyTime);
	}
	
	public virtual void  Update (){
	}
	
}
