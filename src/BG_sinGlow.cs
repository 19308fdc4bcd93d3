/*
 * Pulses the alpha of the BG_starBurst sprite along a sine wave every frame, using the sprite
 * found once in Start.
 */
using UnityEngine;

public class BG_sinGlow : MonoBehaviour 
{
    private float twoPi = Mathf.PI * 2;
    private float phase;
    private UISprite backgroundStarburst;
    // Use this for initialization
	public void Start () 
    {
        backgroundStarburst = (UISprite)GameObject.Find( "BG_starBurst" ).GetComponent( typeof( UISprite )) ;
    }
	
	public void Update () 
    {
        phase += Time.deltaTime * 2.6f;
        if (phase > twoPi)
        {
            phase = 0;
        }
        // Alpha runs from 0.28 to 0.48 around 0.38, and at 2.6 radians per second one cycle takes
        // about 2.4 seconds.
        backgroundStarburst.color = new Color( 1, 1, 1,( 0.38f + ( ( Mathf.Sin( phase )*0.1f ) ) ));
        
	}
}
