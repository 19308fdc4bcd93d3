/*
 * Builds the equipment upgrade screen for five powers, reading the coin and diamond balances and
 * each power's saved level from PlayerPrefs and writing them into UI labels found by name. Awake
 * fills static per-level tables of prices, currency codes and effect values, then runs one display
 * routine per power. Each routine reads its level, calls PowerBulbDisplay and CurrencyIcon to set
 * shared fields that it reads straight away, and fills the description through the matching
 * UpgradeDescribe method. It then shows a price, polls another object for a price, or shows the
 * maximum marker, depending on the level's currency code.
 */
using System;
using UnityEngine;

[Serializable]
public class InitialsEquip : MonoBehaviour
{
	/// <summary>
	/// Balances are read once in Awake. PlayerPrefs.GetInt gives 0 when the key has never been
	/// saved.
	/// </summary>
	private int coins;

	private int diamonds;

	/// <summary>
	/// Saved power levels, expected in the range 0 to 9. Each Display method sets its field before
	/// calling the matching UpgradeDescribe method, which reads the field and not its own
	/// parameter.
	/// </summary>
	private int lvlAddBalls;

	private int lvlSlowTime;

	private int lvlStickyTrap;

	private int lvlTimeBomb;

	private int lvlRayTurret;

	/// <summary>
	/// Scratch value written by PowerBulbDisplay and copied into a label right after, so each
	/// caller must read it before another call replaces it.
	/// </summary>
	private string powerBulb;

	[NonSerialized]
	public static float[] payAddBalls;

	[NonSerialized]
	public static int[] curAddBalls;

	[NonSerialized]
	public static int[] ballsToAdd;

	[NonSerialized]
	public static float[] paySlowTime;

	[NonSerialized]
	public static int[] curSlowTime;

	[NonSerialized]
	public static int[] timeToSlow;

	[NonSerialized]
	public static float[] payStickyTrap;

	[NonSerialized]
	public static int[] curStickyTrap;

	[NonSerialized]
	public static int[] timeToStick;

	[NonSerialized]
	public static float[] payTimeBomb;

	[NonSerialized]
	public static int[] curTimeBomb;

	[NonSerialized]
	public static float[] blastRadius;

	[NonSerialized]
	public static float[] payRayTurret;

	[NonSerialized]
	public static int[] curRayTurret;

	[NonSerialized]
	public static int[] timeToZap;

	/// <summary>
	/// Scene objects assigned in the Inspector; each pair is switched on or off from the flags
	/// CurrencyIcon sets.
	/// </summary>
	public GameObject iconCoinAddBalls;

	public GameObject iconDiamondAddBalls;

	public GameObject iconCoinSlowTime;

	public GameObject iconDiamondSlowTime;

	public GameObject iconCoinStickyTrap;

	public GameObject iconDiamondStickyTrap;

	public GameObject iconCoinTimeBomb;

	public GameObject iconDiamondTimeBomb;

	public GameObject iconCoinRayTurret;

	public GameObject iconDiamondRayTurret;

	/// <summary>
	/// Shown only when a power's currency code is 3, once its price label has been cleared.
	/// </summary>
	public GameObject maxPowerAddBalls;

	public GameObject maxPowerSlowTime;

	public GameObject maxPowerStickyTrap;

	public GameObject maxPowerTimeBomb;

	public GameObject maxPowerRayTurret;

	/// <summary>
	/// Set by CurrencyIcon and read immediately by the calling Display method.
	/// </summary>
	private bool showCoinCurrency;

	private bool showDiamondCurrency;

	/// <summary>
	/// Looked up by name once in Awake; the AddBalls, StickyTrap, TimeBomb and RayTurret routines
	/// send it messages when their level's code is 2.
	/// </summary>
	private GameObject unibillScriptHolder;

