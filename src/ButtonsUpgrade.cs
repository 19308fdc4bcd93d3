/*
 * Buys level upgrades for five powers. Start takes per-level tables from InitialsEquip. Each Up
 * method reads the power's stored level from PlayerPrefs and picks the payment route from that
 * power's cur table at that level. For coin or diamond payment it deducts the price from the pay
 * table, raises the stored level by one, refreshes the balance labels and asks the InitialsEquip
 * on the same GameObject to redisplay the power. The in-app route only sends a message to the
 * UnibillScriptHolder object, and a failed balance check raises a popup for four seconds.
 */
using UnityEngine; 
using System.Collections;

public class ButtonsUpgrade : MonoBehaviour {
	
    /// <summary>
    /// Found by name in Start; if it is null, every in-app branch throws on SendMessage.
    /// </summary>
    private GameObject unibillScriptHolder;  
	
	/// <summary>
	/// For each power, the pay table holds the price per level and the cur table the payment route
	/// per level: 0 means coins, 1 diamonds, 2 in-app, and any other value blocks the purchase.
	/// </summary>
	private float[] payAddBalls;
    private int[] curAddBalls;
    private int[] ballsToAdd;

    private float[] paySlowTime;
    private int[] curSlowTime;
    private int[] timeToSlow;

    private float[] payStickyTrap;
    private int[] curStickyTrap;
    private int[] timeToStick;

    private float[] payTimeBomb;
    private int[] curTimeBomb;
    private float[] blastRadius;

    private float[] payRayTurret;
    private int[] curRayTurret;
    private int[] timeToZap;

	/// <summary>
	/// Each Up method overwrites its field from PlayerPrefs before reading it, so no level carries
	/// over between calls.
	/// </summary>
	int lvlAddBalls;
	int lvlSlowTime;
	int lvlStickyTrap;
	int lvlTimeBomb;
	int lvlRayTurret;
   
    public void Start () 
	{
        // call the power stats
        unibillScriptHolder = GameObject.Find( "UnibillScriptHolder" );

        // Start must run before any Up method, or these tables are still null when indexed.
        payAddBalls = InitialsEquip.payAddBalls;
        curAddBalls = InitialsEquip.curAddBalls;
        ballsToAdd = InitialsEquip.ballsToAdd;

        paySlowTime = InitialsEquip.paySlowTime;
        curSlowTime = InitialsEquip.curSlowTime;
        timeToSlow = InitialsEquip.timeToSlow;

        payStickyTrap = InitialsEquip.payStickyTrap;
        curStickyTrap = InitialsEquip.curStickyTrap;
        timeToStick = InitialsEquip.timeToStick;

        payTimeBomb = InitialsEquip.payTimeBomb;
        curTimeBomb = InitialsEquip.curTimeBomb;
        blastRadius = InitialsEquip.blastRadius;

        payRayTurret = InitialsEquip.payRayTurret;
        curRayTurret = InitialsEquip.curRayTurret;
        timeToZap = InitialsEquip.timeToZap;
    }
	
