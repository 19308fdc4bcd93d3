// The scenes, built by name the way the scripts find their objects (the Unity scene files are not
// here). Missing art and sound are blank placeholders.
using System;
using UnityEngine;

static partial class Scenes
{
    /// <summary>
    /// The scene that Program.Play loads first.
    /// </summary>
    public const string First = "SN_Logo";

    public static void Register()
    {
        // Each call maps a scene name to its builder; the chapter and sandbox names are added by
        // their own helpers.
        Engine.RegisterScene("SN_Logo", Logo);
        Engine.RegisterScene("SN_FrontPage", FrontPage);
        Engine.RegisterScene("SN_Settings", Settings);
        Engine.RegisterScene("SN_LoadChooseChapter", LoadChooseChapter);
        Engine.RegisterScene("SN_ChooseChapter", ChooseChapter);
        Engine.RegisterScene("SN_Equip", Equip);
        RegisterChapters();
        RegisterSandbox();
    }

    // ---- helpers ----
    static GameObject Make(string name, params Type[] components)
    {
        // Makes a new root object; the components are added in the order given.
        GameObject go = new GameObject(name);
        foreach (Type t in components) go.AddComponent(t);
        return go;
    }
    static GameObject Child(GameObject parent, string name, params Type[] components)
    {
        // Builds with Make, then places the object under parent.
        GameObject go = Make(name, components);
        go.transform.parent = parent.transform;
        return go;
    }
    static GameObject Prefab(string name, params Type[] components)
    {
        // Works like Make, but the object comes from Engine.Prefab, with the components added in
        // the same order.
        GameObject go = Engine.Prefab(name);
        foreach (Type t in components) go.AddComponent(t);
        return go;
    }
    /// <summary>
    /// Each name gets its own object with a UILabel and no position set.
    /// </summary>
    static void Labels(params string[] names) { foreach (string n in names) Make(n, typeof(UILabel)); }
    static GameObject Checkbox(string name, GameObject receiver, string function, bool on)
    {
        GameObject go = Make(name, typeof(UICheckbox));
        UICheckbox box = go.GetComponent<UICheckbox>();
        // When toggled, the checkbox calls function on receiver; on sets its starting state.
        box.eventReceiver = receiver; box.functionName = function; box.startsChecked = on;
        return go;
    }
    static GameObject Camera(float size)
    {
        GameObject cam = Make("MainCamera", typeof(Camera));
        // Both scenes that build a camera pass 10 as the orthographic size, and the camera sits at
        // z = -10.
        cam.camera.orthographicSize = size;
        cam.transform.position = new Vector3(0, 0, -10);
        return cam;
    }
    static Transform Wall()
    {
        // Each call makes a new Wall prefab, tagged Wall, with only a box collider.
        GameObject wall = Prefab("Wall", typeof(BoxCollider));
        wall.tag = "Wall";
        return wall.transform;
    }

    // ---- menus ----
    static void Logo()
    {
        Make("Airglow Logo BG", typeof(UITexture));
        Make("Logo", typeof(f), typeof(AirglowLogo));
    }

    static void FrontPage()
    {
        Make("BackgroundMusic", typeof(AudioSource), typeof(BGMusicInitial));
        Make("Buttons", typeof(FrontPageButtons), typeof(QuitGame));
        Make("Button (Chapters)", typeof(PlayButtonPressed));
        Make("Button (Quit)", typeof(AndroidQuit));
        FrontPageDecor();
    }

    static void Settings()
    {
        GameObject settings = Make("Settings", typeof(SettingFunctions));
        // Each box starts checked only when its stored value is exactly 1.
        Checkbox("Checkbox (Music)", settings, "BGM", PlayerPrefs.GetInt("BackgroundMusic") == 1);
        Checkbox("Checkbox (Vibration)", settings, "VIB", PlayerPrefs.GetInt("Vibration") == 1);
        Make("Button (Back)", typeof(FrontPageButtons));
    }

    static void LoadChooseChapter()
    {
        // The radial bar starts empty.
        Make("Foreground (Radial360)", typeof(UISprite)).GetComponent<UISprite>().fillAmount = 0;
        Make("Loader", typeof(LoadChooseChap));
    }

    // the sphere designs, in SwapSphereDesign's order of chapters
    internal static readonly string[] Designs = {
        "S_SoothingToTheEyes", "SS_PoolBalls", "S_AWalkInTheForest", "SS_RoadSigns", "S_AvengersMeetAutobots", "SS_Coins",
        "S_ShadesOfGrey", "SS_Fruits", "S_Complement", "SS_Planets", "S_HappyWinterHolidays", "SS_Clocks",
        "S_LetsGoToTheBeach", "SS_SportsBalls", "S_GroovyRainbows", "SS_Flags" };