	public virtual void Awake()
	{
		// GameObject.Find returns only active objects, so this holder must be active in the scene
		// when Awake runs.
		unibillScriptHolder = GameObject.Find("UnibillScriptHolder");
		coins = PlayerPrefs.GetInt("coins");
		diamonds = PlayerPrefs.GetInt("diamonds");
		((UILabel)GameObject.Find("Label (Eq coins)").GetComponent(typeof(UILabel))).text = coins.ToString();
		((UILabel)GameObject.Find("Label (Eq diamonds)").GetComponent(typeof(UILabel))).text = diamonds.ToString();
		// The tables are static and rebuilt on every Awake, so other classes can read them only
		// after this component has woken up.
		payAddBalls = new float[9]
		{
			2800f,
			3800f,
			6000f,
			15500f,
			39000f,
			68000f,
			110000f,
			180000f,
			0.99f
		};
		curAddBalls = new int[10]
		{
			0,
			0,
			0,
			0,
			0,
			0,
			0,
			0,
			2,
			3
		};
		ballsToAdd = new int[10]
		{
			2,
			4,
			6,
			8,
			10,
			12,
			14,
			16,
			18,
			25
		};
		paySlowTime = new float[9]
		{
			3200f,
			4600f,
			7300f,
			18200f,
			45000f,
			77000f,
			120000f,
			235000f,
			1000000f
		};
		curSlowTime = new int[10]
		{
			0,
			0,
			0,
			0,
			0,
			0,
			0,
			0,
			0,
			3
		};
		timeToSlow = new int[10]
		{
			5,
			6,
			7,
			8,
			9,
			10,
			11,
			12,
			13,
			16
		};
		payStickyTrap = new float[9]
		{
			3000f,
			3900f,
			6200f,
			17000f,
			42000f,
			6f,
			10f,
			15f,
			0.99f
		};
		curStickyTrap = new int[10]
		{
			0,
			0,
			0,
			0,
			0,
			1,
			1,
			1,
			2,
			3
		};
		timeToStick = new int[10]
		{
			16,
			18,
			20,
			22,
			24,
			26,
			28,
			30,
			32,
			40
		};
		payTimeBomb = new float[9]
		{
			3500f,
			4500f,
			8850f,
			22500f,
			10f,
			15f,
			20f,
			25f,
			0.99f
		};
		curTimeBomb = new int[10]
		{
			0,
			0,
			0,
			0,
			1,
			1,
			1,
			1,
			2,
			3
		};
		blastRadius = new float[10]
		{
			3.8f,
			4.2f,
			4.5f,
			4.8f,
			5.1f,
			5.4f,
			5.6f,
			5.8f,
			6f,
			7f
		};
		payRayTurret = new float[9]
		{
			3f,
			6f,
			6f,
			10f,
			15f,
			20f,
			25f,
			30f,
			0.99f
		};
		curRayTurret = new int[10]
		{
			1,
			1,
			1,
			1,
			1,
			1,
			1,
			1,
			2,
			3
		};
		timeToZap = new int[10]
		{
			6,
			7,
			9,
			10,
			12,
			14,
			16,
			18,
			20,
			25
		};
		// StartCoroutine runs each routine synchronously up to its first yield, and every routine
		// reads the shared bulb string and icon flags before yielding, so the five calls cannot
		// overwrite each other's values.
		StartCoroutine(DisplayAddBalls());
		DisplaySlowTime();
		StartCoroutine(DisplayStickyTrap());
		StartCoroutine(DisplayTimeBomb());
		StartCoroutine(DisplayRayTurret());
	}