    public void UpAddBalls() 
    {	
		// The level is a 0-based index into both tables; a key never written reads as 0, and a
		// level at or past a table's length makes the lookup throw IndexOutOfRangeException.
		lvlAddBalls = PlayerPrefs.GetInt( "PowerAddBallsLvl" );
        int x = curAddBalls[ lvlAddBalls ];
        
        // Route 0 charges coins; route 1 reads the same price entry but charges diamonds.
        if ( x == 0 )
        {
            // The balance must be strictly greater than the float price, and the cast truncates
            // the difference: 1000 coins against a price of 250.5 leave 749.
            if ( PlayerPrefs.GetInt( "coins" ) > payAddBalls[ lvlAddBalls ] ) 
            {                
                PlayerPrefs.SetInt( "coins", (int)( PlayerPrefs.GetInt( "coins" ) - payAddBalls[ lvlAddBalls ] ) );
                // The level rises only after payment, so the next call reads the next entry of
                // both tables.
                PlayerPrefs.SetInt( "PowerAddBallsLvl", PlayerPrefs.GetInt( "PowerAddBallsLvl" ) + 1 );
                DisplayUpdatedCAndD();
                // Started as a coroutine on this component, so the redisplay can go on after
                // UpAddBalls returns.
                StartCoroutine( ( (InitialsEquip)GetComponent( typeof( InitialsEquip ) ) ).DisplayAddBalls() );
            } 
            else
            {
                StartCoroutine( NotEnoughCoins() );
            }
        } 
        else if ( x == 1 ) // so you can buy with diamonds with the same int
        {
            if ( PlayerPrefs.GetInt( "diamonds" ) > payAddBalls[ lvlAddBalls ] ) 
            {                
                PlayerPrefs.SetInt( "diamonds", (int)( PlayerPrefs.GetInt( "diamonds" ) - payAddBalls[ lvlAddBalls ] ) );
                PlayerPrefs.SetInt( "PowerAddBallsLvl", PlayerPrefs.GetInt( "PowerAddBallsLvl" ) + 1 );
                DisplayUpdatedCAndD();
                StartCoroutine( ( (InitialsEquip)GetComponent( typeof( InitialsEquip ) ) ).DisplayAddBalls() );
            } 
            else
            {
                StartCoroutine( NotEnoughDiamonds() );
            }
        } 
        else if ( x == 2 ) // for in app purchases
        {
            // This method changes neither balances nor the level on the in-app route.
            unibillScriptHolder.SendMessage( "BuyUpgradeAddBalls" );
        } 
        else                 
        {
            // Reached for any route value other than 0, 1 or 2, and it only logs.
            print( "Ops. The Upgrade button shouldn't be showing." );
        }
    }
    
    public void UpSlowTime() 
    {	
		lvlSlowTime = PlayerPrefs.GetInt( "PowerSlowTimeLvl" );
        // Same steps as UpAddBalls, using the PowerSlowTimeLvl key and the slow-time tables.
        int x = curSlowTime[ lvlSlowTime ];
        
        if ( x == 0 ) 
        {
            if ( PlayerPrefs.GetInt( "coins" ) > paySlowTime[ lvlSlowTime ] ) 
            {              
                PlayerPrefs.SetInt( "coins", (int)( PlayerPrefs.GetInt( "coins" ) - paySlowTime[ lvlSlowTime ] ) );
                PlayerPrefs.SetInt( "PowerSlowTimeLvl", PlayerPrefs.GetInt( "PowerSlowTimeLvl" ) + 1 );
                // Unlike the other four powers, the redisplay for slow time is a plain call to
                // DisplaySlowTime, not a started coroutine.
                DisplayUpdatedCAndD();
                ( (InitialsEquip)GetComponent( typeof( InitialsEquip ) ) ).DisplaySlowTime();
			} 
            else 
            {
                StartCoroutine( NotEnoughCoins() );
            }
		} 
        else if ( x == 1 ) 
        {
            if ( PlayerPrefs.GetInt( "diamonds" ) > paySlowTime[ lvlSlowTime ] ) 
            {              
                PlayerPrefs.SetInt( "diamonds", (int)( PlayerPrefs.GetInt( "diamonds" ) - paySlowTime[ lvlSlowTime ] ) );
                PlayerPrefs.SetInt( "PowerSlowTimeLvl", PlayerPrefs.GetInt( "PowerSlowTimeLvl" ) + 1 );
                DisplayUpdatedCAndD();
                ( (InitialsEquip)GetComponent( typeof( InitialsEquip ) ) ).DisplaySlowTime();
			} 
            else 
            {
                StartCoroutine( NotEnoughDiamonds() );
            }
		} 
        else if ( x == 2 ) 
        {
            unibillScriptHolder.SendMessage( "BuyUpgradeSlowTime" );
		} 
        else
        {
            print( "Ops. The Upgrade button shouldn't be showing." );
		}
	}

