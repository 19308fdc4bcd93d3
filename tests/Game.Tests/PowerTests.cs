/*
 * Checks the powers used during play: adding balls and slowing time for diamonds, the time bomb's
 * blast, the sticky trap's hold and release, the ray turret, removal of placed powers at the level
 * target, the grey button's hint, and refusal when diamonds run short. Most tests run a paid
 * action with 20 diamonds and again with too few, reading positions, labels, saved diamonds and
 * the SoundAndVibration print. Power levels are given in the preference string of each run.
 */
using System;
using System.Linq;
using Xunit;

public class PowerTests
{
    const string Player = "RunFirstTime=1 diamonds=20 BackgroundMusic=1 Vibration=1";

    [Fact]
    public void AddBallsSpendsADiamondForTwoBallsOrShowsTheNotEnoughBar()
    {
        // Adding balls raises chapter 2's 15 balls to 17 for one diamond, 20 to 19, parks the box
        // at y -800, shows a used marker at the slot, and turns the count yellow.
        Session s = Session.Run("load SN_CH02; check \"Checkbox (AddBalls)\" true; click \"Button (ADD)\"; wait 0.03; show \"Label (Balls Count)\"; "
            + "show \"Label (diamondYouHave)\"; show \"Checkbox (AddBalls)\"; show \"Sprite (butUsedPower1)\"", Player);
        Assert.Equal("17", s.Text("Label (Balls Count)"));
        Assert.Contains("color=RGBA(1.000, 0.922, 0.016", s.Show("Label (Balls Count)"));
        Assert.Equal("19", s.Text("Label (diamondYouHave)"));
        Assert.Equal(19, s.Pref("diamonds"));
        Assert.Equal("False", s.Field("Checkbox (AddBalls)", "checked"));
        Assert.Equal("(48.0, -800.0, 0.0)", s.Field("Checkbox (AddBalls)", "pos"));
        Assert.Equal("(48.0, -115.0, 0.0)", s.Field("Sprite (butUsedPower1)", "pos"));

        // With 0 diamonds the count stays 15, the not-enough panel drops to y -165 with its bar
        // partly drained after 1 s, the button hides, and by 5.5 s the panel leaves to y -1000.
        Session poor = Session.Run("load SN_CH02; check \"Checkbox (AddBalls)\" true; click \"Button (ADD)\"; wait 1; show \"Label (Balls Count)\"; "
            + "show GNotEnoughDiamond; show \"Foreground (notEnoughDiaBar)\"; show \"Button (ADD)\"; wait 4.5; show GNotEnoughDiamond", "RunFirstTime=1 diamonds=0");
        Assert.Equal("15", poor.Text("Label (Balls Count)"));
        Assert.Equal("(0.0, -165.0, 0.0)", poor.Field("GNotEnoughDiamond", "pos", 0));
        Assert.InRange(Session.Number(poor.Field("Foreground (notEnoughDiaBar)", "fill")), 0.7f, 0.85f);
        Assert.False(poor.Active("Button (ADD)"));
        Assert.Equal("(0.0, -1000.0, 0.0)", poor.Field("GNotEnoughDiamond", "pos", 1));
        Assert.Equal(0, poor.Pref("diamonds"));
    }

    [Fact]
    public void SlowTimeRunsAtOneFifthForItsLevelsPeriod()
    {
        // With PowerSlowTimeLvl=1 the slow period ends between 5.7 and 6.2 s: the scale reads 0.20
        // at the start and after 5.7 s, then 1.00 after 6.2 s.
        Session s = Session.Run("load SN_CH02; check \"Checkbox (SlowTime)\" true; click \"Button (SLOW)\"; time; wait 5.7; time; wait 0.5; time; "
            + "show \"Sprite (butUsedPower2)\"", "RunFirstTime=1 diamonds=20 PowerSlowTimeLvl=1");
        string[] times = s.Output.Split('\n').Where(l => l.StartsWith("time=")).ToArray();
        Assert.EndsWith("scale=0.20", times[0]);
        Assert.EndsWith("scale=0.20", times[1]);
        Assert.EndsWith("scale=1.00", times[2]);
        Assert.Equal(19, s.Pref("diamonds"));
        Assert.Equal("(48.0, -210.0, 0.0)", s.Field("Sprite (butUsedPower2)", "pos"));

        // Without diamonds the scale stays 1.00, and the not-enough sound and panel appear.
        Session poor = Session.Run("load SN_CH02; check \"Checkbox (SlowTime)\" true; click \"Button (SLOW)\"; time; show SoundAndVibration; show GNotEnoughDiamond", "RunFirstTime=1 diamonds=0");
        Assert.EndsWith("scale=1.00", poor.Output.Split('\n').First(l => l.StartsWith("time=")));
        Assert.Contains(" sounds=noEnoughDiamond scripts=", poor.Show("SoundAndVibration"));
        Assert.Equal("(0.0, -165.0, 0.0)", poor.Field("GNotEnoughDiamond", "pos"));
    }

