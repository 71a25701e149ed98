/*
 * Coroutines and timer callbacks here finish the x-ray, stethoscope, blood-pressure and
 * electric-shock steps by driving UI objects looked up by name with GameObject.Find. Each step
 * ends in a similar order: the tool gets a runtime-added TweenPosition that slides it away, sound
 * clip 10 plays, a star image is shown with its TweenScale, the step's button gets a new sprite
 * and a 0.73 to 0.93 pulse handed to ButtonTweenDestroy, and blend shape weights on the selected
 * character's face mesh are set to 0. Frame-swap loops run through InvokeRepeating and stop
 * through CancelInvoke by method name, so renaming SthehAnimRepeat, HeartAnim, BpAnimation,
 * bpTextAnimation or ElectricShockAnimRepeat breaks those string calls. The fields sthethAnim1,
 * sthethAnim2 and BpValue carry state between repeated calls. PlayerPrefs values choose which
 * follow-up button gets its tag set to "Untagged".
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;


public partial class collisionDetect : MonoBehaviour
{





    /// <summary>
    /// Timeline from start: at 2 s the Laser image shows and its tween is removed, at 2.1 s gobject
    /// starts a 0.3 s slide to (-40, 245), and at 2.4 s it is deactivated and the rewards, button
    /// pulse, popup and face reset follow in that same frame.
    /// </summary>
    IEnumerator XrayScreenMoveOut(GameObject gobject)
    {
        yield return new WaitForSeconds(2f);
        GameObject.Find("Laser").GetComponent<Image>().enabled = true;
        // Destroy takes effect at the end of the frame, so the 0.1 s wait below lets the Laser's
        // TweenPosition actually go away before the next tween is set up.
        Destroy(GameObject.Find("Laser").GetComponent<TweenPosition>());
        yield return new WaitForSeconds(0.1f);

        // The slide starts from the object's current localPosition, wherever it was dropped. The
        // GetComponent calls below reach the component just added only if gobject held no other
        // TweenPosition.
        gobject.gameObject.AddComponent<TweenPosition>();
        gobject.GetComponent<TweenPosition>().from = gobject.transform.localPosition;
        gobject.GetComponent<TweenPosition>().to = new Vector2(-40, 245);
        gobject.GetComponent<TweenPosition>().duration = 0.30f;
        gobject.GetComponent<TweenPosition>().enabled = true;
        // This wait equals the 0.30 s tween duration, so gobject is hidden only after it reaches
        // its target; a shorter wait would cut the slide off partway.
        yield return new WaitForSeconds(0.3f);

        soundEffects.audioClipSound(10, 0);

        // Deactivating gobject also stops its TweenPosition from updating, so the tween cannot
        // move it again later.
        gobject.SetActive(false);
        GameObject.Find("star7").GetComponent<Image>().enabled = true;
        GameObject.Find("star7").GetComponent<TweenScale>().enabled = true;


        // The sprite path is "GamePlay1/button-x-ray". The added TweenScale grows the button from
        // 0.73 to 0.93 scale in 0.3 s.
        GameObject.Find("XrayButton").GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/" + "button-x-ray");
        GameObject.Find("XrayButton").gameObject.AddComponent<TweenScale>();
        GameObject.Find("XrayButton").GetComponent<TweenScale>().from = new Vector2(0.73f, 0.73f);
        GameObject.Find("XrayButton").GetComponent<TweenScale>().to = new Vector2(0.93f, 0.93f);
        GameObject.Find("XrayButton").GetComponent<TweenScale>().duration = 0.3f;
        GameObject.Find("XrayButton").GetComponent<TweenScale>().enabled = true;


        // StartCoroutine by name passes the button as its single argument, so ButtonTweenDestroy
        // must keep that name and take one GameObject parameter.
        StartCoroutine("ButtonTweenDestroy", GameObject.Find("XrayButton"));

        GameObject.Find("EmptyBtn").GetComponent<Image>().enabled = false;

        // SurgeryPopup uses the TweenScale it already carries; only its easing method is changed
        // to BounceIn.
        GameObject.Find("SurgeryPopup").GetComponent<Image>().enabled = true;
        GameObject.Find("SurgeryPopup").GetComponent<TweenScale>().enabled = true;
        GameObject.Find("SurgeryPopup").GetComponent<TweenScale>().method = UITweener.Method.BounceIn;

       // Characters 1 and 5 keep the face mesh at child 6 of the model root and use blend shape
       // 50, while characters 2, 3, 4 and 6 use child 0 and shapes 6 to 9 and 12 to 15. Any other
       // CharacterSelect value matches neither branch, and the weights are left unchanged.
       if (StaticVariables.CharacterSelect == 1  || StaticVariables.CharacterSelect == 5 )
        {
            // For CharacterSelect 5 this finds "Character5", takes its first child, then that
            // child's seventh child, and sets weight 50 to 0.
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(6).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(50, 0f);
        }
        else if (StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6)
        {
            // Each of these eight lines repeats the full Find and GetChild lookup. Adding a
            // character with a different hierarchy needs a new branch here and in every other step
            // below.
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, 0f);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, 0f);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(8, 0f);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(9, 0f);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(12, 0f);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(13, 0f);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(14, 0f);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(15, 0f);
        }

    }





    /// <summary>
    /// Timeline from start: at 0.5 s both repeats are scheduled with a 0.5 s delay, so they first
    /// fire at about 1.0 s. They are cancelled at 3.5 s, which gives roughly 25 SthehAnimRepeat
    /// calls at 0.1 s and about 5 or 6 HeartAnim calls at 0.5 s. At 4.0 s the machine and the
    /// stethoscope slide out together, and at 4.3 s the rewards appear.
    /// </summary>
    IEnumerator SthethAnimation(GameObject gobject)
    {
        yield return new WaitForSeconds(0.5f);
        InvokeRepeating("SthehAnimRepeat", 0.5f, 0.1f);
        InvokeRepeating("HeartAnim", 0.5f, 0.5f);
        // Removing the machine's old TweenPosition here means the AddComponent after the loop
        // creates its only TweenPosition, so the GetComponent calls there set the new tween.
        Destroy(GameObject.Find("SthethoscopeMachine").GetComponent<TweenPosition>());
        yield return new WaitForSeconds(3f);
        CancelInvoke("SthehAnimRepeat");
        CancelInvoke("HeartAnim");
        yield return new WaitForSeconds(0.5f);
        // The machine slides horizontally from x 0 to x 600 at y -279 over 0.5 s. This tween is
        // still running when the stethoscope's 0.3 s slide below ends.
        GameObject.Find("SthethoscopeMachine").AddComponent<TweenPosition>();
        GameObject.Find("SthethoscopeMachine").GetComponent<TweenPosition>().from = new Vector2(0, -279);
        GameObject.Find("SthethoscopeMachine").GetComponent<TweenPosition>().to = new Vector2(600, -279);
        GameObject.Find("SthethoscopeMachine").GetComponent<TweenPosition>().duration = 0.5f;
        GameObject.Find("SthethoscopeMachine").GetComponent<TweenPosition>().enabled = true;



        GameObject.Find("Sthethoscope").gameObject.AddComponent<TweenPosition>();
        GameObject.Find("Sthethoscope").GetComponent<TweenPosition>().from = GameObject.Find("Sthethoscope").transform.localPosition;
        GameObject.Find("Sthethoscope").GetComponent<TweenPosition>().to = new Vector2(-185, 100);
        GameObject.Find("Sthethoscope").GetComponent<TweenPosition>().duration = 0.30f;
        GameObject.Find("Sthethoscope").GetComponent<TweenPosition>().enabled = true;
        yield return new WaitForSeconds(0.3f);


        soundEffects.audioClipSound(10, 0);
        GameObject.Find("Sthethoscope").GetComponent<Image>().enabled = false;
        // StarParticles is a single shared emitter. Each step moves it to its own anchored
        // position before Play, here (152, 59).
        GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = new Vector2(152, 59);
        GameObject.Find("StarParticles").GetComponent<ParticleSystem>().Play();

        GameObject.Find("EmptyBtn").GetComponent<Image>().enabled = false;
        GameObject.Find("star9").GetComponent<Image>().enabled = true;
        GameObject.Find("star9").GetComponent<TweenScale>().enabled = true;

        GameObject.Find("HeartBeatButton").GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/" + "button-stathescope");
        GameObject.Find("HeartBeatButton").gameObject.AddComponent<TweenScale>();
        GameObject.Find("HeartBeatButton").GetComponent<TweenScale>().from = new Vector2(0.73f, 0.73f);
        GameObject.Find("HeartBeatButton").GetComponent<TweenScale>().to = new Vector2(0.93f, 0.93f);
        GameObject.Find("HeartBeatButton").GetComponent<TweenScale>().duration = 0.3f;
        GameObject.Find("HeartBeatButton").GetComponent<TweenScale>().enabled = true;



        StartCoroutine("ButtonTweenDestroy", GameObject.Find("HeartBeatButton"));
        // PlayerPrefs.GetInt returns 0 for a missing key. So HeartBeatCheck 1 untags
        // ShockedtButton, and any other value, including no saved value, untags
        // HeadShockedtButton.
        if (PlayerPrefs.GetInt("HeartBeatCheck") == 1)
        {
            GameObject.Find("ShockedtButton").tag = "Untagged";
        }
        else
        {
            GameObject.Find("HeadShockedtButton").tag = "Untagged";
        }
        GameObject.Find("HandHint").GetComponent<Image>().enabled = true;
        if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 5)
        {
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(6).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(50, 0f);
        }
        else if (StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6)
        {
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, 0f);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, 0f);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(8, 0f);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(9, 0f);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(12, 0f);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(13, 0f);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(14, 0f);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(15, 0f);
        }
    }

    /// <summary>
    /// Each call flips sthethAnim1 and alternates child 1 of SthethoscopeMachine between sprites
    /// stathescope-3 and stathescope-4. At the 0.1 s repeat rate, each frame shows for 0.1 s.
    /// </summary>
    void SthehAnimRepeat()
    {
        // The flag outlives CancelInvoke, so the next run of the loop starts on the frame after
        // the last one shown, not always on stathescope-3.
        if (!sthethAnim1)
        {
            GameObject.Find("SthethoscopeMachine").transform.GetChild(1).GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/" + "stathescope-3");
            sthethAnim1 = true;
        }
        else
        {
            GameObject.Find("SthethoscopeMachine").transform.GetChild(1).GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/" + "stathescope-4");
            sthethAnim1 = false;
        }
    }

    /// <summary>
    /// This works like SthehAnimRepeat but uses child 2, the sthethAnim2 flag and sprites
    /// stathescope-6 and stathescope-7. It runs on a 0.5 s interval, so it gives a slower beat.
    /// </summary>
    void HeartAnim()
    {
        if (!sthethAnim2)
        {
            GameObject.Find("SthethoscopeMachine").transform.GetChild(2).GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/" + "stathescope-6");
            sthethAnim2 = true;
        }
        else
        {
            GameObject.Find("SthethoscopeMachine").transform.GetChild(2).GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/" + "stathescope-7");
            sthethAnim2 = false;
        }
    }

    /// <summary>
    /// Each call toggles between the BpTool image and the image on its child 0. BPText is enabled
    /// whenever the child image is shown and is never disabled here, so it stays visible after the
    /// first swap.
    /// </summary>
    void BpAnimation()
    {
        if (GameObject.Find("BpTool").GetComponent<Image>().enabled)
        {
            GameObject.Find("BpTool").GetComponent<Image>().enabled = false;
            GameObject.Find("BpTool").transform.GetChild(0).GetComponent<Image>().enabled = true;
            GameObject.Find("BPText").GetComponent<Text>().enabled = true;
        }
        else
        {
            GameObject.Find("BpTool").GetComponent<Image>().enabled = true;
            GameObject.Find("BpTool").transform.GetChild(0).GetComponent<Image>().enabled = false;
        }
    }
    /// <summary>
    /// Each call adds 2 to BpValue and shows the new value. The stop test is exact equality with
    /// 120, so BpValue must start even and at most 118 for this repeat to end. Starting at 80, it
    /// stops after 20 calls.
    /// </summary>
    public void bpTextAnimation()
    {
        BpValue += 2;
        GameObject.Find("BPText").GetComponent<Text>().text = BpValue.ToString();
        if (BpValue == 120)
        {
            // Both repeating invocations stop in the same call. BpAnimation leaves whichever of
            // the two images it last showed, and BpToolMoveBack hides both afterwards.
            CancelInvoke("bpTextAnimation");
            CancelInvoke("BpAnimation");
            GameObject.Find("BPText").GetComponent<Text>().text = BpValue.ToString();
            soundEffects.audioClipSound(10, 0);
            GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = new Vector2(111, 90);
            GameObject.Find("StarParticles").GetComponent<ParticleSystem>().Play();
            // BpTool slides from where it stands to (-285, -40) in 0.3 s. The AddOnFinished call
            // below defers the popup and rewards until that tween ends, so BpToolMoveBack runs
            // from the tweener, not from this method.
            GameObject.Find("BpTool").gameObject.AddComponent<TweenPosition>();
            GameObject.Find("BpTool").GetComponent<TweenPosition>().from = GameObject.Find("BpTool").transform.localPosition;
            GameObject.Find("BpTool").GetComponent<TweenPosition>().to = new Vector2(-285, -40);
            GameObject.Find("BpTool").GetComponent<TweenPosition>().duration = 0.3f;
            GameObject.Find("BpTool").GetComponent<TweenPosition>().enabled = true;
            GameObject.Find("BpTool").GetComponent<TweenPosition>().AddOnFinished(BpToolMoveBack);
        }
    }
    /// <summary>
    /// This runs as the finish callback of BpTool's slide. It hides the tool's own image, the child
    /// 0 image and the child 1 Text, then shows the blood-pressure popup, the star9b reward, the
    /// stathoscope_button sprite pulse and the face reset.
    /// </summary>
    void BpToolMoveBack()
    {
        GameObject.Find("BpTool").GetComponent<Image>().enabled = false;
        GameObject.Find("BpTool").transform.GetChild(0).GetComponent<Image>().enabled = false;
        GameObject.Find("BpTool").transform.GetChild(1).GetComponent<Text>().enabled = false;

        // BloodPressurePopup uses its existing TweenScale with BounceIn easing, like SurgeryPopup
        // in the x-ray step.
        GameObject.Find("BloodPressurePopup").GetComponent<Image>().enabled = true;
        GameObject.Find("BloodPressurePopup").GetComponent<TweenScale>().enabled = true;
        GameObject.Find("BloodPressurePopup").GetComponent<TweenScale>().method = UITweener.Method.BounceIn;

        GameObject.Find("star9b").GetComponent<Image>().enabled = true;
        GameObject.Find("star9b").GetComponent<TweenScale>().enabled = true;


        GameObject.Find("BpButton").GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/" + "stathoscope_button");
        GameObject.Find("BpButton").gameObject.AddComponent<TweenScale>();
        GameObject.Find("BpButton").GetComponent<TweenScale>().from = new Vector2(0.73f, 0.73f);
        GameObject.Find("BpButton").GetComponent<TweenScale>().to = new Vector2(0.93f, 0.93f);
        GameObject.Find("BpButton").GetComponent<TweenScale>().duration = 0.3f;
        GameObject.Find("BpButton").GetComponent<TweenScale>().enabled = true;


        StartCoroutine("ButtonTweenDestroy", GameObject.Find("BpButton"));

        if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 5)
        {
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(6).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(50, 0f);
        }
        else if (StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6)
        {
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, 0f);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, 0f);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(8, 0f);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(9, 0f);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(12, 0f);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(13, 0f);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(14, 0f);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(15, 0f);
        }
    }

    /// <summary>
    /// WaitForSeconds(0f) still yields, so everything after it runs on a later frame, not inside
    /// the StartCoroutine call.
    /// </summary>
    IEnumerator ElectricShockAnimation(GameObject gobject)
    {
        yield return new WaitForSeconds(0f);
        // The first ElectricShockAnimRepeat call comes 0.5 s after this line and then every 0.1 s.
        // The 3 s wait below cancels it, which gives about 25 calls.
        InvokeRepeating("ElectricShockAnimRepeat", 0.5f, 0.1f);
        yield return new WaitForSeconds(3f);
        CancelInvoke("ElectricShockAnimRepeat");
        GameObject.Find("HandHint").GetComponent<Image>().enabled = true;
        // HandHint is enabled before the tool leaves. ElectricShock then slides from its current
        // spot to (-245, -120) in 0.3 s, and the 0.3 s wait below matches that duration.
        GameObject.Find("ElectricShock").gameObject.AddComponent<TweenPosition>();
        GameObject.Find("ElectricShock").GetComponent<TweenPosition>().from = GameObject.Find("ElectricShock").transform.localPosition;
        GameObject.Find("ElectricShock").GetComponent<TweenPosition>().to = new Vector2(-245, -120);
        GameObject.Find("ElectricShock").GetComponent<TweenPosition>().duration = 0.30f;
        GameObject.Find("ElectricShock").GetComponent<TweenPosition>().enabled = true;
        yield return new WaitForSeconds(0.3f);
        // This uses the legacy Animation component on the character model's first child and plays
        // the clip named "NormalAnim". It needs that component and a clip with exactly this name.
        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).animation.Play("NormalAnim");

        GameObject.Find("ElectricShock").GetComponent<Image>().enabled = false;

        GameObject.Find("star10").GetComponent<Image>().enabled = true;
        GameObject.Find("star10").GetComponent<TweenScale>().enabled = true;
        GameObject.Find("ShockedtButton").GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/" + "Button-shocked");
        GameObject.Find("ShockedtButton").gameObject.AddComponent<TweenScale>();
        GameObject.Find("ShockedtButton").GetComponent<TweenScale>().from = new Vector2(0.73f, 0.73f);
        GameObject.Find("ShockedtButton").GetComponent<TweenScale>().to = new Vector2(0.93f, 0.93f);
        GameObject.Find("ShockedtButton").GetComponent<TweenScale>().duration = 0.3f;
        GameObject.Find("ShockedtButton").GetComponent<TweenScale>().enabled = true;

        StartCoroutine("ButtonTweenDestroy", GameObject.Find("ShockedtButton"));
        // InvokeRepeating-free branch on InnerDiseaseCheck: 1 untags ThroatButton, 2 untags
        // LungsButton, and 0 untags StomachButton. A missing key reads as 0, so it also untags
        // StomachButton, and any other value untags none of them.
        if (PlayerPrefs.GetInt("InnerDiseaseCheck") == 1)
        {
            GameObject.Find("ThroatButton").tag = "Untagged";
        }
        else if (PlayerPrefs.GetInt("InnerDiseaseCheck") == 2)
        {
            GameObject.Find("LungsButton").tag = "Untagged";
        }
        else if (PlayerPrefs.GetInt("InnerDiseaseCheck") == 0)
        {
            GameObject.Find("StomachButton").tag = "Untagged";
        }
        // Before the shared reset below, this step also zeroes one more shape: 53 on child 6 for
        // characters 1 and 5, or 35 on child 0 for characters 2, 3, 4 and 6.
        if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 5)
        {
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(6).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(53, 0f);
        }
        else if (StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6)
        {
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(35, 0f);
        }
        // This is the same face reset as in the other steps, keyed to the same character groups,
        // and it runs after the step-specific shape above.
        if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 5)
        {
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(6).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(50, 0f);
        }
        else if (StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6)
        {
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, 0f);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, 0f);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(8, 0f);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(9, 0f);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(12, 0f);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(13, 0f);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(14, 0f);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(15, 0f);
        }
    }
}