	/// <summary>
	/// Same steps as UpAddBalls, using the PowerStickyTrapLvl key and the sticky-trap tables.
	/// </summary>
	public void UpStickyTrap() 
	{	
		lvlStickyTrap = PlayerPrefs.GetInt( "PowerStickyTrapLvl" );
        int x = curStickyTrap[ lvlStickyTrap ];

        if ( x == 0 ) 
        {
            if ( PlayerPrefs.GetInt( "coins" ) > payStickyTrap[ lvlStickyTrap ] ) 
            { 
                PlayerPrefs.SetInt( "coins", (int)( PlayerPrefs.GetInt( "coins" ) - payStickyTrap[ lvlStickyTrap ] ) );
                PlayerPrefs.SetInt( "PowerStickyTrapLvl", PlayerPrefs.GetInt( "PowerStickyTrapLvl" ) + 1 );
                DisplayUpdatedCAndD();
                StartCoroutine( ( (InitialsEquip)GetComponent( typeof( InitialsEquip ) ) ).DisplayStickyTrap() );
			} 
            else
            {
                StartCoroutine( NotEnoughCoins() );
            }
        } 
        else if ( x == 1 )
        {
            // With 30 diamonds and a price of 30, this check fails and NotEnoughDiamonds runs
            // instead.
            if ( PlayerPrefs.GetInt( "diamonds" ) > payStickyTrap[ lvlStickyTrap ] ) 
            { 
                PlayerPrefs.SetInt( "diamonds", (int)( PlayerPrefs.GetInt( "diamonds" ) - payStickyTrap[ lvlStickyTrap ] ) );
                PlayerPrefs.SetInt( "PowerStickyTrapLvl", PlayerPrefs.GetInt( "PowerStickyTrapLvl" ) + 1 );
                DisplayUpdatedCAndD();
                StartCoroutine( ( (InitialsEquip)GetComponent( typeof( InitialsEquip ) ) ).DisplayStickyTrap() );
			} 
            else
            {
                StartCoroutine( NotEnoughDiamonds() );
            }
        } 
        else if ( x == 2 ) 
        {
            unibillScriptHolder.SendMessage( "BuyUpgradeStickyTrap" );
        } 
        else
        {
            print( "Ops. The Upgrade button shouldn't be showing." );
        }
    }

    public void UpTimeBomb() 
    {	
		// Same steps as UpAddBalls, using the PowerTimeBombLvl key and the time-bomb tables.
		lvlTimeBomb = PlayerPrefs.GetInt( "PowerTimeBombLvl" );
        int x = curTimeBomb[ lvlTimeBomb ];

        if ( x == 0 ) 
        { 
            if ( PlayerPrefs.GetInt( "coins" ) > payTimeBomb[ lvlTimeBomb ] ) 
            {
                PlayerPrefs.SetInt( "coins", (int)( PlayerPrefs.GetInt( "coins" ) - payTimeBomb[ lvlTimeBomb ] ) );
                PlayerPrefs.SetInt( "PowerTimeBombLvl", PlayerPrefs.GetInt( "PowerTimeBombLvl" ) + 1 );
                DisplayUpdatedCAndD();
                StartCoroutine( ( (InitialsEquip)GetComponent( typeof( InitialsEquip ) ) ).DisplayTimeBomb() );
			} 
            else
            {
                StartCoroutine( NotEnoughCoins() );
            }
        } 
        else if ( x == 1 ) 
        { 
            if ( PlayerPrefs.GetInt( "diamonds" ) > payTimeBomb[ lvlTimeBomb ] ) 
            {
                PlayerPrefs.SetInt( "diamonds", (int)( PlayerPrefs.GetInt( "diamonds" ) - payTimeBomb[ lvlTimeBomb ] ) );
                PlayerPrefs.SetInt( "PowerTimeBombLvl", PlayerPrefs.GetInt( "PowerTimeBombLvl" ) + 1 );
                DisplayUpdatedCAndD();
                StartCoroutine( ( (InitialsEquip)GetComponent( typeof( InitialsEquip ) ) ).DisplayTimeBomb() );
			} 
            else
            {
                StartCoroutine( NotEnoughDiamonds() );
            }
        } 
        else if ( x == 2 ) 
        {
            unibillScriptHolder.SendMessage( "BuyUpgradeTimeBomb" );
		} 
        else
        {
            print( "Ops. The Upgrade button shouldn't be showing." );
		}
	}