	public virtual System.Collections.IEnumerator DisplayAddBalls()
	{
		// The label shows the level plus one, so a stored 0 appears as "Level 1".
		lvlAddBalls = PlayerPrefs.GetInt("PowerAddBallsLvl");
		((UILabel)GameObject.Find("Label (Level AddBalls)").GetComponent(typeof(UILabel))).text = "Level " + (lvlAddBalls + 1);
		PowerBulbDisplay(lvlAddBalls);
		((UILabel)GameObject.Find("Label (PowLvlBulb AddBalls)").GetComponent(typeof(UILabel))).text = powerBulb;
		CurrencyIcon(curAddBalls[lvlAddBalls]);
		iconCoinAddBalls.SetActive(showCoinCurrency);
		iconDiamondAddBalls.SetActive(showDiamondCurrency);
		UpgradeDescribeAddBalls(lvlAddBalls);
		// Codes 0 and 1 mean a fixed price from the table, shown as-is; for example level 0 shows
		// 2800.
		if (curAddBalls[lvlAddBalls] == 0 || curAddBalls[lvlAddBalls] == 1)
		{
			((UILabel)GameObject.Find("Label (Payable Quantity AddBalls)").GetComponent(typeof(UILabel))).text = payAddBalls[lvlAddBalls].ToString();
			yield break;
		}
		// Code 2 shows a placeholder, then up to five times waits 0.1 s, sends
		// ShowCashPriceAddBalls to the holder and waits 1 s. The loop stops early once the label
		// no longer reads "loading price...", so the worst case is about 5.5 seconds.
		if (curAddBalls[lvlAddBalls] == 2)
		{
			((UILabel)GameObject.Find("Label (Payable Quantity AddBalls)").GetComponent(typeof(UILabel))).text = "loading price...";
			for (int i = 0; ((UILabel)GameObject.Find("Label (Payable Quantity AddBalls)").GetComponent(typeof(UILabel))).text == "loading price..." && i < 5; i++)
			{
				yield return new WaitForSeconds(0.1f);
				unibillScriptHolder.SendMessage("ShowCashPriceAddBalls");
				yield return new WaitForSeconds(1f);
			}
			yield break;
		}
		((UILabel)GameObject.Find("Label (Payable Quantity AddBalls)").GetComponent(typeof(UILabel))).text = null;
		maxPowerAddBalls.SetActive(true);
	}

	/// <summary>
	/// Same flow as the coroutine versions but runs synchronously with no polling loop.
	/// </summary>
	public virtual void DisplaySlowTime()
	{
		lvlSlowTime = PlayerPrefs.GetInt("PowerSlowTimeLvl");
		((UILabel)GameObject.Find("Label (Level SlowTime)").GetComponent(typeof(UILabel))).text = "Level " + (lvlSlowTime + 1);
		PowerBulbDisplay(lvlSlowTime);
		((UILabel)GameObject.Find("Label (PowLvlBulb SlowTime)").GetComponent(typeof(UILabel))).text = powerBulb;
		CurrencyIcon(curSlowTime[lvlSlowTime]);
		iconCoinSlowTime.SetActive(showCoinCurrency);
		iconDiamondSlowTime.SetActive(showDiamondCurrency);
		UpgradeDescribeSlowTime(lvlSlowTime);
		if (curSlowTime[lvlSlowTime] == 0 || curSlowTime[lvlSlowTime] == 1)
		{
			((UILabel)GameObject.Find("Label (Payable Quantity SlowTime)").GetComponent(typeof(UILabel))).text = paySlowTime[lvlSlowTime].ToString();
		}
		else
		{
			// Code 2 returns without changing the price label. In the current table this branch is
			// never reached, since the codes are all 0 except level 9.
			if (curSlowTime[lvlSlowTime] == 2)
			{
				return;
			}
			((UILabel)GameObject.Find("Label (Payable Quantity SlowTime)").GetComponent(typeof(UILabel))).text = null;
			maxPowerSlowTime.SetActive(true);
		}
	}

