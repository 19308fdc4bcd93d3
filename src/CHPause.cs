/*
 * When clicked, sets the shared pause flag and writes x = -2800 into the local position of four
 * power checkboxes, the 1GreyPower button and the AddBalls checkbox. It then shows the pause
 * window and stops scaled time.
 */
using System;

[System.Serializable]
public class CHPause : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject pauseWindow;

    /// <summary>
    /// Static, so every script reads one shared pause state; nothing in this class sets it back to
    /// false.
    /// </summary>
    [NonSerializedAttribute]
    public static bool pause;

    public virtual void  Start()
    {
    }

    public virtual void  Update()
    {
    }

    public virtual void  OnClick()
    {
        UnityEngine.Vector3 pos;

        pause = true;
        // Each object is looked up by its exact name. Only x changes; y and z keep their current
        // values.
        pos = UnityEngine.GameObject.Find("Checkbox (SlowTime)").transform.localPosition;
        pos.x = -2800;
        UnityEngine.GameObject.Find("Checkbox (SlowTime)").transform.localPosition = pos;
        pos = UnityEngine.GameObject.Find("Checkbox (StickyTrap)").transform.localPosition;
        pos.x = -2800;
        UnityEngine.GameObject.Find("Checkbox (StickyTrap)").transform.localPosition = pos;
        pos = UnityEngine.GameObject.Find("Checkbox (TimeBomb)").transform.localPosition;
        pos.x = -2800;
        UnityEngine.GameObject.Find("Checkbox (TimeBomb)").transform.localPosition = pos;
        pos = UnityEngine.GameObject.Find("Checkbox (TurretRay)").transform.localPosition;
        pos.x = -2800;
        UnityEngine.GameObject.Find("Checkbox (TurretRay)").transform.localPosition = pos;
        pos = UnityEngine.GameObject.Find("Button (1GreyPower)").transform.localPosition;
        pos.x = -2800;
        UnityEngine.GameObject.Find("Button (1GreyPower)").transform.localPosition = pos;
        pos = UnityEngine.GameObject.Find("Checkbox (AddBalls)").transform.localPosition;
        pos.x = -2800;
        UnityEngine.GameObject.Find("Checkbox (AddBalls)").transform.localPosition = pos;
        pauseWindow.SetActive(true);
        // With timeScale at 0, Time.deltaTime is 0, so movement driven by deltaTime and
        // WaitForSeconds both stall until the scale is raised again.
        UnityEngine.Time.timeScale = 0;
    }
}
