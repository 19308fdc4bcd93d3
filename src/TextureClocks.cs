/*
 * Awake sets CollisionSphereIsHere.isFlat to true, and Start turns on one of sixteen child clocks,
 * Clock01 to Clock16, chosen at random. Awake runs before Start, so the flag is set before any
 * Start method in the scene runs.
 */
using UnityEngine;

public class TextureClocks : MonoBehaviour {

    
    public void Awake ()
    {
        CollisionSphereIsHere.isFlat = true;
    }
    
	// Use this for initialization
	public void Start () 
    {
        // The integer Random.Range excludes 17, so texNum is 1 to 16, and every value matches one
        // case.
        int texNum = Random.Range (1,17);
        
        // Each case only activates its child; the other clocks keep the active state they had in
        // the scene.
        switch (texNum)
        {
            case 1:
                transform.FindChild("Clock01").gameObject.SetActive(true);
                break;
            case 2:
                transform.FindChild("Clock02").gameObject.SetActive(true);
                break;
            case 3:
                transform.FindChild("Clock03").gameObject.SetActive(true);
                break;
            case 4:
                transform.FindChild("Clock04").gameObject.SetActive(true);
                break;
            case 5:
                transform.FindChild("Clock05").gameObject.SetActive(true);
                break;
            case 6:
                transform.FindChild("Clock06").gameObject.SetActive(true);
                break;
            case 7:
                transform.FindChild("Clock07").gameObject.SetActive(true);
                break;
            case 8:
                transform.FindChild("Clock08").gameObject.SetActive(true);
                break;
            case 9:
                transform.FindChild("Clock09").gameObject.SetActive(true);
                break;
            case 10:
                transform.FindChild("Clock10").gameObject.SetActive(true);
                break;
            case 11:
                transform.FindChild("Clock11").gameObject.SetActive(true);
                break;            
            case 12:
                transform.FindChild("Clock12").gameObject.SetActive(true);
                break;
            case 13:
                transform.FindChild("Clock13").gameObject.SetActive(true);
                break;
            case 14:
                transform.FindChild("Clock14").gameObject.SetActive(true);
                break;
            case 15:
                transform.FindChild("Clock15").gameObject.SetActive(true);
                break;
            case 16:
                transform.FindChild("Clock16").gameObject.SetActive(true);
                break;
            // With the range above, the default case is never reached.
            default:
                break;
        }     
	}
}