	public virtual System.Collections.IEnumerator DisplayStickyTrap()
	{
		lvlStickyTrap = PlayerPrefs.GetInt("PowerStickyTrapLvl");
		((UILabel)GameObject.Find("Label (Level StickyTrap)").GetComponent(typeof(UILabel))).text = "Level " + (lvlStickyTrap + 1);
		PowerBulbDisplay(lvlStickyTrap);
		((UILabel)GameObject.Find("Label (PowLvlBulb StickyTrap)").GetComponent(typeof(UILabel))).text = powerBulb;
		CurrencyIcon(curStickyTrap[lvlStickyTrap]);
		iconCoinStickyTrap.SetActive(showCoinCurrency);
		iconDiamondStickyTrap.SetActive(showDiamondCurrency);
		UpgradeDescribeStickyTrap(lvlStickyTrap);
		if (curStickyTrap[lvlStickyTrap] == 0 || curStickyTrap[lvlStickyTrap] == 1)
		{
			((UILabel)GameObject.Find("Label (Payable Quantity StickyTrap)").GetComponent(typeof(UILabel))).text = payStickyTrap[lvlStickyTrap].ToString();
			yield break;
		}
		if (curStickyTrap[lvlStickyTrap] == 2)
		{
			((UILabel)GameObject.Find("Label (Payable Quantity StickyTrap)").GetComponent(typeof(UILabel))).text = "loading price...";
			for (int i = 0; ((UILabel)GameObject.Find("Label (Payable Quantity StickyTrap)").GetComponent(typeof(UILabel))).text == "loading price..." && i < 5; i++)
			{
				yield return new WaitForSeconds(0.1f);
				unibillScriptHolder.SendMessage("ShowCashPriceStickyTrap");
				yield return new WaitForSeconds(1f);
			}
			yield break;
		}
		((UILabel)GameObject.Find("Label (Payable Quantity StickyTrap)").GetComponent(typeof(UILabel))).text = null;
		maxPowerStickyTrap.SetActive(true);
	}

	public virtual System.Collections.IEnumerator DisplayTimeBomb()
	{
		lvlTimeBomb = PlayerPrefs.GetInt("PowerTimeBombLvl");
		((UILabel)GameObject.Find("Label (Level TimeBomb)").GetComponent(typeof(UILabel))).text = "Level " + (lvlTimeBomb + 1);
		PowerBulbDisplay(lvlTimeBomb);
		((UILabel)GameObject.Find("Label (PowLvlBulb TimeBomb)").GetComponent(typeof(UILabel))).text = powerBulb;
		CurrencyIcon(curTimeBomb[lvlTimeBomb]);
		iconCoinTimeBomb.SetActive(showCoinCurrency);
		iconDiamondTimeBomb.SetActive(showDiamondCurrency);
		UpgradeDescribeTimeBomb(lvlTimeBomb);
		if (curTimeBomb[lvlTimeBomb] == 0 || curTimeBomb[lvlTimeBomb] == 1)
		{
			((UILabel)GameObject.Find("Label (Payable Quantity TimeBomb)").GetComponent(typeof(UILabel))).text = payTimeBomb[lvlTimeBomb].ToString();
			yield break;
		}
		if (curTimeBomb[lvlTimeBomb] == 2)
		{
			((UILabel)GameObject.Find("Label (Payable Quantity TimeBomb)").GetComponent(typeof(UILabel))).text = "loading price...";
			for (int i = 0; ((UILabel)GameObject.Find("Label (Payable Quantity TimeBomb)").GetComponent(typeof(UILabel))).text == "loading price..." && i < 5; i++)
			{
				yield return new WaitForSeconds(0.1f);
				unibillScriptHolder.SendMessage("ShowCashPriceTimeBomb");
				yield return new WaitForSeconds(1f);
			}
			yield break;
		}
		((UILabel)GameObject.Find("Label (Payable Quantity TimeBomb)").GetComponent(typeof(UILabel))).text = null;
		maxPowerTimeBomb.SetActive(true);
	}

