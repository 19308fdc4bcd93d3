/*
 * Purchases go through two helpers that ask Billing.Store.Purchase first and change PlayerPrefs
 * only when it returns true. Credit refreshes the coin and diamond labels itself. Upgrade only
 * reports success, and its caller then redraws that power: four powers run the shop object's
 * display routine as a coroutine, and slow time calls its display directly.
 */
using UnityEngine;

/// <summary>
/// Receives the shop's real-money messages on "UnibillScriptHolder". Each purchase is asked of the
/// store, and only a paid one credits the diamonds, coins or power level its name says; then the
/// shop's labels are shown again. ShowCashPrice writes an upgrade's price from the shop's tables.
/// </summary>
public class UnibillScriptHolder : MonoBehaviour {

	public void BuyDiamonds50() { Credit("BuyDiamonds50", "diamonds", 50); }
	public void BuyDiamonds200() { Credit("BuyDiamonds200", "diamonds", 200); }
	public void BuyDiamonds500() { Credit("BuyDiamonds500", "diamonds", 500); }
	public void BuyDiamonds1000() { Credit("BuyDiamonds1000", "diamonds", 1000); }
	public void BuyDiamonds5000() { Credit("BuyDiamonds5000", "diamonds", 5000); }
	public void BuyCoins500000() { Credit("BuyCoins500000", "coins", 500000); }
	public void BuyCoins2000000() { Credit("BuyCoins2000000", "coins", 2000000); }
	public void BuyCoins5000000() { Credit("BuyCoins5000000", "coins", 5000000); }
	public void BuyCoins10000000() { Credit("BuyCoins10000000", "coins", 10000000); }

	public void BuyUpgradeAddBalls() { if (Upgrade("BuyUpgradeAddBalls", "PowerAddBallsLvl")) Shop().StartCoroutine(Shop().DisplayAddBalls()); }
	public void BuyUpgradeSlowTime() { if (Upgrade("BuyUpgradeSlowTime", "PowerSlowTimeLvl")) Shop().DisplaySlowTime(); }
	public void BuyUpgradeStickyTrap() { if (Upgrade("BuyUpgradeStickyTrap", "PowerStickyTrapLvl")) Shop().StartCoroutine(Shop().DisplayStickyTrap()); }
	public void BuyUpgradeTimeBomb() { if (Upgrade("BuyUpgradeTimeBomb", "PowerTimeBombLvl")) Shop().StartCoroutine(Shop().DisplayTimeBomb()); }
	public void BuyUpgradeRayTurret() { if (Upgrade("BuyUpgradeRayTurret", "PowerRayTurretLvl")) Shop().StartCoroutine(Shop().DisplayRayTurret()); }

	/// <summary>
	/// The stored level, 0 before any upgrade, is the index into the price table, so level 2 shows
	/// payAddBalls[2]; a level past the table's end throws.
	/// </summary>
	public void ShowCashPriceAddBalls() { ShowCashPrice("AddBalls", InitialsEquip.payAddBalls[PlayerPrefs.GetInt("PowerAddBallsLvl")]); }
	public void ShowCashPriceStickyTrap() { ShowCashPrice("StickyTrap", InitialsEquip.payStickyTrap[PlayerPrefs.GetInt("PowerStickyTrapLvl")]); }
	public void ShowCashPriceTimeBomb() { ShowCashPrice("TimeBomb", InitialsEquip.payTimeBomb[PlayerPrefs.GetInt("PowerTimeBombLvl")]); }
	public void ShowCashPriceRayTurret() { ShowCashPrice("RayTurret", InitialsEquip.payRayTurret[PlayerPrefs.GetInt("PowerRayTurretLvl")]); }

	void Credit(string item, string key, int amount)
	{
		if (!Billing.Store.Purchase(item))
			return;
		// GetInt gives 0 for a key that was never set, so a first BuyDiamonds50 stores 50, and
		// buying 500000 coins on top of 1200 stores 501200.
		PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key) + amount);
		((ButtonsBuy)FindObjectOfType(typeof(ButtonsBuy))).DisplayUpdatedCAndD();
	}

	bool Upgrade(string item, string levelKey)
	{
		if (!Billing.Store.Purchase(item))
			return false;
		PlayerPrefs.SetInt(levelKey, PlayerPrefs.GetInt(levelKey) + 1);
		return true;
	}

	/// <summary>
	/// Searches the scene again on every call; with no InitialsEquip present the result is null and
	/// the caller's member call throws.
	/// </summary>
	InitialsEquip Shop() { return (InitialsEquip)FindObjectOfType(typeof(InitialsEquip)); }

	/// <summary>
	/// The label is found by a built name such as "Label (Payable Quantity TimeBomb)", and the
	/// price is formatted in the current culture, so 4.99 shows as "$ 4.99" under an English
	/// culture.
	/// </summary>
	void ShowCashPrice(string power, float price)
	{
		((UILabel)GameObject.Find("Label (Payable Quantity " + power + ")").GetComponent(typeof(UILabel))).text = "$ " + price.ToString();
	}
}