    [Fact]
    public void TimeBombBurnsEveryBugWithinItsBlastRadius()
    {
        string look = "";
        // Ninety frames of 0.016 s, about 1.44 s, each print the bomb followed by ten flies.
        for (int i = 0; i < 90; i++) look += "show PowerTimeBomb; " + Session.ShowEach("bugFly", 10) + "wait 0.016; ";
        Session s = Session.Run("load SN_CH08; wait 0.5; check \"Checkbox (TimeBomb)\" true; tap 640 360; " + look + "show \"BugBurnt(Clone)\"",
            "RunFirstTime=1 diamonds=20 PowerTimeBombLvl=9");
        // frames, each opened by the bomb's line; the first without the bomb follows its explosion, and a
        // bug moves less than 0.15 in a frame
        string[] frames = System.Text.RegularExpressions.Regex.Split(s.Output, "\n(?=PowerTimeBomb: active=True|\\? show PowerTimeBomb)");
        // gone is the first frame where the bomb prints as absent, and the frame before it holds
        // the flies' last positions before the blast.
        int gone = Array.FindIndex(frames, f => f.StartsWith("? show PowerTimeBomb"));
        string before = frames[gone - 1], after = frames[gone];
        int burnt = 0;
        foreach (var bug in Session.Where(before).Where(b => b.Key.StartsWith("bugFly")))
        {
            // The tap at (640, 360) maps to the origin, so reach is the fly's distance from (0, 0)
            // less 0.4.
            float reach = (float)Math.Sqrt(bug.Value[0] * bug.Value[0] + bug.Value[1] * bug.Value[1]) - 0.4f;
            bool survived = after.Contains("\n" + bug.Key + ": active=True");
            // Inside 6.85 a fly must burn and beyond 7.15 it must survive; the 0.15 band on each
            // side of 7 covers one frame of movement.
            if (reach < 6.85f) { Assert.False(survived, bug.Key); burnt++; }
            if (reach > 7.15f) Assert.True(survived, bug.Key);
        }
        Assert.True(burnt > 0);
        Assert.True(s.Active("BugBurnt(Clone)"));
        // PowerTimeBombLvl=9 spends five diamonds, 20 down to 15.
        Assert.Equal(15, s.Pref("diamonds"));
    }

    [Fact]
    public void StickyTrapHoldsTheBugsThatEnterUntilItExpires()
    {
        // After 10 s the flies are printed twice, a second apart, and a fly at the same place both
        // times is held; the trap is printed again 6 s later, and a held fly must have moved by
        // the third print.
        Session s = Session.Run("load SN_CH08; wait 0.5; check \"Checkbox (StickyTrap)\" true; tap 640 360; wait 10; " + Session.ShowEach("bugFly", 10) + "wait 1; "
            + Session.ShowEach("bugFly", 10) + "show PowerStickyTrap; wait 6; show PowerStickyTrap; wait 1; " + Session.ShowEach("bugFly", 10), Player);
        Assert.True(s.Active("PowerStickyTrap"));
        // Show with index 1 throws, as the trap printed only once as present.
        Assert.Throws<ArgumentOutOfRangeException>(() => s.Show("PowerStickyTrap", 1));
        int held = 0;
        for (int i = 0; i < 10; i++)
        {
            string bug = "bugFly" + i;
            if (s.Field(bug, "pos", 0) != s.Field(bug, "pos", 1)) continue;
            held++;
            Assert.NotEqual(s.Field(bug, "pos", 1), s.Field(bug, "pos", 2));
        }
        Assert.True(held > 0);

        // a held bug that a time bomb burns is passed over when the trap lets the others go
        string look = Session.ShowEach("bugFly", 10) + "show MainCamera; ";
        // Four looks each end with the MainCamera print: at 10 s, 0.5 s later, 2 s after a bomb at
        // (740, 360), and after the trap's remaining 6 s.
        Session burnt = Session.Run("load SN_CH08; wait 0.5; check \"Checkbox (StickyTrap)\" true; tap 640 360; wait 10; " + look
            + "wait 0.5; " + look + "check \"Checkbox (TimeBomb)\" true; tap 740 360; wait 2; " + look + "wait 6; show PowerStickyTrap; " + look, Player);
        // Splitting at the MainCamera line leaves the flies of look i in piece i, indexed 0 to 3.
        var at = burnt.Output.Split("MainCamera: active=").Select(Session.Where).ToArray();
        // stuck lists flies at the same place in the first two looks.
        var stuck = at[0].Keys.Where(b => at[1].ContainsKey(b) && at[0][b].SequenceEqual(at[1][b])).ToList();
        // At least one held fly is gone after the bomb.
        Assert.Contains(stuck, b => !at[2].ContainsKey(b));
        Assert.Contains("? show PowerStickyTrap", burnt.Output);
        // Each held fly still present moves once the trap is gone.
        foreach (string b in stuck.Where(at[2].ContainsKey)) Assert.False(at[2][b].SequenceEqual(at[3][b]), b);
    }

