/*
 * Fills the equipment screen for five powers from saved data: coin and diamond balances, each
 * power's level, a ten-line level gauge, a price with its currency sprites, and an upgrade
 * description. Start builds static price and stat tables, then for each power reads its level from
 * PlayerPrefs and runs the same sequence: level label, PowerBulbDisplay into powerBulb, price
 * label, CurrencyIcon into two flags, sprite toggles, then the describe method. The helpers return
 * nothing and pass results through the powerBulb and currency flag fields, so each helper must run
 * just before the lines that read those fields.
 */
using UnityEngine;

[System.Serializable]
public class InitialsEquip_bk : MonoBehaviour
{
	/// <summary>
	/// Balances are read once in Start and only fill the two labels.
	/// </summary>
	private int coins;
	private int diamonds;
	private int lvlAddBalls;
	private int lvlSlowTime;
	private int lvlStickyTrap;
	private int lvlTimeBomb;
	private int lvlRayTurret;
	/// <summary>
	/// Output of PowerBulbDisplay, read straight after each call.
	/// </summary>
	private string powerBulb;
	[System.NonSerialized]
	public static float[] payAddBalls;
	/// <summary>
	/// curAddBalls and the other cur tables hold a code per level: 0 coin price, 1 diamond price, 2
	/// dollar price, 3 blank price with no icon.
	/// </summary>
	[System.NonSerialized]
	public static  int[] curAddBalls;	
	/// <summary>
	/// ballsToAdd and the other stat tables hold ten values so the describe methods can read
	/// level+1 up to level 9.
	/// </summary>
	[System.NonSerialized]
	public static  int[] ballsToAdd;
	
	[System.NonSerialized]
	public static float[] paySlowTime;
	[System.NonSerialized]
	public static  int[] curSlowTime;	
	[System.NonSerialized]
	public static  int[] timeToSlow;
	
	[System.NonSerialized]
	public static float[] payStickyTrap;
	[System.NonSerialized]
	public static  int[] curStickyTrap;	
	[System.NonSerialized]
	public static  int[] timeToStick;
	
	[System.NonSerialized]
	public static float[] payTimeBomb;
	[System.NonSerialized]
	public static  int[] curTimeBomb;	
	[System.NonSerialized]
	public static float[] blastRadius;
	
	[System.NonSerialized]
	public static float[] payRayTurret;
	[System.NonSerialized]
	public static  int[] curRayTurret;	
	[System.NonSerialized]
	public static  int[] timeToZap;
	
	/// <summary>
	/// Set by CurrencyIcon and applied to the coin and diamond sprites; both start false.
	/// </summary>
	private bool showCoinCurrency = false;
	private bool showDiamondCurrency = false;
	
