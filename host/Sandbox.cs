// The test-settings screen and the sandbox level "scene_inGameTest", with the debug scripts.
using UnityEngine;

static partial class Scenes
{
    static void RegisterSandbox()
    {
        // Both names map to builders here; the in-game test scene is the chapter builder called
        // with n = 0.
        Engine.RegisterScene("SN_TestSettings", TestSettings);
        Engine.RegisterScene("scene_inGameTest", () => Chapter(0));
    }

    static void TestSettings()
    {
        // Seven labels for the bug and ball counts and the required percent, next to the scripts
        // that drive them.
        Labels("numBalls", "numBugFly", "numBugFast", "numBugForceful", "numBugBreeder", "numBugMonster", "percentRequired");
        Make("TestSettings", typeof(TestSettingScripts));
        Make("TestLevelInitials", typeof(TestLevelInitials));
    }

    static void DebugScripts(GameObject cam, createcircle circles)
    {
        cam.AddComponent<DragSphere>();
        // Reads each sphere back from the createcircle field that Chapter set, so it has to run
        // after the spheres exist, and adds deflection to all sixteen.
        for (int i = 1; i <= 16; i++) ((Transform)typeof(createcircle).GetField("sphere" + i.ToString("00")).GetValue(circles)).gameObject.AddComponent<deflection>();
        GameObject tests = Make("TestButtons", typeof(testButton), typeof(testCheckboxes), typeof(OnFinishSpring));
        // Test checkboxes A, B and C call OnChoiceA, OnChoiceB and OnChoiceC on TestButtons and
        // start unchecked.
        foreach (string c in new[] { "A", "B", "C" }) Checkbox("Checkbox (Test " + c + ")", tests, "OnChoice" + c, false);
        Make("Button (Test)", typeof(AA_testNGUI));
        Make("FPS", typeof(FPS), typeof(physicsSolverCount)).GetComponent<FPS>().guiStyle = new GUIStyle();
        Make("Drifter", typeof(moveSoSlowly));
        GameObject sleepy = Make("SleepyWall", typeof(BoxCollider), typeof(Rigidbody), typeof(unsleepWall));
        sleepy.rigidbody.isKinematic = true;
        sleepy.transform.position = new Vector3(-30, 0, 0); // left of the screen, outside where the bugs fly
    }
}
