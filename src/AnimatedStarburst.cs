using UnityEngine;
/// <summary>
/// Turns slowly, 3.6 degrees per second, about once every 100 seconds.
/// </summary>
public class AnimatedStarburst : MonoBehaviour
{
	// Update is called once per frame
	public virtual void  Update (){
		transform.Rotate(0f,0f,-3.6f * Time.deltaTime);
	}
}
