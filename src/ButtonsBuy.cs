/*
 * Handles the shop buttons. Coin-for-diamond trades change the PlayerPrefs balances directly and
 * then refresh the two balance labels. Cash purchases are passed by message name to the
 * UnibillScriptHolder object found in Start. When the player cannot afford a trade, a popup is
 * moved to y = 0 and moved back to y = -1200 four seconds later, or sooner through an OK button.
 * Start must run before any button handler, because it fills the price arrays and the holder
 * reference those handlers read.
 */
using UnityEngine;
using System.Collections;

public class ButtonsBuy : MonoBehaviour {

	/// <summary>
	/// Each coins-for-diamonds pair is {diamonds gained, coins charged}; for example, tier A gives
	/// 10 diamonds for 100000 coins.
	/// </summary>
	private int[] coinsDiamondsA;
	private int[] coinsDiamondsB;
	private int[] coinsDiamondsC;
	
	private float[] cashDiamondsA;
	private float[] cashDiamondsB;
	private float[] cashDiamondsC;
	private float[] cashDiamondsD;
	private float[] cashDiamondsE;

	private float[] cashCoinsA;
	private float[] cashCoinsB;
	private float[] cashCoinsC;
	private float[] cashCoinsD;	

    private GameObject unibillScriptHolder;	

	public void Start () 
    {
		coinsDiamondsA = new int[]{10    , 100000   };
		coinsDiamondsB = new int[]{100   , 850000   };
		coinsDiamondsC = new int[]{500   , 3500000  };
	
		cashDiamondsA  = new float[]{50  , 0.99f    };
		cashDiamondsB  = new float[]{200 , 3.20f    };
		cashDiamondsC  = new float[]{500 , 7.00f    };
		cashDiamondsD  = new float[]{1000, 12.00f   };
		cashDiamondsE  = new float[]{5000, 50.00f   };

		cashCoinsA     = new float[]{500000  , 0.99f};
		cashCoinsB     = new float[]{2000000 , 3.20f};
		cashCoinsC     = new float[]{5000000 , 7.00f};
		cashCoinsD     = new float[]{10000000, 12.00f};
        
        // GameObject.Find returns null if no object has this name, and every CashBuy method would
        // then throw on SendMessage.
        unibillScriptHolder = GameObject.Find( "UnibillScriptHolder" );
	}
	
    public void CoinsBuyDiamondsA () 
    {
        // The check is strictly greater than, so a balance equal to the price is refused: with
        // 100000 coins this branch is skipped, while 150000 coins drop to 50000 and diamonds rise
        // by 10.
        if ( PlayerPrefs.GetInt( "coins" ) > coinsDiamondsA[ 1 ] ) 
        {                
            PlayerPrefs.SetInt( "coins", ( PlayerPrefs.GetInt( "coins" ) - coinsDiamondsA[ 1 ] ) );
            PlayerPrefs.SetInt( "diamonds", ( PlayerPrefs.GetInt( "diamonds" ) + coinsDiamondsA[ 0 ] ) );
            DisplayUpdatedCAndD();
        } 
        else
        {
            StartCoroutine( NotEnoughCoins() );
        }
    }

    public void CoinsBuyDiamondsB()
    {
        if ( PlayerPrefs.GetInt( "coins" ) > coinsDiamondsB[ 1 ] ) 
        {                
            PlayerPrefs.SetInt( "coins", ( PlayerPrefs.GetInt( "coins" ) - coinsDiamondsB[ 1 ] ) );
            PlayerPrefs.SetInt( "diamonds", ( PlayerPrefs.GetInt( "diamonds" ) + coinsDiamondsB[ 0 ] ) );
            DisplayUpdatedCAndD();
        } 
        else 
        {
            StartCoroutine( NotEnoughCoins() );
        }
    }

    public void CoinsBuyDiamondsC()
    {
        if ( PlayerPrefs.GetInt( "coins" ) > coinsDiamondsC[ 1 ] ) 
        {                
            PlayerPrefs.SetInt( "coins", ( PlayerPrefs.GetInt( "coins" ) - coinsDiamondsC[ 1 ] ) );
            PlayerPrefs.SetInt( "diamonds", ( PlayerPrefs.GetInt( "diamonds" ) + coinsDiamondsC[ 0 ] ) );
            DisplayUpdatedCAndD();
        } 
        else 
        {
            StartCoroutine( NotEnoughCoins() );
        }
    }
	
