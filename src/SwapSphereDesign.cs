/*
 * Shows one decoration child of this sphere per chapter. Update polls the static
 * ChapterStopAt.oldChapterStop every frame. When it differs from the last value seen, Update
 * starts Swappy, records the value and wakes the rigidbody. Swappy waits a random fraction of a
 * second, hides all sixteen design children, and then enables the one mapped to the chapter
 * number.
 */
using UnityEngine;
using System.Collections;

public class SwapSphereDesign : MonoBehaviour {
       
	public GameObject scriptsHolder;
    /// <summary>
    /// Starts at 0, so a nonzero chapter in the static value triggers a swap on the first frame.
    /// </summary>
    private int chapStop; // the var being checked to change design

    private int chapStopFresh; // the var being set from an outside source
    // Use this for initialization
	void Start () 
    {
	}
	
	public void Update () 
    {
        chapStopFresh = ChapterStopAt.oldChapterStop;
        // Comparing against the cached value starts Swappy once per change rather than on every
        // frame.
        if ( chapStop != chapStopFresh )
        {
            StartCoroutine( Swappy( chapStopFresh ) );
            // Updated right after the coroutine starts, so the next frame sees no change even
            // while Swappy is still waiting.
            chapStop = chapStopFresh;
            // rigidbody is the legacy shortcut to the attached Rigidbody and is null if there is
            // none, in which case WakeUp throws.
            rigidbody.WakeUp();
        }
	}
	
	public IEnumerator Swappy( int chapNum )
    {   
        // The float overload gives any delay from 0 to 0.5 seconds; if the chapter changes twice
        // within that time, the coroutine whose wait ends later sets the design.
        float theWait = Random.Range( 0, 0.5f );
        yield return new WaitForSeconds( theWait );
        // Every child is turned off first so that at most one stays on afterwards; FindChild
        // returns null for a missing name, and the chained call then throws.
        transform.FindChild( "S_AvengersMeetAutobots" ).gameObject.SetActive( false );
        transform.FindChild( "S_AWalkInTheForest"     ).gameObject.SetActive( false );
        transform.FindChild( "S_Complement"           ).gameObject.SetActive( false );        
        transform.FindChild( "S_GroovyRainbows"       ).gameObject.SetActive( false );
        transform.FindChild( "S_HappyWinterHolidays"  ).gameObject.SetActive( false );
        transform.FindChild( "S_LetsGoToTheBeach"     ).gameObject.SetActive( false );
        transform.FindChild( "S_ShadesOfGrey"         ).gameObject.SetActive( false );
        transform.FindChild( "S_SoothingToTheEyes"    ).gameObject.SetActive( false );
        
        transform.FindChild( "SS_Clocks"              ).gameObject.SetActive( false );
        transform.FindChild( "SS_Coins"               ).gameObject.SetActive( false );
        transform.FindChild( "SS_Flags"               ).gameObject.SetActive( false );
        transform.FindChild( "SS_Fruits"              ).gameObject.SetActive( false );
        transform.FindChild( "SS_Planets"             ).gameObject.SetActive( false );
        transform.FindChild( "SS_PoolBalls"           ).gameObject.SetActive( false );
        transform.FindChild( "SS_RoadSigns"           ).gameObject.SetActive( false );
        transform.FindChild( "SS_SportsBalls"         ).gameObject.SetActive( false ); 
        
        // Odd chapters pick an S_ design and even ones an SS_ design; for example, chapter 6 shows
        // SS_Coins.
        switch (chapNum)
        {
            case 1:
                transform.FindChild( "S_SoothingToTheEyes" ).gameObject.SetActive( true );
                break;
            case 2:
                transform.FindChild( "SS_PoolBalls" ).gameObject.SetActive( true );
                break;
            case 3:
                transform.FindChild( "S_AWalkInTheForest" ).gameObject.SetActive( true );
                break;
            case 4:
                transform.FindChild( "SS_RoadSigns" ).gameObject.SetActive( true );
                break;
            case 5:
                transform.FindChild( "S_AvengersMeetAutobots" ).gameObject.SetActive( true );
                break;
            case 6:
                transform.FindChild( "SS_Coins" ).gameObject.SetActive( true );
                break;
            case 7:
                transform.FindChild( "S_ShadesOfGrey" ).gameObject.SetActive( true );
                break;
            case 8:
                transform.FindChild( "SS_Fruits" ).gameObject.SetActive( true );
                break;
            case 9:
                transform.FindChild( "S_Complement" ).gameObject.SetActive( true );
                break;
            case 10:
                transform.FindChild( "SS_Planets" ).gameObject.SetActive( true );
                break;
            case 11:
                transform.FindChild( "S_HappyWinterHolidays" ).gameObject.SetActive( true );
                break;
            case 12:
                transform.FindChild( "SS_Clocks" ).gameObject.SetActive( true );
                break;
            case 13:
                transform.FindChild( "S_LetsGoToTheBeach" ).gameObject.SetActive( true );
                break;
            case 14:
                transform.FindChild( "SS_SportsBalls" ).gameObject.SetActive( true );
                break;
            case 15:
                transform.FindChild( "S_GroovyRainbows" ).gameObject.SetActive( true );
                break;
            case 16:
                transform.FindChild( "SS_Flags" ).gameObject.SetActive( true );
                break;
            // Chapter 17, like any number outside 1 to 16, leaves every design hidden.
            case 17:
                break;          
        }
    }
}