	/// <summary>
	/// Same steps as UpAddBalls, using the PowerRayTurretLvl key and the ray-turret tables.
	/// </summary>
	public void UpRayTurret() 
	{	
		lvlRayTurret = PlayerPrefs.GetInt( "PowerRayTurretLvl" );
        int x = curRayTurret[ lvlRayTurret ];

        if ( x == 0 ) 
        {
            if ( PlayerPrefs.GetInt( "coins" ) > payRayTurret[ lvlRayTurret ] ) 
            {
                PlayerPrefs.SetInt( "coins", (int)( PlayerPrefs.GetInt( "coins" ) - payRayTurret[ lvlRayTurret ] ) );
                PlayerPrefs.SetInt( "PowerRayTurretLvl", PlayerPrefs.GetInt( "PowerRayTurretLvl" ) + 1 );
                DisplayUpdatedCAndD();
                StartCoroutine( ( (InitialsEquip)GetComponent( typeof( InitialsEquip ) ) ).DisplayRayTurret() );
			} 
            else
            {
                StartCoroutine( NotEnoughCoins() );
            }
        } 
        else if ( x == 1 ) 
        {
            if ( PlayerPrefs.GetInt( "diamonds" ) > payRayTurret[ lvlRayTurret ] ) 
            {
                PlayerPrefs.SetInt( "diamonds", (int)( PlayerPrefs.GetInt( "diamonds" ) - payRayTurret[ lvlRayTurret ] ) );
                PlayerPrefs.SetInt( "PowerRayTurretLvl", PlayerPrefs.GetInt( "PowerRayTurretLvl" ) + 1 );
                DisplayUpdatedCAndD();
                StartCoroutine( ( (InitialsEquip)GetComponent( typeof( InitialsEquip ) ) ).DisplayRayTurret() );
			} 
            else
            {
                StartCoroutine( NotEnoughDiamonds() );
            }
        } 
        else if ( x == 2 ) 
        {
            unibillScriptHolder.SendMessage( "BuyUpgradeRayTurret" );
        } 
        else
        {
            print( "Ops. The Upgrade button shouldn't be showing." );
        }
    }    
    
    /// <summary>
    /// Same cycle as the popup coroutine in ButtonsBuy: y = 0 brings the popup in, and after four
    /// seconds it returns to -1200.
    /// </summary>
    public IEnumerator NotEnoughCoins() 
    {	
		GameObject.Find( "Popup Not Enough Coins" ).transform.position = new Vector3( 
			GameObject.Find( "Popup Not Enough Coins" ).transform.position.x,
			0 ,
			GameObject.Find( "Popup Not Enough Coins" ).transform.position.z
			);
		// Overlapping calls each hide the popup four seconds after their own start, not after the
		// latest one.
		yield return new WaitForSeconds( 4 );
		GameObject.Find( "Popup Not Enough Coins" ).transform.position = new Vector3( 
			GameObject.Find( "Popup Not Enough Coins" ).transform.position.x,
			-1200,
			GameObject.Find( "Popup Not Enough Coins" ).transform.position.z
			);
    }
	
    /// <summary>
    /// Diamonds popup, with the same four-second timing.
    /// </summary>
    public IEnumerator NotEnoughDiamonds() 
    {	
		GameObject.Find( "Popup Not Enough Diamonds" ).transform.position = new Vector3( 
			GameObject.Find( "Popup Not Enough Diamonds" ).transform.position.x,
			0 ,
			GameObject.Find( "Popup Not Enough Diamonds" ).transform.position.z
			);
		yield return new WaitForSeconds( 4 );
		GameObject.Find( "Popup Not Enough Diamonds" ).transform.position = new Vector3( 
			GameObject.Find( "Popup Not Enough Diamonds" ).transform.position.x,
			-1200,
			GameObject.Find( "Popup Not Enough Diamonds" ).transform.position.z
			);
    }
   
    /// <summary>
    /// Runs after the deduction and reads both balances from PlayerPrefs, so the labels show the
    /// stored values.
    /// </summary>
    public void DisplayUpdatedCAndD () 
    {
        ( (UILabel) GameObject.Find( "Label (Eq coins)" ).GetComponent( typeof( UILabel ) )).text = PlayerPrefs.GetInt( "coins" ).ToString() ;
            
        ( (UILabel) GameObject.Find( "Label (Eq diamonds)" ).GetComponent( typeof( UILabel ) )).text = PlayerPrefs.GetInt( "diamonds" ).ToString( );
    }
}