	// Use this for initialization
	public virtual void  Start (){
		
		// Missing keys read as 0.
		coins = PlayerPrefs.GetInt("coins");
		diamonds = PlayerPrefs.GetInt("diamonds");
		(GameObject.Find("Label (Eq coins)").GetComponent(typeof(UILabel)) as UILabel).text = coins.ToString();
		(GameObject.Find("Label (Eq diamonds)").GetComponent(typeof(UILabel)) as UILabel).text = diamonds.ToString();
		
		// Pay tables hold nine prices for levels 0 to 8; level 9 never reads them because every
		// cur table has 3 there, which blanks the label.
		payAddBalls = new float[9] { 2000, 3000, 4000, 5000, 6000, 7000, 8000, 9000, 0.99F }; 	
        curAddBalls = new int[10] { 0, 0, 0, 0, 0, 0, 0, 0, 2, 3 };
		// ballsToAdd[lvl] is the count at that level; the describe method shows it against the
		// next one.
		ballsToAdd  = new int[10] { 2, 3, 4, 5, 6, 7, 8, 9, 10, 20 };
		
		// Example: SlowTime level 7 costs 4 with code 1, giving the label 4 plus the diamond
		// sprite.
		paySlowTime = new float[9] { 2000, 3000, 4000, 5000, 6000, 7000, 8000, 4, 10 };
        curSlowTime = new int[10] { 0, 0, 0, 0, 0, 0, 0, 1, 1, 3 };
		// Slow time rises one second per level to 11, then 13, 15 and 25.
		timeToSlow  = new int[10] { 5, 6, 7, 8, 9, 10, 11, 13, 15, 25 };
		
		payStickyTrap = new float[9] { 2000, 3000, 4000, 5000, 6000, 2, 4, 8, 0.99F };
        curStickyTrap = new int[10] {0, 0, 0, 0, 0, 1, 1, 1, 2, 3 };
		// Stick time rises 2 per level to 26, then 40.
		timeToStick  = new int[10] { 10, 12, 14, 16, 18, 20, 22, 24, 26, 40 };
		
		payTimeBomb = new float[9] { 2000, 3000, 4000, 5000, 6000, 5, 9, 14, 0.99F };
        curTimeBomb = new int[10] { 0, 0, 0, 0, 0, 1, 1, 1, 2, 3 };
		// Radius grows 0.3 per level up to 5.4, then jumps to 6 at level 9.
		blastRadius = new float[10] { 3f, 3.3f, 3.6f, 3.9f, 4.2f, 4.5f, 4.8f, 5.1f, 5.4f, 6f };
		
		payRayTurret = new float[9] { 2000, 3000, 4000, 5000, 6000, 7, 10, 16, 0.99F };
        curRayTurret = new int[10] { 0, 0, 0, 0, 1, 1, 1, 1, 2, 3 };
		// Zap time rises 2 per level from 12 to 28, then 38 at level 9.
		timeToZap  = new int[10] { 12, 14, 16, 18, 20, 22, 24, 26, 28, 38 };
		
		// A stored level outside 0 to 9 throws an index exception on the table lookups below.
		lvlAddBalls = PlayerPrefs.GetInt("PowerAddBallsLvl");
		(GameObject.Find("Label (Level AddBalls)").GetComponent(typeof(UILabel)) as UILabel).text = "Level " + (lvlAddBalls+1).ToString();
		// Example: stored 3 shows Level 4 and a gauge with four 1s at the bottom.
		PowerBulbDisplay(lvlAddBalls);
		(GameObject.Find("Label (PowLvlBulb AddBalls)").GetComponent(typeof(UILabel)) as UILabel).text = powerBulb;
		
		// Codes 0 and 1 show the bare price and 2 prefixes "$ ", e.g. level 8 gives "$ 0.99"; code
		// 3 clears the text.
		if(curAddBalls[lvlAddBalls] == 0 || curAddBalls[lvlAddBalls] == 1)
			(GameObject.Find("Label (Payable Quantity AddBalls)").GetComponent(typeof(UILabel)) as UILabel).text = payAddBalls[lvlAddBalls].ToString();
		else if(curAddBalls[lvlAddBalls] == 2)
			(GameObject.Find("Label (Payable Quantity AddBalls)").GetComponent(typeof(UILabel)) as UILabel).text = "$ " + payAddBalls[lvlAddBalls].ToString();
		else
			(GameObject.Find("Label (Payable Quantity AddBalls)").GetComponent(typeof(UILabel)) as UILabel).text = null;
		
		// Must come after the price label and before the sprite toggles, which read the flags it
		// sets.
		CurrencyIcon(curAddBalls[lvlAddBalls]);
		
		// GameObject.Find only finds active objects, so these sprites must be active in the scene
		// when Start runs.
		GameObject.Find("Sprite (currency coin AddBalls)").SetActive(showCoinCurrency);
		GameObject.Find("Sprite (currency diamond AddBalls)").SetActive(showDiamondCurrency);
		
		this.UpgradeDescribeAddBalls(lvlAddBalls);   //upgrade desc, put at last////////////////////////////////////////////////////////
		
		
		// Same sequence as AddBalls, with the SlowTime tables and labels.
		lvlSlowTime = PlayerPrefs.GetInt("PowerSlowTimeLvl");
		(GameObject.Find("Label (Level SlowTime)").GetComponent(typeof(UILabel)) as UILabel).text = "Level " + (lvlSlowTime+1).ToString();
		PowerBulbDisplay(lvlSlowTime);
		(GameObject.Find("Label (PowLvlBulb SlowTime)").GetComponent(typeof(UILabel)) as UILabel).text = powerBulb;
		
		if(curSlowTime[lvlSlowTime] == 0 || curSlowTime[lvlSlowTime] == 1)
			(GameObject.Find("Label (Payable Quantity SlowTime)").GetComponent(typeof(UILabel)) as UILabel).text = paySlowTime[lvlSlowTime].ToString();
		else if(curSlowTime[lvlSlowTime] == 2)
			(GameObject.Find("Label (Payable Quantity SlowTime)").GetComponent(typeof(UILabel)) as UILabel).text = "$ " + paySlowTime[lvlSlowTime].ToString();
		else
			(GameObject.Find("Label (Payable Quantity SlowTime)").GetComponent(typeof(UILabel)) as UILabel).text = null;
		
		CurrencyIcon(curSlowTime[lvlSlowTime]);
		
		GameObject.Find("Sprite (currency coin SlowTime)").SetActive(showCoinCurrency);
		GameObject.Find("Sprite (currency diamond SlowTime)").SetActive(showDiamondCurrency);
		
		this.UpgradeDescribeSlowTime(lvlSlowTime);   //upgrade desc, put at last//////////////////////////////////////////////////////////	
			
		
		// Same sequence again for StickyTrap.
		lvlStickyTrap = PlayerPrefs.GetInt("PowerStickyTrapLvl");
		(GameObject.Find("Label (Level StickyTrap)").GetComponent(typeof(UILabel)) as UILabel).text = "Level " + (lvlStickyTrap+1).ToString();
		PowerBulbDisplay(lvlStickyTrap);
		(GameObject.Find("Label (PowLvlBulb StickyTrap)").GetComponent(typeof(UILabel)) as UILabel).text = powerBulb;
		
		if(curStickyTrap[lvlStickyTrap] == 0 || curStickyTrap[lvlStickyTrap] == 1)
			(GameObject.Find("Label (Payable Quantity StickyTrap)").GetComponent(typeof(UILabel)) as UILabel).text = payStickyTrap[lvlStickyTrap].ToString();
		else if(curStickyTrap[lvlStickyTrap] == 2)
			(GameObject.Find("Label (Payable Quantity StickyTrap)").GetComponent(typeof(UILabel)) as UILabel).text = "$ " + payStickyTrap[lvlStickyTrap].ToString();
		else
			(GameObject.Find("Label (Payable Quantity StickyTrap)").GetComponent(typeof(UILabel)) as UILabel).text = null;
				
		CurrencyIcon(curStickyTrap[lvlStickyTrap]);
		
		GameObject.Find("Sprite (currency coin StickyTrap)").SetActive(showCoinCurrency);
		GameObject.Find("Sprite (currency diamond StickyTrap)").SetActive(showDiamondCurrency);
		
		this.UpgradeDescribeStickyTrap(lvlStickyTrap);   //upgrade desc, put at last//////////////////////////////////////////////////////////
		
		
		// TimeBomb follows the same steps; its price code is 0 up to level 4 and 1 for levels 5 to
		// 7.
		lvlTimeBomb = PlayerPrefs.GetInt("PowerTimeBombLvl");
		(GameObject.Find("Label (Level TimeBomb)").GetComponent(typeof(UILabel)) as UILabel).text = "Level " + (lvlTimeBomb+1).ToString();
		PowerBulbDisplay(lvlTimeBomb);
		(GameObject.Find("Label (PowLvlBulb TimeBomb)").GetComponent(typeof(UILabel)) as UILabel).text = powerBulb;
		
		if(curTimeBomb[lvlTimeBomb] == 0 || curTimeBomb[lvlTimeBomb] == 1)
			(GameObject.Find("Label (Payable Quantity TimeBomb)").GetComponent(typeof(UILabel)) as UILabel).text = payTimeBomb[lvlTimeBomb].ToString();
		else if(curTimeBomb[lvlTimeBomb] == 2)
			(GameObject.Find("Label (Payable Quantity TimeBomb)").GetComponent(typeof(UILabel)) as UILabel).text = "$ " + payTimeBomb[lvlTimeBomb].ToString();
		else
			(GameObject.Find("Label (Payable Quantity TimeBomb)").GetComponent(typeof(UILabel)) as UILabel).text = null;
				
		CurrencyIcon(curTimeBomb[lvlTimeBomb]);
		
		GameObject.Find("Sprite (currency coin TimeBomb)").SetActive(showCoinCurrency);
		GameObject.Find("Sprite (currency diamond TimeBomb)").SetActive(showDiamondCurrency);
		
		this.UpgradeDescribeTimeBomb(lvlTimeBomb);   //upgrade desc, put at last//////////////////////////////////////////////////////////
		
		
		// RayTurret switches to diamonds one level earlier, at level 4.
		lvlRayTurret = PlayerPrefs.GetInt("PowerRayTurretLvl");
		(GameObject.Find("Label (Level RayTurret)").GetComponent(typeof(UILabel)) as UILabel).text = "Level " + (lvlRayTurret+1).ToString();
		PowerBulbDisplay(lvlRayTurret);
		(GameObject.Find("Label (PowLvlBulb RayTurret)").GetComponent(typeof(UILabel)) as UILabel).text = powerBulb;
		
		if(curRayTurret[lvlRayTurret] == 0 || curRayTurret[lvlRayTurret] == 1)
			(GameObject.Find("Label (Payable Quantity RayTurret)").GetComponent(typeof(UILabel)) as UILabel).text = payRayTurret[lvlRayTurret].ToString();
		else if(curRayTurret[lvlRayTurret] == 2)
			(GameObject.Find("Label (Payable Quantity RayTurret)").GetComponent(typeof(UILabel)) as UILabel).text = "$ " + payRayTurret[lvlRayTurret].ToString();
		else
			(GameObject.Find("Label (Payable Quantity RayTurret)").GetComponent(typeof(UILabel)) as UILabel).text = null;
				
		CurrencyIcon(curRayTurret[lvlRayTurret]);
		
		GameObject.Find("Sprite (currency coin RayTurret)").SetActive(showCoinCurrency);
		GameObject.Find("Sprite (currency diamond RayTurret)").SetActive(showDiamondCurrency);
		
		this.UpgradeDescribeRayTurret(lvlRayTurret);   //upgrade desc, put at last//////////////////////////////////////////////////////////
	}
	
