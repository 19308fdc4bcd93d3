/*
 * Checks a first run with empty prefs: the splash logo animates, SN_FrontPage follows, and default
 * prefs are written; a saved RunFirstTime=1 keeps what is stored.
 */
using Xunit;

public class StartTests
{
    [Fact]
    public void FirstRunSetsDefaultsOnceAndSplashOpensFrontPage()
    {
        Session s = Session.Run("show \"Airglow Logo BG\"; wait 1; show \"Airglow Logo BG\"; wait 1.1");
        Assert.Equal(new[] { "SN_Logo", "SN_FrontPage" }, s.Scenes);
        Assert.NotEqual(s.Field("Airglow Logo BG", "uv", 0), s.Field("Airglow Logo BG", "uv", 1));
        Assert.Equal(10000, s.Pref("coins"));
        Assert.Equal(20, s.Pref("diamonds"));
        Assert.Equal(1, s.Pref("ChapterAt"));
        Assert.Equal(1, s.Pref("BackgroundMusic"));
        Assert.Equal(1, s.Pref("Vibration"));
        Assert.Equal(1, s.Pref("RunFirstTime"));

        // coins stays 5, and diamonds, never set, reads 0 as Pref's default.
        Session again = Session.Run("wait 0.1", "RunFirstTime=1 coins=5");
        Assert.Equal(5, again.Pref("coins"));
        Assert.Equal(0, again.Pref("diamonds"));
    }
}
