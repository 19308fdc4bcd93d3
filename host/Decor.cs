// The decorative parts of the scenes: sphere designs and the scripts that only move, spin or tint.
// Textures are blank placeholders with a size.
using System;
using UnityEngine;

static partial class Scenes
{
    /// <summary>
    /// Each call makes count new 512 by 256 textures named blank0, blank1 and so on, so no two
    /// callers share a texture array.
    /// </summary>
    static Texture[] Blank(int count)
    {
        var textures = new Texture[count];
        for (int i = 0; i < count; i++) textures[i] = new Texture2D(512, 256) { name = "blank" + i };
        return textures;
    }

    // a sphere design: "S_Name" is drawn by Texture_Name, "SS_Name" by TextureName
    internal static void Design(GameObject on, string design)
    {
        // "SS_Clocks" becomes TextureClocks and "S_ShadesOfGrey" becomes Texture_ShadesOfGrey; the
        // script type is looked up in the assembly that holds createcircle.
        string script = design.StartsWith("SS_") ? "Texture" + design.Substring(3) : "Texture_" + design.Substring(2);
        Component c = on.AddComponent(typeof(createcircle).Assembly.GetType(script));
        var textures = c.GetType().GetField("textures");
        // Only a script with a public field named textures gets four blank textures; any other
        // script gets none.
        if (textures != null) textures.SetValue(c, Blank(4));
        // The clocks design adds sixteen inactive clock children, Clock01 to Clock16, each with
        // second, minute and hour arm children.
        if (design == "SS_Clocks")
            for (int i = 1; i <= 16; i++)
            {
                GameObject clock = Child(on, "Clock" + i.ToString("00"), typeof(Renderer), typeof(ClockworkSmooth));
                foreach (string arm in new[] { "armSec", "armMin", "armHr" }) Child(clock, arm);
                clock.SetActive(false);
            }
        if (design == "SS_Flags")
        {
            // Flags add a rotation script on the sphere itself plus a reflection child.
            on.AddComponent<FlagRotates>();
            Child(on, "FlagReflection", typeof(Renderer), typeof(FlagReflectOrientation));
        }
    }
}

static partial class Scenes
{
    static void FrontPageDecor()
    {
        Make("Background", typeof(Renderer), typeof(AnimateTexture)).GetComponent<AnimateTexture>().textures = Blank(4);
        Make("Clouds", typeof(Renderer), typeof(AnimatedCloud));
        Make("Starburst", typeof(AnimatedStarburst));
        Make("BG_starBurst", typeof(UISprite), typeof(BG_sinGlow));
        Make("EarthCloud", typeof(SpinEarthCloud));
        Make("Ring", typeof(SpinRing));
        Make("SunGlow", typeof(SpinSunGlow));
        GameObject ball = Prefab("Ball", typeof(Renderer), typeof(SphereMovement), typeof(RandomRotateFor3DSphere));
        Make("Spheres", typeof(SpheresInstantiate)).GetComponent<SpheresInstantiate>().sphere = ball.transform;
    }

    static void ChapterDecor()
    {
        Make("Background", typeof(Renderer), typeof(BackgroundAutoSize)).renderer.material.mainTexture = Blank(1)[0];
        Make("BackgroundFrame", typeof(Renderer), typeof(BackgroundFrameAutoSize), typeof(BackgroundFrameAlpha));
        Make("RedBG", typeof(GUITexture), typeof(RedBG));
        Make("YellowBG", typeof(GUITexture), typeof(YellowBG));
        GameObject.Find("GameOverGlow").AddComponent<GameOverRayBG>();
        GameObject.Find("SoundAndVibration").AddComponent<Vibrations>();
        GameObject.Find("Label (Chapter Level)").AddComponent<CHDisplayChapLvl>();
    }
}