	/// <summary>
	/// Reads the level from the lvlAddBalls field, so Start must assign the field first. Example:
	/// level 3 gives from 5 to 6.
	/// </summary>
	public virtual void  UpgradeDescribeAddBalls ( int powerLvl  ){
		// Below 9 there is a next entry; at 9, index 10 would be out of range, so the max text
		// shows and the upgrade button is hidden.
		if(lvlAddBalls < 9){
			int initialBalls = ballsToAdd[lvlAddBalls];
			int finalBalls = ballsToAdd[lvlAddBalls + 1];
			(GameObject.Find("Label (Description AddBalls)").GetComponent(typeof(UILabel)) as UILabel).text = "Increases the balls to be\n added from " + initialBalls.ToString() + " to " + finalBalls.ToString() + ".";
		}
		else{
			(GameObject.Find("Label (Description AddBalls)").GetComponent(typeof(UILabel)) as UILabel).text = "\n\n\n\nMax upgrade attained.\n 20 balls to add to!";
			// Once deactivated, Find can no longer locate the button by name.
			GameObject.Find("Button (Upgrade AddBalls)").SetActive(false);
		}
	}
	
	/// <summary>
	/// Example: level 0 gives from 5 to 6 secs, and level 8 gives from 15 to 25.
	/// </summary>
	public virtual void  UpgradeDescribeSlowTime ( int powerLvl  ){
		if(lvlSlowTime < 9){
			int initialSecs = timeToSlow[lvlSlowTime];
			int finalSecs = timeToSlow[lvlSlowTime + 1];
			(GameObject.Find("Label (Description SlowTime)").GetComponent(typeof(UILabel)) as UILabel).text = "Increases slowed down\n time from " + initialSecs.ToString() + " to " + finalSecs.ToString() + " secs.";
		}
		else{
			(GameObject.Find("Label (Description SlowTime)").GetComponent(typeof(UILabel)) as UILabel).text = "\n\n\n\nMax upgrade attained.\n 25 secs of slow motion!";
			GameObject.Find("Button (Upgrade SlowTime)").SetActive(false);
		}
	}
	
