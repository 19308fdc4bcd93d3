/*
 * Runs a one-way tutorial whose stage is held in tutorialStep: each frame Update checks only the
 * current step's condition, swaps the matching hint objects and moves on. The conditions come from
 * static state shared with other classes (fill percentage, target reached, current level) and from
 * UI checkbox states. Start must run first, because it lays out the hints and finds the objects
 * that later steps read. Two coroutines handle the timed steps, and the tutorial ends by
 * destroying its own GameObject.
 */
using System;
using UnityEngine;

[Serializable]
public class AlignmentTutorial : MonoBehaviour
{

    private float orthCamSize;
    private float resHeight;
    private float resWidth;
    private float aspectRatio;
    public Camera daCam;
    public GameObject L0;
    public GameObject L1S1;
    public GameObject L1S2;
    public GameObject L2S1;
    public GameObject L2S2;
    public GameObject L3S1;
    public GameObject L3S2;
    public GameObject L4S1;
    public GameObject L4S2;
    public GameObject L4S3;
    /// <summary>
    /// Current stage, from 0 to 12. Step 8 has no condition of its own, and only WaitFewSecs moves
    /// it on to 9.
    /// </summary>
    private int tutorialStep = 0;
    public GameObject scriptsHolder;
    private GameObject checkboxAddBalls = null;
    private GameObject usedPowerIcon = null;
    private GameObject checkboxAltMethod = null;
    /// <summary>
    /// Fill percentage recorded when step 11 ends; step 12 measures growth from this baseline.
    /// </summary>
    private float fillPercent;
    private float timePassed = 0f;
    public void Start()
    {
        resHeight = Screen.height;
        resWidth = Screen.width;
        aspectRatio = resWidth / resHeight;
        orthCamSize = daCam.orthographicSize;
        Vector3 pos = L1S2.transform.position;
        // -orthCamSize * aspectRatio is minus half the view width, so it is the view's left edge
        // when the camera sits at x = 0. Adding a fixed offset keeps each hint the same distance
        // from that edge on any screen shape. For size 5 on a 16:9 screen, -5 * 1.778 + 2.75 ≈
        // -6.14.
        pos.x = -orthCamSize * aspectRatio + 2.75f;
        L1S2.transform.position = pos;
        pos = L2S1.transform.position;
        pos.x = -orthCamSize * aspectRatio + 4.9f;
        L2S1.transform.position = pos;
        pos = L3S1.transform.position;
        pos.x = -orthCamSize * aspectRatio + 2.75f;
        L3S1.transform.position = pos;
        pos = L3S2.transform.position;
        pos.x = -orthCamSize * aspectRatio + 4.9f;
        L3S2.transform.position = pos;
        pos = L4S1.transform.position;
        pos.x = -orthCamSize * aspectRatio + 4.9f;
        L4S1.transform.position = pos;
        pos = L4S2.transform.position;
        pos.x = -orthCamSize * aspectRatio + 7.2f;
        L4S2.transform.position = pos;
        // These name lookups happen only here, and steps 4, 5, 9 and 11 use the results without
        // null checks, so the named objects must exist when Start runs.
        checkboxAddBalls = GameObject.Find("Checkbox (AddBalls)");
        usedPowerIcon = GameObject.Find("Sprite (butUsedPower2)");
        checkboxAltMethod = GameObject.Find("Checkbox (_AltMethod)");
    }

