/*
 * Sets CollisionSphereIsHere.isFlat in Awake, then in Start gives the renderer a texture chosen at
 * random from textures.
 */
using UnityEngine;

public class TextureCoins : MonoBehaviour {

    public Texture[] textures ; 
    public int textureNum;

    public void Awake ()
    {
        CollisionSphereIsHere.isFlat = true;
    }

    public void Start () 
    {
        // The integer Random.Range excludes the length, so the index is 0 to Length - 1.
        textureNum = Random.Range (0,textures.Length);
        renderer.material.mainTexture = textures[textureNum];  
	}
}
