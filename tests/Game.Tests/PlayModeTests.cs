/*
 * Checks play-time controls in chapters 1 and 2: pausing stops time and placing until resumed,
 * slow time outlasts a pause while the menu restores normal speed, the alternative placement grows
 * spheres at a movable spot, and the tutorial follows its yes or no answer. The time command
 * prints the time scale, which the tests read from the output.
 */
using Xunit;

public class PlayModeTests
{
    const string Player = "RunFirstTime=1 diamonds=20 BackgroundMusic=1 Vibration=1";

    [Fact]
    public void PauseStopsPlacingUntilResumed()
    {
        // While paused the scale is 0, the window shows, the AddBalls box is parked at x -2800 and
        // a tap places nothing; after continue the box is back at x 48 and a tap places Sphere0.
        Session s = Session.Run("load SN_CH02; click \"Button (Pause)\"; time; show PauseWindow; show \"Checkbox (AddBalls)\"; tap 640 360; wait 0.2; show Sphere0; "
            + "click \"Button (paused-continue)\"; time; show PauseWindow; show \"Checkbox (AddBalls)\"; tap 640 360; wait 0.1; show Sphere0", Player);
        Assert.Contains(" scale=0.00", s.Output);
        Assert.True(s.Active("PauseWindow", 0));
        Assert.Equal("(-2800.0, -115.0, 0.0)", s.Field("Checkbox (AddBalls)", "pos", 0));
        Assert.Contains("? show Sphere0", s.Output);
        Assert.Contains("scale=1.00", s.Output);
        Assert.False(s.Active("PauseWindow", 1));
        Assert.Equal("(48.0, -115.0, 0.0)", s.Field("Checkbox (AddBalls)", "pos", 1));
        Assert.True(s.Active("Sphere0"));
    }

    [Fact]
    public void ResumingDuringSlowTimeKeepsItSlowAndTheMenuRestoresTime()
    {
        // Slow time gives scale 0.20, pausing and continuing keep it, and after the menu the last
        // printed scale is 1.00.
        Session s = Session.Run("load SN_CH02; check \"Checkbox (SlowTime)\" true; click \"Button (SLOW)\"; click \"Button (Pause)\"; "
            + "click \"Button (paused-continue)\"; time; click \"Button (Pause)\"; click \"Button (Menu)\"; time", Player);
        Assert.Contains("scale=0.20", s.Output);
        Assert.EndsWith("scale=1.00\n", s.Output);
        Assert.Equal("SN_ChooseChapter", s.Scenes[s.Scenes.Length - 1]);
    }

    [Fact]
    public void AlternativeModeGrowsAtTheSpotAndNotAtThePointer()
    {
        // With the alternative method on, a tap moves PlacementSpot, and AltGrow grows the sphere
        // there while the pointer is held at (100, 100).
        Session s = Session.Run("load SN_CH01; check \"Checkbox (_AltMethod)\" true; show PlacementSpot; show BackgroundCollider; "
            + "tap 900 500; show PlacementSpot; show Sphere0; check \"Checkbox (SlowTime)\" true; "
            + "send \"Button (AltGrow)\" AltGrow true; down 100 100; wait 0.3; send \"Button (AltGrow)\" AltRelease true; up; show Sphere0; "
            + "show \"Label (Balls Count)\"; show \"Checkbox (SlowTime)\"; check \"Checkbox (_AltMethod)\" false; show PlacementSpot", Player);
        // Before any tap, the spot rests at the centre at z -10.
        Assert.Equal("(0.0, 0.0, -10.0)", s.Field("PlacementSpot", "pos", 0));
        Assert.True(s.Active("BackgroundCollider"));
        float[] spot = Session.Where(s.Show("PlacementSpot", 1))["PlacementSpot"];
        // Screen to world: x 900 gives (900/1280·2 − 1)·17.78 ≈ 7.22, and y 500 gives (500/720·2 −
        // 1)·10 ≈ 3.89.
        Assert.Equal((900f / 1280 * 2 - 1) * 10 * 1280 / 720, spot[0], 1);
        Assert.Equal((500f / 720 * 2 - 1) * 10, spot[1], 1);
        Assert.Contains("? show Sphere0", s.Output);
        float[] sphere = Session.Where(s.Show("Sphere0"))["Sphere0"];
        Assert.Equal(spot[0], sphere[0], 1);
        Assert.Equal(spot[1], sphere[1], 1);
        Assert.Equal("29", s.Text("Label (Balls Count)"));
        // Slow time, checked before the grow, reads unchecked afterwards.
        Assert.Equal("False", s.Field("Checkbox (SlowTime)", "checked"));
        // Switching the method off hides the spot in its third print.
        Assert.False(s.Active("PlacementSpot", 2));
    }

    [Fact]
    public void TutorialSkipsOnNoAndFollowsTheFillAndLevelOnYes()
    {
        // A tap at (712, 36) answers no, and the tutorial is gone.
        Session no = Session.Run("load SN_CH01; tap 712 36; wait 0.1; show L0; show Tutorial", Player);
        Assert.Contains("? show Tutorial", no.Output);

        // Yes at (568, 36) moves the tutorial on with the fill: L1S2 shows after five spheres and
        // is gone after thirteen, and the Substring drops the part Fill(13) shares with Fill(5),
        // adding spheres six to thirteen.
        Session yes = Session.Run("load SN_CH01; show L0; tap 568 36; wait 0.1; show L0; show L1S1; " + Session.Fill(5) + "show L1S2; "
            + Session.Fill(13).Substring(Session.Fill(5).Length) + "wait 1; show L1S2; wait 8; show L2S1; check \"Checkbox (AddBalls)\" true; show L2S2", Player);
        Assert.True(yes.Active("L0", 0));
        Assert.False(yes.Active("L0", 1));
        Assert.True(yes.Active("L1S1"));
        Assert.True(yes.Active("L1S2", 0));
        Assert.False(yes.Active("L1S2", 1));
        Assert.True(yes.Active("L2S1"));
        Assert.True(yes.Active("L2S2"));
    }
}
