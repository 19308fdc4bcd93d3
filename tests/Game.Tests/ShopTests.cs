/*
 * Tests the equipment shop: coin and diamond upgrades and their prices, the refusal popup, the
 * max-level view, the opening panel, and cash purchases, left unpaid in a host process or answered
 * as paid in this process. Balances are read back from the prefs file the host writes, or from
 * PlayerPrefs.
 */
using System.IO;
using System.Text;
using UnityEngine;
using Xunit;

public class ShopTests
{
    const string Rich = "RunFirstTime=1 coins=10000 diamonds=20";

    [Fact]
    public void UpgradeForCoinsRaisesTheLevelAndShowsTheNextPrice()
    {
        Session s = Session.Run("load SN_Equip; send Equip UpAddBalls; show \"Label (Level AddBalls)\"; show \"Label (Payable Quantity AddBalls)\"; show \"Label (Eq coins)\"", Rich);
        // 10000 - 7200 = 2800 coins for the first AddBalls level; the label shows the stored level
        // plus one, and 3800 is the next price.
        Assert.Equal(7200, s.Pref("coins"));
        Assert.Equal(1, s.Pref("PowerAddBallsLvl"));
        Assert.Equal("Level 2", s.Text("Label (Level AddBalls)"));
        Assert.Equal("3800", s.Text("Label (Payable Quantity AddBalls)"));
        Assert.Equal("7200", s.Text("Label (Eq coins)"));
    }

    [Fact]
    public void TooFewCoinsShowsThePopupForFourSeconds()
    {
        Session s = Session.Run("load SN_Equip; send Equip CoinsBuyDiamondsA; show \"Popup Not Enough Coins\"; wait 4.1; show \"Popup Not Enough Coins\"", Rich);
        // The popup sits at the origin right after the refused buy and is back at y -1200 after
        // 4.1 seconds, with neither balance touched.
        Assert.Equal("(0.0, 0.0, 0.0)", s.Field("Popup Not Enough Coins", "pos", 0));
        Assert.Equal("(0.0, -1200.0, 0.0)", s.Field("Popup Not Enough Coins", "pos", 1));
        Assert.Equal(10000, s.Pref("coins"));
        Assert.Equal(20, s.Pref("diamonds"));
    }

    [Fact]
    public void PricesAreStrictlyMoreThanTheBalanceInEachCurrencyAndStopAtMax()
    {
        // exactly the price is refused; one more pays, in coins and in diamonds
        Session exact = Session.Run("load SN_Equip; send Equip UpSlowTime; send Equip UpRayTurret", "RunFirstTime=1 coins=3200 diamonds=3");
        Assert.Equal(0, exact.Pref("PowerSlowTimeLvl"));
        Assert.Equal(0, exact.Pref("PowerRayTurretLvl"));
        Session more = Session.Run("load SN_Equip; send Equip UpSlowTime; send Equip UpRayTurret", "RunFirstTime=1 coins=3201 diamonds=4");
        Assert.Equal(1, more.Pref("PowerSlowTimeLvl"));
        Assert.Equal(1, more.Pref("PowerRayTurretLvl"));
        Assert.Equal(1, more.Pref("coins"));
        Assert.Equal(1, more.Pref("diamonds"));

        Session max = Session.Run("load SN_Equip; show \"Label (Description TimeBomb)\"; show \"Sprite (max TimeBomb)\"; show \"Button (Upgrade TimeBomb)\"", "RunFirstTime=1 PowerTimeBombLvl=9");
        // The doubled backslash makes the expected text hold a literal backslash and n, not a line
        // break.
        Assert.Equal("Max upgrade attained.\\n Blast radius is now 7m.", max.Text("Label (Description TimeBomb)"));
        Assert.True(max.Active("Sprite (max TimeBomb)"));
        Assert.False(max.Active("Button (Upgrade TimeBomb)"));
    }

    [Fact]
    public void ShopOpensAtTheFirstEntryWhenNoEntryWasSaved()
    {
        Session s = Session.Run("load SN_Equip; wait 1; show \"Panel (Equip)\"", Rich);
        Assert.Equal("(0.0, 0.0, 0.0)", s.Field("Panel (Equip)", "pos"));
    }

    [Fact]
    public void CashPurchaseIsUnpaidAndCashPriceReplacesLoading()
    {
        Session s = Session.Run("load SN_Equip; send Equip CashBuyDiamondsA; send Equip UpAddBalls; wait 0.2; show \"Label (Payable Quantity AddBalls)\"",
            "RunFirstTime=1 diamonds=20 PowerAddBallsLvl=8");
        // With PowerAddBallsLvl=8, the AddBalls upgrade goes to the store as a cash buy; the
        // unpaid answer leaves the level and diamonds as they were.
        Assert.Contains("[store] BuyDiamonds50: unpaid", s.Output);
        Assert.Contains("[store] BuyUpgradeAddBalls: unpaid", s.Output);
        Assert.Equal(20, s.Pref("diamonds"));
        Assert.Equal(8, s.Pref("PowerAddBallsLvl"));
        Assert.Equal("$ 0.99", s.Text("Label (Payable Quantity AddBalls)"));
    }

    [Fact]
    public void PaidPurchaseCreditsWhatTheMessageSays()
    {
        // in this process only: the test's own call makes the store pay
        var output = new StringBuilder();
        // The game runs inside the test process here, so its printed lines are caught in output
        // rather than read from a host.
        Engine.Output = line => output.AppendLine(line);
        PlayerPrefs.SetInt("RunFirstTime", 1);
        PlayerPrefs.SetInt("diamonds", 20);
        PlayerPrefs.SetInt("PowerAddBallsLvl", 8);
        Billing.Store.AnswerPaid();
        Program.Play(new StringReader("load SN_Equip\nsend Equip CashBuyDiamondsA\nsend Equip CashBuyCoinsB\nsend Equip UpAddBalls\nshow \"Label (Eq diamonds)\"\nshow \"Label (Level AddBalls)\""));
        // 20 + 50 diamonds from BuyDiamonds50; the cash upgrade raises level 8 to 9, shown as
        // Level 10.
        Assert.Equal(70, PlayerPrefs.GetInt("diamonds"));
        Assert.Equal(2000000, PlayerPrefs.GetInt("coins"));
        Assert.Equal(9, PlayerPrefs.GetInt("PowerAddBallsLvl"));
        Assert.Contains("text=\"70\"", output.ToString());
        Assert.Contains("text=\"Level 10\"", output.ToString());
    }
}
