/*
 * Drives a host process through the sandbox: the test-settings counters, a level started from them
 * and played until cleared, and the debug buttons and pointer commands of scene_inGameTest. Each
 * run passes RunFirstTime=1, so the host skips its first-run setup.
 */
using System.Linq;
using Xunit;

public class SandboxTests
{
    [Fact]
    public void TestSettingsCountsStopAtTheirFloors()
    {
        // The asserts hold numBugFast at 0 after one decrease and percentRequired at 10 after 45
        // decreases, the floors these counters stop at.
        Session s = Session.Run("load SN_TestSettings; send TestSettings AddBugFly; send TestSettings AddBugFly; send TestSettings AddBugFly; "
            + "send TestSettings MinusBalls; send TestSettings MinusBalls; send TestSettings MinusBugFast; "
            + string.Concat(Enumerable.Repeat("send TestSettings MinusPercentRequired; ", 45)) + "show numBugFly; show numBalls; show numBugFast; show percentRequired", "RunFirstTime=1 ChapterAt=1");
        Assert.Equal("3", s.Text("numBugFly"));
        Assert.Equal("98", s.Text("numBalls"));
        Assert.Equal("0", s.Text("numBugFast"));
        Assert.Equal("10", s.Text("percentRequired"));
    }

    [Fact]
    public void StartButtonOpensTheSandboxWithTheChosenBugsBallsAndTarget()
    {
        var live = new Session.Live("RunFirstTime=1 ChapterAt=1");
        live.Do("load SN_TestSettings; send TestSettings AddPercentRequired; send TestSettings AddPercentRequired; send TestSettings AddBugFly; send TestSettings AddBugFly; "
            + "send TestSettings AddBugFly; send TestSettings MinusBalls; send TestSettings MinusBalls; send TestSettings StartButton; wait 0.5; "
            + "show \"Label (Balls Count)\"; show bugFly2; show bugFly3; show TestLevelInitials");
        // PlayCarefully checks done before each step and its output starts empty, so this makes
        // exactly one press; the ball count is then expected to drop from 98 to 97.
        live.PlayCarefully(p => p != "");
        live.Do("show \"Label (Balls Count)\"; show \"Label (Fill Rate)\"");
        string end = "Sprite (butUsedPower1): active=True pos=(48.0, -115.0";
        live.PlayCarefully(p => p.Contains(end));
        live.Do("show \"Label (Fill Rate)\"; show Sphere1");
        Session s = live.End("(at BugsMovement.OnTriggerEnter)");
        Assert.Equal("scene_inGameTest", s.Scenes.Last());
        Assert.Equal("98", s.Text("Label (Balls Count)", 0));
        Assert.True(s.Active("bugFly2"));
        // Three bugs were added, so bugFly2 is the last; the host answers show bugFly3 with a line
        // starting "?".
        Assert.Contains("? show bugFly3", s.Output);
        Assert.True(s.Active("TestLevelInitials"));
        Assert.Equal("97", s.Text("Label (Balls Count)", 1));
        // The fill reading after one press must stay under 52, and the last one, after the clear,
        // must be at least 52.
        Assert.InRange(Session.Number(s.Text("Label (Fill Rate)", 0)), 0.1f, 52);
        Assert.True(s.Active("Sphere1"));
        Assert.InRange(Session.Number(s.Text("Label (Fill Rate)", -1)), 52, 100);
    }

    [Fact]
    public void DebugScriptsDoWhatTheySay()
    {
        Session s = Session.Run("load scene_inGameTest; wait 1; send TestButtons sayStuffs; check \"Checkbox (Test B)\" true; check \"Checkbox (Test B)\" false; "
            + "click \"Button (Test)\"; send TestButtons OnFinished; show FPS; show Drifter; wait 5; show Drifter; "
            + "down 640 719; wait 0.5; up; down 640 680; move 900 300; show Sphere0; up", "RunFirstTime=1 ChapterAt=1");
        Assert.Contains("said stuffs\nThe choice is now 2\nThe choice is now 0\nhey\nfinished.\n", s.Output);
        Assert.Matches("gui=\"FPS: [0-9.]+\"", s.Show("FPS"));
        // Drifter's x grows by 0.2 to 0.4 between its shows before and after the 5-second wait.
        Assert.InRange(Session.Where(s.Show("Drifter", 1))["Drifter"][0] - Session.Where(s.Show("Drifter", 0))["Drifter"][0], 0.2f, 0.4f);
        Assert.Contains("hit Wall Top.\nhit Wall.\nhit.", s.Output);
        // Sphere0 is shown while the press moved to (900, 300) is still held, so its x is that
        // point in world units, the inverse of Session.Grow: (900/1280*2-1)*10*1280/720 ≈ 7.22,
        // compared after rounding both to whole numbers.
        Assert.Equal((900f / 1280 * 2 - 1) * 10 * 1280 / 720, Session.Where(s.Show("Sphere0"))["Sphere0"][0], 0);
    }
}