	public virtual System.Collections.IEnumerator DisplayRayTurret()
	{
		lvlRayTurret = PlayerPrefs.GetInt("PowerRayTurretLvl");
		((UILabel)GameObject.Find("Label (Level RayTurret)").GetComponent(typeof(UILabel))).text = "Level " + (lvlRayTurret + 1);
		PowerBulbDisplay(lvlRayTurret);
		((UILabel)GameObject.Find("Label (PowLvlBulb RayTurret)").GetComponent(typeof(UILabel))).text = powerBulb;
		CurrencyIcon(curRayTurret[lvlRayTurret]);
		iconCoinRayTurret.SetActive(showCoinCurrency);
		iconDiamondRayTurret.SetActive(showDiamondCurrency);
		UpgradeDescribeRayTurret(lvlRayTurret);
		if (curRayTurret[lvlRayTurret] == 0 || curRayTurret[lvlRayTurret] == 1)
		{
			((UILabel)GameObject.Find("Label (Payable Quantity RayTurret)").GetComponent(typeof(UILabel))).text = payRayTurret[lvlRayTurret].ToString();
			yield break;
		}
		if (curRayTurret[lvlRayTurret] == 2)
		{
			((UILabel)GameObject.Find("Label (Payable Quantity RayTurret)").GetComponent(typeof(UILabel))).text = "loading price...";
			for (int i = 0; ((UILabel)GameObject.Find("Label (Payable Quantity RayTurret)").GetComponent(typeof(UILabel))).text == "loading price..." && i < 5; i++)
			{
				yield return new WaitForSeconds(0.1f);
				unibillScriptHolder.SendMessage("ShowCashPriceRayTurret");
				yield return new WaitForSeconds(1f);
			}
			yield break;
		}
		((UILabel)GameObject.Find("Label (Payable Quantity RayTurret)").GetComponent(typeof(UILabel))).text = null;
		maxPowerRayTurret.SetActive(true);
	}

	public virtual void UpgradeDescribeAddBalls(int powerLvl)
	{
		// Below level 9 the text quotes the current and next table entries; level 0 reads "from 2
		// to 4".
		if (lvlAddBalls < 9)
		{
			((UILabel)GameObject.Find("Label (Description AddBalls)").GetComponent(typeof(UILabel))).text = "Increases the balls to be\n added from " + ballsToAdd[lvlAddBalls] + " to " + ballsToAdd[lvlAddBalls + 1] + ".";
		}
		else
		{
			((UILabel)GameObject.Find("Label (Description AddBalls)").GetComponent(typeof(UILabel))).text = "Max upgrade attained.\n 25 balls to add to!";
			// The maximum text states its value outright, so it must be kept in step with the last
			// table entry. The upgrade button is found by name, which works only while the button
			// is still active.
			GameObject.Find("Button (Upgrade AddBalls)").SetActive(false);
		}
	}

	public virtual void UpgradeDescribeSlowTime(int powerLvl)
	{
		if (lvlSlowTime < 9)
		{
			((UILabel)GameObject.Find("Label (Description SlowTime)").GetComponent(typeof(UILabel))).text = "Increases slowed down\n time from " + timeToSlow[lvlSlowTime] + " to " + timeToSlow[lvlSlowTime + 1] + " secs.";
		}
		else
		{
			((UILabel)GameObject.Find("Label (Description SlowTime)").GetComponent(typeof(UILabel))).text = "Max upgrade attained.\n 16 secs of slow motion!";
			GameObject.Find("Button (Upgrade SlowTime)").SetActive(false);
		}
	}

	public virtual void UpgradeDescribeStickyTrap(int powerLvl)
	{
		if (lvlStickyTrap < 9)
		{
			((UILabel)GameObject.Find("Label (Description StickyTrap)").GetComponent(typeof(UILabel))).text = "Will stick around longer,\n from " + timeToStick[lvlStickyTrap] + " to " + timeToStick[lvlStickyTrap + 1] + " secs.";
		}
		else
		{
			((UILabel)GameObject.Find("Label (Description StickyTrap)").GetComponent(typeof(UILabel))).text = "Max upgrade attained.\n Will stick around for 40 secs!";
			GameObject.Find("Button (Upgrade StickyTrap)").SetActive(false);
		}
	}