	/// <summary>
	/// Example: level 8 reads 26 and 40.
	/// </summary>
	public virtual void  UpgradeDescribeStickyTrap ( int powerLvl  ){
		if(lvlStickyTrap < 9){
			int initialSecs = timeToStick[lvlStickyTrap];
			int finalSecs = timeToStick[lvlStickyTrap + 1];
			(GameObject.Find("Label (Description StickyTrap)").GetComponent(typeof(UILabel)) as UILabel).text = "Will stick around longer,\n from " + initialSecs.ToString() + " to " + finalSecs.ToString() + " secs.";
		}
		else{
			(GameObject.Find("Label (Description StickyTrap)").GetComponent(typeof(UILabel)) as UILabel).text = "\n\n\n\nMax upgrade attained.\n Will stick around for \n40 secs!";
			GameObject.Find("Button (Upgrade StickyTrap)").SetActive(false);
		}
	}
	
	/// <summary>
	/// F1 prints one decimal: level 0 shows from 3.0 to 3.3m.
	/// </summary>
	public virtual void  UpgradeDescribeTimeBomb ( int powerLvl  ){
		if(lvlTimeBomb < 9){
			float initialDistance = blastRadius[lvlTimeBomb];
			float finalDistance = blastRadius[lvlTimeBomb + 1];
			(GameObject.Find("Label (Description TimeBomb)").GetComponent(typeof(UILabel)) as UILabel).text = "Blast radius to increase\n from " + initialDistance.ToString("F1") + " to " + finalDistance.ToString("F1") + "m.";
		}
		else{
			(GameObject.Find("Label (Description TimeBomb)").GetComponent(typeof(UILabel)) as UILabel).text = "\n\n\n\nMax upgrade attained.\n Blast radius is now 6m.";
			GameObject.Find("Button (Upgrade TimeBomb)").SetActive(false);
		}
	}
	