	// call the method in UnibillScriptHolder
    public void CashBuyDiamondsA() { unibillScriptHolder.SendMessage( "BuyDiamonds50" ); }

    /// <summary>
    /// SendMessage calls the named method on each component of the holder object; the purchase and
    /// any balance change happen there, not in this class.
    /// </summary>
    public void CashBuyDiamondsB() { unibillScriptHolder.SendMessage( "BuyDiamonds200" ); }

    public void CashBuyDiamondsC() { unibillScriptHolder.SendMessage( "BuyDiamonds500" ); }

    public void CashBuyDiamondsD() { unibillScriptHolder.SendMessage( "BuyDiamonds1000" ); }

    public void CashBuyDiamondsE() { unibillScriptHolder.SendMessage( "BuyDiamonds5000" ); }

    public void CashBuyCoinsA ()   { unibillScriptHolder.SendMessage( "BuyCoins500000" );   }

    public void CashBuyCoinsB ()   { unibillScriptHolder.SendMessage( "BuyCoins2000000" );  }

    public void CashBuyCoinsC ()   { unibillScriptHolder.SendMessage( "BuyCoins5000000" );  }
    
    public void CashBuyCoinsD ()   { unibillScriptHolder.SendMessage( "BuyCoins10000000" ); }

    /// <summary>
    /// Both balances are read back from PlayerPrefs rather than from locals, so the labels match
    /// the stored values whichever method changed them.
    /// </summary>
    public void DisplayUpdatedCAndD () 
    {
        ( (UILabel) GameObject.Find( "Label (Eq coins)" ).GetComponent( typeof( UILabel ) )).text = PlayerPrefs.GetInt( "coins" ).ToString() ;
            
        ( (UILabel) GameObject.Find( "Label (Eq diamonds)" ).GetComponent( typeof( UILabel ) )).text = PlayerPrefs.GetInt( "diamonds" ).ToString( );
    }
    
    public IEnumerator NotEnoughCoins() 
    {	
		// Only y changes, and x and z are kept: 0 brings the popup in, while -1200 is the position
		// the OK handlers also use to put it away.
		GameObject.Find( "Popup Not Enough Coins" ).transform.position = new Vector3( 
			GameObject.Find( "Popup Not Enough Coins" ).transform.position.x,
			0 ,
			GameObject.Find( "Popup Not Enough Coins" ).transform.position.z
			);
		// A tap during this wait starts another coroutine, and each one lowers the popup four
		// seconds after its own start, so the first one to finish hides it even if a later tap
		// raised it again.
		yield return new WaitForSeconds( 4 );
		GameObject.Find( "Popup Not Enough Coins" ).transform.position = new Vector3( 
			GameObject.Find( "Popup Not Enough Coins" ).transform.position.x,
			-1200,
			GameObject.Find( "Popup Not Enough Coins" ).transform.position.z
			);
    }
	
    /// <summary>
    /// Runs the same show-and-hide cycle as NotEnoughCoins, but for the diamonds popup.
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
    /// Hides the popup at once; a running NotEnoughCoins coroutine is not stopped and still sets y
    /// = -1200 when its wait ends.
    /// </summary>
    public void OkNotEnoughCoins()
    {
		GameObject.Find( "Popup Not Enough Coins" ).transform.position = new Vector3( 
			GameObject.Find( "Popup Not Enough Coins" ).transform.position.x,
			-1200,
			GameObject.Find( "Popup Not Enough Coins" ).transform.position.z
			);
    }

    /// <summary>
    /// Diamonds version of OkNotEnoughCoins, with the same interaction with a running coroutine.
    /// </summary>
    public void OkNotEnoughDiamonds()
    {
        GameObject.Find( "Popup Not Enough Diamonds" ).transform.position = new Vector3( 
			GameObject.Find( "Popup Not Enough Diamonds" ).transform.position.x,
			-1200,
			GameObject.Find( "Popup Not Enough Diamonds" ).transform.position.z
			);
    }
}