    public void Update()
    {
        switch (tutorialStep)
        {
            case 0:
                timePassed += Time.deltaTime;
                Vector3 scale = skipTimeBar.localScale;
                // The bar shrinks linearly from 9.8 to 0 over 3.6 seconds; at 1.8 s it is 9.8 *
                // 0.5 = 4.9. Past 3.6 s the formula turns negative, so the check below clamps it
                // to 0.
                scale.x = 9.8f * (1 - (timePassed/3.6f));
                skipTimeBar.localScale = scale;
                if (skipTimeBar.localScale.x < 0)
                {
                    scale = skipTimeBar.localScale;
                    scale.x = 0;
                    skipTimeBar.localScale = scale;
                }
                if(timePassed > 3.8f)
                {
                    L0.SetActive(false);
                    L1S1.SetActive(true);
                    tutorialStep = 1;
                }
                if (Input.GetButtonDown("Fire1"))
                {
                    Ray ray = daCam.ScreenPointToRay(Input.mousePosition);
                    RaycastHit hit = new RaycastHit();
                    // The ray reaches 50 units. With no hit, hit.collider stays null, which both
                    // name checks guard against.
                    Physics.Raycast(ray, out hit, 50);
                    // Choosing no removes the whole tutorial. Choosing yes pushes the timer to 4,
                    // past 3.8, so the next frame's check starts step 1.
                    if (hit.collider != null && hit.collider.gameObject.name == "skipButtonBG_no")
                         UnityEngine.Object.Destroy(gameObject);
                    if (hit.collider != null && hit.collider.gameObject.name == "skipButtonBG_yes")
                        timePassed = 4f;
                }
                break;
            case 1:
                if (FillCalculation.fillPercentage > 10)
                {
                    L1S1.SetActive(false);
                    L1S2.SetActive(true);
                    tutorialStep = 2;
                }
                break;
            case 2:
                if (CHTargetsChecks.reachedTarget)
                {
                    L1S2.SetActive(false);
                    tutorialStep = 3;
                }
                break;
            case 3:
                if (CH01_data.level == 2)
                {
                    L2S1.SetActive(true);
                    tutorialStep = 4;
                }
                break;
            case 4:
                if ((checkboxAddBalls.GetComponent(typeof(UICheckbox)) as UICheckbox).isChecked)
                {
                    L2S1.SetActive(false);
                    L2S2.SetActive(true);
                    tutorialStep = 5;
                }
                // Both checks run in the same frame. If both are true, step 6 wins over step 5,
                // so L2S2 is hidden here as well.
                if (CHTargetsChecks.reachedTarget)
                {
                    L2S1.SetActive(false);
                    L2S2.SetActive(false);
                    tutorialStep = 6;
                }
                break;
            case 5:
                if ((checkboxAddBalls.GetComponent(typeof(UICheckbox)) as UICheckbox).isChecked == false)
                {
                    L2S2.SetActive(false);
                    tutorialStep = 6;
                }
                break;
            case 6:
                if (CH01_data.level == 3)
                {
                    L3S1.SetActive(true);
                    tutorialStep = 7;
                }
                break;
            case 7:
                if (FillCalculation.fillPercentage > 30)
                {
                    L3S1.SetActive(false);
                    tutorialStep = 8;
                    // The coroutine shows L3S2 after six seconds and sets step 9; step 8 only
                    // waits for it.
                    StartCoroutine(WaitFewSecs());
                }
                break;
            case 8:
                break;
            case 9:
                if ((usedPowerIcon.transform.position.y > 0) || (CHTargetsChecks.reachedTarget))
                {
                    L3S2.SetActive(false);
                    tutorialStep = 10;
                }
                break;
            case 10:
                if (CH01_data.level == 4)
                {
                    L4S1.SetActive(true);
                    tutorialStep = 11;
                }
                break;
            case 11:
                if ((checkboxAltMethod.GetComponent(typeof(UICheckbox)) as UICheckbox).isChecked)
                {
                    L4S1.SetActive(false);
                    L4S2.SetActive(true);
                    // Fill is captured at the moment the box is checked. With 42 here, step 12
                    // needs more than 47.
                    fillPercent = FillCalculation.fillPercentage;
                    tutorialStep = 12;
                }
                // Reaching the target in the last lessons ends the tutorial at once instead of
                // waiting on its timers.
                if (CHTargetsChecks.reachedTarget)
                    UnityEngine.Object.Destroy(gameObject);
                break;
            case 12:
                if (FillCalculation.fillPercentage > fillPercent+5)
                {
                    L4S2.SetActive(false);
                    L4S3.SetActive(true);
                    // WaitMoreSecs removes the tutorial 30 seconds later; reaching the target,
                    // checked below, removes it sooner.
                    StartCoroutine(WaitMoreSecs());
                }

                if (CHTargetsChecks.reachedTarget)
                    UnityEngine.Object.Destroy(gameObject);
                break;
        }
    }


    public System.Collections.IEnumerator WaitFewSecs()
    {
        yield return new WaitForSeconds(6f);
        L3S2.SetActive(true);
        tutorialStep = 9;
    }
    
    public System.Collections.IEnumerator WaitMoreSecs()
    {
        yield return new WaitForSeconds(30f);
        UnityEngine.Object.Destroy(gameObject);
    }
    
   /// <summary>
   /// Bar whose x scale shows the time left to skip in step 0. Update uses it without a null check,
   /// so it must be assigned in the Inspector.
   /// </summary>
   public Transform skipTimeBar;

}