	/// <summary>
	/// The int seconds are widened to float; ToString still prints whole numbers such as 12 and 14.
	/// </summary>
	public virtual void  UpgradeDescribeRayTurret( int powerLvl  ){
		if(lvlRayTurret < 9){
			float initialTime = timeToZap[lvlRayTurret];
			float finalTime = timeToZap[lvlRayTurret + 1];
			(GameObject.Find("Label (Description RayTurret)").GetComponent(typeof(UILabel)) as UILabel).text = "Bugs zapping time\n up from " + initialTime.ToString() + " to " + finalTime.ToString() + " secs.";
		}
		else{
			(GameObject.Find("Label (Description RayTurret)").GetComponent(typeof(UILabel)) as UILabel).text = "\n\n\n\nMax upgrade attained.\n 38 secs of bug onslaught!";
			GameObject.Find("Button (Upgrade RayTurret)").SetActive(false);
		}
	}
	
	/// <summary>
	/// Maps a currency code to the two sprite flags: 0 coin only, 1 diamond only, 2 and 3 neither.
	/// Other values leave the flags as they were.
	/// </summary>
	public virtual void  CurrencyIcon ( int currency  ){
		switch(currency){
			case 0: showCoinCurrency = true;
					showDiamondCurrency = false;
					break;
			case 1: showCoinCurrency = false;
					showDiamondCurrency = true;
					break;
			case 2: showCoinCurrency = false;
					showDiamondCurrency = false;
					break;
			case 3: showCoinCurrency = false;
					showDiamondCurrency = false;
					break;
			default: break;
		}
	} 
	
	/// <summary>
	/// Builds a ten-line gauge top to bottom with powerLvl+1 ones at the bottom, e.g. level 2 gives
	/// seven 0s then three 1s. Values outside 0 to 9 leave powerBulb as it was, null if the first
	/// call gets such a value.
	/// </summary>
	public virtual void  PowerBulbDisplay (int powerLvl ){
		switch(powerLvl){
			case 0: powerBulb = "0\n0\n0\n0\n0\n0\n0\n0\n0\n1";
					break;
			case 1: powerBulb = "0\n0\n0\n0\n0\n0\n0\n0\n1\n1";
					break;
			case 2: powerBulb = "0\n0\n0\n0\n0\n0\n0\n1\n1\n1";
					break;
			case 3: powerBulb = "0\n0\n0\n0\n0\n0\n1\n1\n1\n1";
					break;
			case 4: powerBulb = "0\n0\n0\n0\n0\n1\n1\n1\n1\n1";
					break;
			case 5: powerBulb = "0\n0\n0\n0\n1\n1\n1\n1\n1\n1";
					break;
			case 6: powerBulb = "0\n0\n0\n1\n1\n1\n1\n1\n1\n1";
					break;
			case 7: powerBulb = "0\n0\n1\n1\n1\n1\n1\n1\n1\n1";
					break;
			case 8: powerBulb = "0\n1\n1\n1\n1\n1\n1\n1\n1\n1";
					break;
			case 9: powerBulb = "1\n1\n1\n1\n1\n1\n1\n1\n1\n1";
					break;
			default: break;
		}
	}
	
	/// <summary>
	/// Writes fixed balances of 8888880 coins and 99 diamonds to PlayerPrefs; Start shows them only
	/// if this runs before it.
	/// </summary>
	public virtual void  Main (){
		PlayerPrefs.SetInt("coins", 8888880);
		PlayerPrefs.SetInt("diamonds", 99);
	}
}
