/*
 * Stretches its quad to the screen's aspect and tiles the main texture so about one texel lands on
 * each screen pixel.
 */
using UnityEngine;

[System.Serializable]
public class BackgroundAutoSize : MonoBehaviour
{
	private Texture texture;
   
    private float resHeight;
    private float resWidth;
    private float aspectRatio;
    private float imgHeight;
    private float imgWidth;
   
    private float tilingX;
    private float tilingY;
	
	public virtual void Start () 
	{
		resHeight = Screen.height;
	    resWidth = Screen.width;
	    aspectRatio = resWidth / resHeight;
		// Height stays 20 units and width follows the aspect, e.g. 1920x1080 gives 35.56 by 20.
		transform.localScale = new Vector3(20*aspectRatio, 20, 1);
		transform.localPosition = new Vector3(0,0,12);
       
	    texture = renderer.material.GetTexture ("_MainTex");
        imgWidth = texture.width;
        imgHeight = texture.height;
       
        // Dividing by the float imgWidth avoids integer truncation, e.g. 1920/512 tiles 3.75
        // times.
        tilingX = Screen.width / imgWidth;
        tilingY = Screen.height / imgHeight;
       
        renderer.material.mainTextureScale = new Vector2(tilingX, tilingY);
	}
}
