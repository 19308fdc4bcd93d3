/*
 * Checks front-page and settings navigation: the scene each message or button opens, that Escape
 * or the quit button quits, that the settings checkboxes save music and vibration, and that the
 * loader's radial fill grows before the chooser opens.
 */
using Xunit;

public class MenuTests
{
    const string Played = "RunFirstTime=1 ChapterAt=1 coins=10000 diamonds=20 BackgroundMusic=1 Vibration=1";

    [Fact]
    public void FrontPageButtonsLoadTheirScreensAndBack()
    {
        // Messages and clicks move between screens, and the expected list begins with SN_Logo,
        // which precedes the first load.
        Session s = Session.Run("load SN_FrontPage; send Buttons EquipButtonPressed; send \"Button (Back)\" FrontPageButtonPressed; "
            + "send Buttons SettingsButtonPressed; send \"Button (Back)\" FrontPageButtonPressed; click \"Button (Chapters)\"; "
            + "load SN_FrontPage; send Buttons PlayButtonPressed", Played);
        Assert.Equal(new[] { "SN_Logo", "SN_FrontPage", "SN_Equip", "SN_FrontPage", "SN_Settings", "SN_FrontPage", "SN_ChooseChapter",
            "SN_FrontPage", "SN_LoadChooseChapter" }, s.Scenes);
    }

    [Fact]
    public void EscapeOrTheQuitButtonQuits()
    {
        // A second after the key or the click, the output must end with the quit marker.
        Assert.EndsWith("[quit]\n", Session.Run("load SN_FrontPage; key Escape; wait 1", Played).Output);
        Assert.EndsWith("[quit]\n", Session.Run("load SN_FrontPage; click \"Button (Quit)\"; wait 1", Played).Output);
    }

    [Fact]
    public void SettingsCheckboxesSaveMusicAndVibration()
    {
        Session s = Session.Run("load SN_Settings; check \"Checkbox (Music)\" false; check \"Checkbox (Vibration)\" false; load SN_FrontPage; "
            + "show BackgroundMusic; load SN_Settings; check \"Checkbox (Music)\" true; load SN_FrontPage; show BackgroundMusic", Played);
        // Music off shows as mute in the first print; turning it back on shows it playing in the
        // second, while Vibration stays saved as 0.
        Assert.Equal("True", s.Field("BackgroundMusic", "mute", 0));
        Assert.Equal("True", s.Field("BackgroundMusic", "playing", 1));
        Assert.Equal(1, s.Pref("BackgroundMusic"));
        Assert.Equal(0, s.Pref("Vibration"));
    }

    [Fact]
    public void LoaderFillFollowsProgressThenChooserLoads()
    {
        Session s = Session.Run("load SN_LoadChooseChapter; show \"Foreground (Radial360)\"; wait 0.02; show \"Foreground (Radial360)\"; wait 0.1", Played);
        // Two prints 0.02 s apart must show the fill growing, and 0.1 s later the chooser has
        // loaded.
        Assert.True(float.Parse(s.Field("Foreground (Radial360)", "fill", 1)) > float.Parse(s.Field("Foreground (Radial360)", "fill", 0)));
        Assert.Equal("SN_ChooseChapter", s.Scenes[s.Scenes.Length - 1]);
    }
}