    [Fact]
    public void RayTurretBurstsTheBugsInRangeThenGoes()
    {
        // With PowerRayTurretLvl=9 the turret is printed after 24 s alongside two flies and one
        // fast bug, and the sound list is read 2 s later.
        Session s = Session.Run("load SN_CH02; wait 2; check \"Checkbox (TurretRay)\" true; tap 640 360; wait 24; show PowerTurretRay; "
            + Session.ShowEach("bugFly", 2) + Session.ShowEach("bugFast", 1) + "wait 2; show SoundAndVibration", "RunFirstTime=1 diamonds=20 PowerRayTurretLvl=9");
        Assert.True(s.Active("PowerTurretRay"));
        Assert.Contains("? show bugFly0", s.Output);
        Assert.Contains("rayTurretExplode", s.Show("SoundAndVibration"));
        // stickyTrapDestroyed must end an entry of the sound list, followed by a space.
        Assert.Matches(@"sounds=\S*stickyTrapDestroyed ", s.Show("SoundAndVibration"));
        Assert.Equal(19, s.Pref("diamonds"));

        // by the skip prompt's buttons in chapter 1, and with no bug in range, the turret aims at nothing
        Session near = Session.Run("load SN_CH01; wait 0.3; check \"Checkbox (TurretRay)\" true; tap 640 108; wait 1; show PowerTurretRay", Player);
        Assert.Contains("color=RGBA(0.784, 0.784, 0.784", near.Show("PowerTurretRay"));
    }

    [Fact]
    public void ReachingTheTargetDestroysThePlacedPowers()
    {
        var live = new Session.Live("RunFirstTime=1 diamonds=20 PowerStickyTrapLvl=9");
        // The trap is placed at (1200, 80), near the lower right, and printed 0.6 s later.
        live.Do("load SN_CH02; check \"Checkbox (StickyTrap)\" true; tap 1200 80; wait 0.6");
        Assert.Contains("PowerStickyTrap: active=True", live.Do("show PowerStickyTrap"));
        // Play goes on until the level-1 cleared text, after which the trap print must be a '?'
        // line.
        live.PlayCarefully(p => p.Contains("Level 1 Cleared."));
        live.Do("show PowerStickyTrap");
        Session s = live.End("(at BugsMovement.OnTriggerEnter)");
        Assert.Contains("? show PowerStickyTrap", s.Output);
    }

    [Fact]
    public void GreyPowerButtonTellsTheThresholdWhilePressed()
    {
        // While pressed the label shows the hint; 1.5 s after release it still shows, and 0.6 s
        // later it is hidden.
        Session s = Session.Run("load SN_CH02; press \"Button (1GreyPower)\" true; show \"Label (GreyPower)\"; press \"Button (1GreyPower)\" false; wait 1.5; "
            + "show \"Label (GreyPower)\"; wait 0.6; show \"Label (GreyPower)\"", Player);
        // The hint quotes chapter 2's 36% power share.
        Assert.Equal("Not yet my friend.\\nPower activates at 36%.", s.Text("Label (GreyPower)"));
        Assert.True(s.Active("Label (GreyPower)", 1));
        Assert.False(s.Active("Label (GreyPower)", 2));
    }

    [Fact]
    public void APaidPowerWithTooFewDiamondsIsNotPlaced()
    {
        // Four diamonds fall short of the bomb: the not-enough panel shows, no bomb is placed, the
        // box is unchecked, the next tap places a sphere instead, and the saved diamonds stay 4.
        Session s = Session.Run("load SN_CH08; check \"Checkbox (TimeBomb)\" true; tap 640 360; wait 0.2; show GNotEnoughDiamond; show PowerTimeBomb; "
            + "show \"Checkbox (TimeBomb)\"; tap 640 300; wait 0.1; show Sphere0", "RunFirstTime=1 diamonds=4");
        Assert.Equal("(0.0, -165.0, 0.0)", s.Field("GNotEnoughDiamond", "pos"));
        Assert.Contains("? show PowerTimeBomb", s.Output);
        Assert.Equal("False", s.Field("Checkbox (TimeBomb)", "checked"));
        Assert.True(s.Active("Sphere0"));
        Assert.Equal(4, s.Pref("diamonds"));
    }
}
