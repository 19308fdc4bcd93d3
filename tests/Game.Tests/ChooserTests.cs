/*
 * Checks the chapter chooser: which start buttons and locks appear for the saved chapter statuses,
 * what its labels read, how a swipe moves the panel, lowers the floor and swaps the displayed
 * spheres, and which scene or shop entry its buttons lead to. Each test loads SN_ChooseChapter
 * with its own preferences and reads printed objects, saved prefs and the scene list.
 */
using Xunit;

public class ChooserTests
{
    [Fact]
    public void LabelsAndLocksFollowSavedChapters()
    {
        // CH01 is won and CH02 is not, so chapter 2 opens while chapter 3 stays locked with its
        // message.
        Session s = Session.Run("load SN_ChooseChapter; show \"Button (Start CH02)\"; show \"ButtonLocked (CH02)\"; show \"ButtonLocked (CH03)\"; "
            + "show \"Label (CH03 lock msg)\"; show \"Button (Start CH03)\"; show \"Label (CH01 Smiley)\"; show \"Label (CH01 Highscore)\"; show \"Label (CS coins)\"",
            "RunFirstTime=1 coins=123 CH01_Status=1 CH02_Status=0 CH01_LevelsCleared=3 CH01_Highscore=1200");
        Assert.True(s.Active("Button (Start CH02)"));
        Assert.False(s.Active("ButtonLocked (CH02)"));
        Assert.True(s.Active("ButtonLocked (CH03)"));
        Assert.True(s.Active("Label (CH03 lock msg)"));
        Assert.False(s.Active("Button (Start CH03)"));
        // Three cleared levels out of ten show as three 1s followed by seven 0s.
        Assert.Equal("1110000000", s.Text("Label (CH01 Smiley)"));
        Assert.Equal("High Score: 1200", s.Text("Label (CH01 Highscore)"));
        Assert.Equal("123", s.Text("Label (CS coins)"));
    }

    [Fact]
    public void SwipeToChapterTwoJoltsTheFloorAndSwapsTheSpheres()
    {
        // WallBottom is printed 0.85 s after the drag and again a second later.
        Session s = Session.Run("load SN_ChooseChapter; wait 1.5; drag \"Panel (Chapters)\" -800; wait 0.85; show WallBottom; wait 1; show WallBottom; "
            + "show \"Panel (Chapters)\"; show SS_PoolBalls; show S_SoothingToTheEyes", "RunFirstTime=1 ChapterAt=1");
        Assert.Equal("(0.0, -10.0, 0.0)", s.Field("WallBottom", "pos", 0));
        // The floor rests at -10 at first and sits half a unit lower a second later.
        Assert.Equal("(0.0, -10.5, 0.0)", s.Field("WallBottom", "pos", 1));
        Assert.Equal("(-800.0, 0.0, 0.0)", s.Field("Panel (Chapters)", "pos"));
        Assert.Equal("True", s.Field("Panel (Chapters)", "playing"));
        Assert.True(s.Active("SS_PoolBalls"));
        Assert.False(s.Active("S_SoothingToTheEyes"));
    }

    [Fact]
    public void ButtonsOpenTheShopAtTheirEntryOrGoBack()
    {
        // Each shop entry button saves its own EquipAt index: 6 for diamonds, 14 for coins and 1
        // for Equip.
        Assert.Equal(6, Session.Run("load SN_ChooseChapter; click \"Button (Plus Diamonds)\"", "RunFirstTime=1").Pref("EquipAt"));
        Assert.Equal(14, Session.Run("load SN_ChooseChapter; click \"Button (Plus Coins)\"", "RunFirstTime=1").Pref("EquipAt"));
        Session equip = Session.Run("load SN_ChooseChapter; click \"Button (Equip)\"; wait 1; show \"Panel (Equip)\"", "RunFirstTime=1");
        Assert.Equal(1, equip.Pref("EquipAt"));
        // Index 2 is the first scene opened after the chooser, since Scenes holds one entry before
        // the load.
        Assert.Equal("SN_Equip", equip.Scenes[2]);
        // Escape from the chooser opens the front page.
        Session back = Session.Run("load SN_ChooseChapter; key Escape", "RunFirstTime=1");
        Assert.Equal("SN_FrontPage", back.Scenes[2]);
    }
}