    static void ChooseChapter()
    {
        Labels("Label (CS coins)", "Label (CS diamonds)");
        GameObject panel = Make("Panel (Chapters)", typeof(SpringPanel), typeof(AudioSource), typeof(ChapterStopAt), typeof(InitialChapterPos), typeof(StartButtonPressed));
        // Every chapter gets highscore and smiley labels; chapter 1 skips the start button, locked
        // button and lock message that chapters 2 to 16 get, such as "Button (Start CH02)".
        for (int n = 1; n <= 16; n++)
        {
            string nn = n.ToString("00");
            Child(panel, "Label (CH" + nn + " Highscore)", typeof(UILabel));
            Child(panel, "Label (CH" + nn + " Smiley)", typeof(UILabel));
            if (n == 1) continue;
            Child(panel, "Button (Start CH" + nn + ")");
            Child(panel, "ButtonLocked (CH" + nn + ")");
            Child(panel, "Label (CH" + nn + " lock msg)", typeof(UILabel));
        }
        // The loading object starts inactive and is handed to StartButtonPressed.
        GameObject loading = Make("Loading");
        loading.SetActive(false);
        panel.GetComponent<StartButtonPressed>().LoadingObject = loading;
        Make("ChooseChapter", typeof(InitialChooseChap));
        Make("Button (Back)", typeof(CSFrontPageButton));
        Make("Button (Equip)", typeof(CSEquipButton));
        Make("Button (Plus Coins)", typeof(CSPlusCoinsButton));
        Make("Button (Plus Diamonds)", typeof(CSPlusDiamondsButton));

        GameObject sphere = Prefab("ChooserSphere", typeof(Rigidbody), typeof(SphereCollider), typeof(SwapSphereDesign));
        sphere.tag = "Sphere";
        // Each design becomes an inactive child of the chooser sphere, named after the design, so
        // all sixteen exist at once under the object that carries SwapSphereDesign.
        foreach (string design in Designs)
        {
            GameObject d = Child(sphere, design, typeof(Renderer));
            Design(d, design);
            d.SetActive(false);
        }
        GameObject cam = Camera(10);
        // The walls use a fresh Wall prefab, and the chooser sphere is handed to MakeBGBalls.
        cam.AddComponent<MakeWallsChooseChap>().wallPrefab = Wall();
        cam.AddComponent<MakeBGBalls>().circle = sphere.transform;
    }

    static void Equip()
    {
        Make("UnibillScriptHolder", typeof(UnibillScriptHolder));
        Labels("Label (Eq coins)", "Label (Eq diamonds)");
        // Both popups start at y -1200.
        Make("Popup Not Enough Coins").transform.position = new Vector3(0, -1200, 0);
        Make("Popup Not Enough Diamonds").transform.position = new Vector3(0, -1200, 0);
        Make("Panel (Equip)", typeof(SpringPanel), typeof(InitialEquipPos));
        Make("Button (Back)", typeof(FrontPageButtons));
        GameObject equip = Make("Equip", typeof(InitialsEquip), typeof(ButtonsUpgrade), typeof(ButtonsBuy));
        InitialsEquip shop = equip.GetComponent<InitialsEquip>();
        // Each power gets four labels, an upgrade button, an inactive max sprite, and coin and
        // diamond icons; the icons and max sprite go into InitialsEquip fields named from the
        // power, so "RayTurret" fills iconCoinRayTurret, iconDiamondRayTurret and
        // maxPowerRayTurret.
        foreach (string power in new[] { "AddBalls", "SlowTime", "StickyTrap", "TimeBomb", "RayTurret" })
        {
            Labels("Label (Level " + power + ")", "Label (PowLvlBulb " + power + ")", "Label (Payable Quantity " + power + ")", "Label (Description " + power + ")");
            Make("Button (Upgrade " + power + ")");
            GameObject max = Make("Sprite (max " + power + ")");
            max.SetActive(false);
            typeof(InitialsEquip).GetField("iconCoin" + power).SetValue(shop, Make("Sprite (currency coin " + power + ")"));
            typeof(InitialsEquip).GetField("iconDiamond" + power).SetValue(shop, Make("Sprite (currency diamond " + power + ")"));
            typeof(InitialsEquip).GetField("maxPower" + power).SetValue(shop, max);
        }
    }
}