	public virtual void UpgradeDescribeTimeBomb(int powerLvl)
	{
		if (lvlTimeBomb < 9)
		{
			((UILabel)GameObject.Find("Label (Description TimeBomb)").GetComponent(typeof(UILabel))).text = "Blast radius to increase\n from " + blastRadius[lvlTimeBomb].ToString("F1") + " to " + blastRadius[lvlTimeBomb + 1].ToString("F1") + "m.";
		}
		else
		{
			((UILabel)GameObject.Find("Label (Description TimeBomb)").GetComponent(typeof(UILabel))).text = "Max upgrade attained.\n Blast radius is now 7m.";
			GameObject.Find("Button (Upgrade TimeBomb)").SetActive(false);
		}
	}

	public virtual void UpgradeDescribeRayTurret(int powerLvl)
	{
		if (lvlRayTurret < 9)
		{
			((UILabel)GameObject.Find("Label (Description RayTurret)").GetComponent(typeof(UILabel))).text = "Bugs zapping time\n up from " + timeToZap[lvlRayTurret] + " to " + timeToZap[lvlRayTurret + 1] + " secs.";
		}
		else
		{
			((UILabel)GameObject.Find("Label (Description RayTurret)").GetComponent(typeof(UILabel))).text = "Max upgrade attained.\n 25 secs of bug onslaught!";
			GameObject.Find("Button (Upgrade RayTurret)").SetActive(false);
		}
	}

	/// <summary>
	/// Codes 2 and 3 both hide both icons. Any other value leaves the flags as the last call set
	/// them.
	/// </summary>
	public virtual void CurrencyIcon(int currency)
	{
		if (currency == 0)
		{
			showCoinCurrency = true;
			showDiamondCurrency = false;
		}
		else if (currency == 1)
		{
			showCoinCurrency = false;
			showDiamondCurrency = true;
		}
		else if (currency == 2)
		{
			showCoinCurrency = false;
			showDiamondCurrency = false;
		}
		else if (currency == 3)
		{
			showCoinCurrency = false;
			showDiamondCurrency = false;
		}
	}

	public virtual void PowerBulbDisplay(int powerLvl)
	{
		// Builds ten newline-separated digits where the last powerLvl+1 are "1"; level 3 gives six
		// zeros then four ones. A level outside 0 to 9 leaves the previous string in place.
		if (powerLvl == 0)
		{
			powerBulb = "0\n0\n0\n0\n0\n0\n0\n0\n0\n1";
		}
		else if (powerLvl == 1)
		{
			powerBulb = "0\n0\n0\n0\n0\n0\n0\n0\n1\n1";
		}
		else if (powerLvl == 2)
		{
			powerBulb = "0\n0\n0\n0\n0\n0\n0\n1\n1\n1";
		}
		else if (powerLvl == 3)
		{
			powerBulb = "0\n0\n0\n0\n0\n0\n1\n1\n1\n1";
		}
		else if (powerLvl == 4)
		{
			powerBulb = "0\n0\n0\n0\n0\n1\n1\n1\n1\n1";
		}
		else if (powerLvl == 5)
		{
			powerBulb = "0\n0\n0\n0\n1\n1\n1\n1\n1\n1";
		}
		else if (powerLvl == 6)
		{
			powerBulb = "0\n0\n0\n1\n1\n1\n1\n1\n1\n1";
		}
		else if (powerLvl == 7)
		{
			powerBulb = "0\n0\n1\n1\n1\n1\n1\n1\n1\n1";
		}
		else if (powerLvl == 8)
		{
			powerBulb = "0\n1\n1\n1\n1\n1\n1\n1\n1\n1";
		}
		else if (powerLvl == 9)
		{
			powerBulb = "1\n1\n1\n1\n1\n1\n1\n1\n1\n1";
		}
	}

	public virtual void Main()
	{
	}
}
