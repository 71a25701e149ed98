/*
 * Finishes each tool step of a wound-care sequence by hiding the tool, showing and scaling a star
 * image, restoring the tool button's sprite and playing a 0.3 second scale tween on it, calling
 * soundEffects.audioClipSound, and retagging another button as Untagged. The retagging follows a
 * fixed chain: oxygen leads to TweezerButton, the fourth glass piece to CottonButton, cotton to
 * SaniplastButton, the fourth plaster to SprayButton, and spray to InjectionButton. Four methods
 * share one blend-shape reset on the selected character. Every object is found by name, so each
 * must exist and be active when its step runs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public partial class collisionDetect : MonoBehaviour
{

    /// <summary>
    /// Ends the bandage step. It plays the star burst here, shows the hand hint, stops the timer
    /// sound and the watch, and hides the bandage image that matches the surgery number. It then
    /// resets the character's blend shapes and retags one of two buttons chosen by a saved
    /// preference.
    /// </summary>
    void AfterBandage()
    {
        // StarParticles is moved before Play, so the burst starts at this object's local position
        // instead of wherever an earlier step placed it.
        GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition;
        GameObject.Find("StarParticles").GetComponent<ParticleSystem>().Play();
        GameObject.Find("HandHint").GetComponent<Image>().enabled = true;

        soundEffects.audioClipSound(10, 0);

        GameObject.Find("TimerSound").GetComponent<AudioSource>().Stop();
        // Destroying the TweenRotation on the watch's first child stops its rotation. Unity
        // removes the component at the end of the frame, and both watch images are hidden right
        // after, so the watch disappears at once.
        GameObject.Destroy(GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>());
        GameObject.Find("Watch").GetComponent<Image>().enabled = false;
        GameObject.Find("Watch").transform.GetChild(0).GetComponent<Image>().enabled = false;
        // SurgeryNumber 1 hides bandage1, and any other value, 0 included, hides bandage2.
        if (StaticVariables.SurgeryNumber == 1)
        {
            GameObject.Find("bandage1").GetComponent<Image>().enabled = false;
        }
        else
        {
            GameObject.Find("bandage2").GetComponent<Image>().enabled = false;
        }

        // The reset depends on the rig. For CharacterSelect 1 or 5, the mesh is child index 6 of
        // the character's first child and only weight 50 is cleared. For 2, 3, 4 or 6, it is child
        // index 0 and weights 6 to 9 and 12 to 15 are cleared. Any other value leaves the
        // character untouched. The name is built from the number, so CharacterSelect 3 looks up
        // Character3.
        if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 5)
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(6).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(50, 0);
        else if (StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6)
        {
            // Each line repeats the Find and the child walk, so a change to this hierarchy must be
            // made in all eight lines and in the matching blocks of the other three methods.
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, 0);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, 0);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(8, 0);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(9, 0);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(12, 0);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(13, 0);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(14, 0);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(15, 0);
        }

        // PlayerPrefs.GetInt returns 0 when HeartBeatCheck was never saved, so a missing key
        // retags BpButton. Values other than 0 and 1 retag neither button.
        if (PlayerPrefs.GetInt("HeartBeatCheck") == 1)
            GameObject.Find("HeartBeatButton").tag = "Untagged";
        else if (PlayerPrefs.GetInt("HeartBeatCheck") == 0)
            GameObject.Find("BpButton").tag = "Untagged";
    }

    /// <summary>
    /// Ends the cotton step with no wait. It hides the cotton, shows star3, restores and tweens the
    /// cotton button, and retags SaniplastButton as Untagged.
    /// </summary>
    void CottonMoveBack()
    {
        GameObject.Find("Cotton").GetComponent<Image>().enabled = false;
        GameObject.Find("star3").GetComponent<Image>().enabled = true;
        GameObject.Find("star3").GetComponent<TweenScale>().enabled = true;
        // Resources.Load returns null when nothing lies at this path, which would leave the button
        // with no sprite.
        GameObject.Find("CottonButton").GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/button-cotton");
        // The added TweenScale takes the button from scale 0.73 to 0.93 over 0.3 seconds. Every
        // tool button in this file uses these same four settings.
        GameObject.Find("CottonButton").gameObject.AddComponent<TweenScale>();
        GameObject.Find("CottonButton").GetComponent<TweenScale>().from = new Vector2(0.73f, 0.73f);
        GameObject.Find("CottonButton").GetComponent<TweenScale>().to = new Vector2(0.93f, 0.93f);
        GameObject.Find("CottonButton").GetComponent<TweenScale>().duration = 0.3f;
        GameObject.Find("CottonButton").GetComponent<TweenScale>().enabled = true;
        // ButtonTweenDestroy is started by its name string, so renaming that coroutine is not
        // caught at compile time and this call fails only when it runs.
        StartCoroutine("ButtonTweenDestroy", GameObject.Find("CottonButton"));

        soundEffects.audioClipSound(10, 0);

        GameObject.Find("SaniplastButton").tag = "Untagged";
    }

    /// <summary>
    /// Ends the spray step. It hides the spray and stops its particles, swaps the tool hint for the
    /// hand hint, shows star5, restores the spray button, retags InjectionButton and resets the
    /// character's blend shapes.
    /// </summary>
    void SprayMoveBack()
    {
        GameObject.Find("spray").GetComponent<Image>().enabled = false;
        // The spray particles sit on the spray's first child. Stopping them keeps them from
        // emitting after the spray image is hidden.
        GameObject.Find("spray").transform.GetChild(0).GetComponent<ParticleSystem>().Stop();
        GameObject.Find("ToolHint").GetComponent<Image>().enabled = false;
        GameObject.Find("star5").GetComponent<Image>().enabled = true;
        GameObject.Find("star5").GetComponent<TweenScale>().enabled = true;
        GameObject.Find("SprayButton").GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/button-spray");
        GameObject.Find("SprayButton").gameObject.AddComponent<TweenScale>();
        GameObject.Find("SprayButton").GetComponent<TweenScale>().from = new Vector2(0.73f, 0.73f);
        GameObject.Find("SprayButton").GetComponent<TweenScale>().to = new Vector2(0.93f, 0.93f);
        GameObject.Find("SprayButton").GetComponent<TweenScale>().duration = 0.3f;
        GameObject.Find("SprayButton").GetComponent<TweenScale>().enabled = true;
        StartCoroutine("ButtonTweenDestroy", GameObject.Find("SprayButton"));


        soundEffects.audioClipSound(10, 0);

        GameObject.Find("InjectionButton").tag = "Untagged";

        GameObject.Find("HandHint").GetComponent<Image>().enabled = true;

        // This is the same character reset as in AfterBandage, with the same CharacterSelect
        // cases.
        if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 5)
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(6).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(50, 0);
        else if (StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6)
        {
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, 0);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, 0);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(8, 0);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(9, 0);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(12, 0);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(13, 0);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(14, 0);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(15, 0);
        }
    }

    /// <summary>
    /// Runs the end of the oxygen step over about 3.3 seconds. After a 3 second pause the mask
    /// slides toward (-140, 200) in 0.3 seconds, then snaps to (-600, -364), and only then are
    /// star1, the particles, the sound and the button reset shown. WaitForSeconds follows
    /// Time.timeScale, so a timeScale of 0 also holds these steps.
    /// </summary>
    IEnumerator OxygenMaskAnim(GameObject gobject)
    {
        yield return new WaitForSeconds(3.0f);

        gobject.gameObject.AddComponent<TweenPosition>();
        // The from value is read only after the 3 second wait, so the slide starts from wherever
        // the mask is at that moment.
        gobject.GetComponent<TweenPosition>().from = gobject.transform.localPosition;
        gobject.GetComponent<TweenPosition>().to = new Vector2(-140, 200);
        gobject.GetComponent<TweenPosition>().duration = 0.3f;
        gobject.GetComponent<TweenPosition>().enabled = true;

        yield return new WaitForSeconds(0.3f);

        // This assignment runs after the 0.3 second wait, once the slide has had its full
        // duration, and it parks the mask away from the tween target.
        gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-600, -364);
        GameObject.Find("EmptyBtn").GetComponent<Image>().enabled = false;
        GameObject.Find("star1").GetComponent<Image>().enabled = true;
        GameObject.Find("star1").GetComponent<TweenScale>().enabled = true;

        soundEffects.audioClipSound(10, 0);

        // The particles are placed at OxygenCollider's local position, not at the mask, which has
        // just been moved away.
        GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = GameObject.Find("OxygenCollider").transform.localPosition;
        GameObject.Find("StarParticles").GetComponent<ParticleSystem>().Play();

        GameObject.Find("OxygenButton").GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/button-oxygen");
        GameObject.Find("OxygenButton").gameObject.AddComponent<TweenScale>();
        GameObject.Find("OxygenButton").GetComponent<TweenScale>().from = new Vector2(0.73f, 0.73f);
        GameObject.Find("OxygenButton").GetComponent<TweenScale>().to = new Vector2(0.93f, 0.93f);
        GameObject.Find("OxygenButton").GetComponent<TweenScale>().duration = 0.3f;
        GameObject.Find("OxygenButton").GetComponent<TweenScale>().enabled = true;
        StartCoroutine("ButtonTweenDestroy", GameObject.Find("OxygenButton"));

        // TweezerButton is retagged only after the 3.3 second delay, not when the coroutine
        // starts.
        GameObject.Find("TweezerButton").tag = "Untagged";

        if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 5)
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(6).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(50, 0);
        else if (StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6)
        {
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, 0);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, 0);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(8, 0);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(9, 0);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(12, 0);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(13, 0);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(14, 0);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(15, 0);
        }
    }

    /// <summary>
    /// After 0.5 seconds this restores the tweezer button sprite and moves tweezer2 back to (0, 0).
    /// It then branches on StaticVariables.BrokenGlassCount, which it reads but never changes, and
    /// in every case slides the tweezer out, taking 0.8 seconds in total.
    /// </summary>
    IEnumerator TweezerTagChange(GameObject gobject)
    {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("TweezerButton").GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/button--tweezer");
        GameObject.Find("tweezer2").GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);

        // Below 4, the passed object is only retagged Untagged. At exactly 4 the step completes.
        // Above 4 neither branch runs and only the slide-out happens. For example, a count of 2
        // retags gobject, while a count of 4 also enables the four injury colliders, shows star2
        // and reverses the tray.
        if (StaticVariables.BrokenGlassCount < 4)
        {
            gobject.tag = "Untagged";
        }
        else if (StaticVariables.BrokenGlassCount == 4)
        {
            soundEffects.audioClipSound(10, 0);

            // Each InjuryCollider object must carry a BoxCollider2D, or GetComponent returns null
            // and the assignment throws.
            GameObject.Find("InjuryCollider1").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("InjuryCollider2").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("InjuryCollider3").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("InjuryCollider4").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("star2").GetComponent<Image>().enabled = true;
            GameObject.Find("star2").GetComponent<TweenScale>().enabled = true;

            GameObject.Find("TweezerButton").gameObject.AddComponent<TweenScale>();
            GameObject.Find("TweezerButton").GetComponent<TweenScale>().from = new Vector2(0.73f, 0.73f);
            GameObject.Find("TweezerButton").GetComponent<TweenScale>().to = new Vector2(0.93f, 0.93f);
            GameObject.Find("TweezerButton").GetComponent<TweenScale>().duration = 0.3f;
            GameObject.Find("TweezerButton").GetComponent<TweenScale>().enabled = true;
            StartCoroutine("ButtonTweenDestroy", GameObject.Find("TweezerButton"));

            // Tray's existing TweenPosition is played in reverse, so Tray must already have that
            // component when the last piece is removed.
            GameObject.Find("Tray").GetComponent<TweenPosition>().PlayReverse();
            // On the final piece, gobject is tagged NotMove instead of Untagged, and this is the
            // only place in this file that sets that tag.
            gobject.tag = "NotMove";

            // CottonButton is retagged only on the fourth piece.
            GameObject.Find("CottonButton").tag = "Untagged";
        }

        // The slide-out runs in every branch. It reads from at this moment and moves the tweezer
        // to (-200, 100) over 0.3 seconds.
        GameObject.Find("tweezer").gameObject.AddComponent<TweenPosition>();
        GameObject.Find("tweezer").GetComponent<TweenPosition>().from = GameObject.Find("tweezer").transform.localPosition;
        GameObject.Find("tweezer").GetComponent<TweenPosition>().to = new Vector2(-200, 100);
        GameObject.Find("tweezer").GetComponent<TweenPosition>().duration = 0.3f;
        GameObject.Find("tweezer").GetComponent<TweenPosition>().enabled = true;

        yield return new WaitForSeconds(0.3f);

        // After the 0.3 second wait, the tweezer image is hidden and its collider turned back on.
        GameObject.Find("tweezer").GetComponent<Image>().enabled = false;
        GameObject.Find("tweezer").GetComponent<BoxCollider2D>().enabled = true;
        // Destroying the temporary TweenPosition means the next call's AddComponent and
        // GetComponent work on a single fresh tween.
        GameObject.Destroy(GameObject.Find("tweezer").GetComponent<TweenPosition>());
    }
    /// <summary>
    /// Finishes one plaster placement. After 1.5 seconds it plays the particles at gobject, stops
    /// the timer sound, calls audioClipSound with 12, sets up the SaniPlast slide-out, and resets
    /// the character and the watch. It then branches on StaticVariables.PlasterCount. The whole run
    /// takes 1.8 seconds below 4 and 2.1 seconds at 4.
    /// </summary>
    IEnumerator SaniPlastAnimComplete(GameObject gobject)
    {
        yield return new WaitForSeconds(1.5f);

        GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = gobject.transform.localPosition;
        GameObject.Find("StarParticles").GetComponent<ParticleSystem>().Play();
        GameObject.Find("TimerSound").GetComponent<AudioSource>().Stop();

        soundEffects.audioClipSound(12, 0);



        // The SaniPlast TweenPosition runs from its current local position to (-200, -100) over
        // 0.3 seconds.
        GameObject.Find("SaniPlast").AddComponent<TweenPosition>();
        GameObject.Find("SaniPlast").GetComponent<TweenPosition>().from = GameObject.Find("SaniPlast").transform.localPosition;
        GameObject.Find("SaniPlast").GetComponent<TweenPosition>().to = new Vector2(-200, -100);
        GameObject.Find("SaniPlast").GetComponent<TweenPosition>().duration = 0.3f;

        if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 5)
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(6).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(50, 0);
        else if (StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6)
        {
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, 0);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, 0);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(8, 0);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(9, 0);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(12, 0);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(13, 0);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(14, 0);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(15, 0);
        }

        // This is the same watch shutdown as in AfterBandage: the rotation component is removed
        // and both watch images are hidden.
        GameObject.Destroy(GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>());
        GameObject.Find("Watch").GetComponent<Image>().enabled = false;
        GameObject.Find("Watch").transform.GetChild(0).GetComponent<Image>().enabled = false;

        // Below 4, SaniplastButton is retagged Untagged. At exactly 4 the plaster step completes
        // and SprayButton is retagged instead. Above 4 neither branch runs, and only the cleanup
        // below happens.
        if (StaticVariables.PlasterCount < 4)
        {
            GameObject.Find("SaniplastButton").tag = "Untagged";
        }
        else if (StaticVariables.PlasterCount == 4)
        {
            // The four injury colliders are enabled together here, as at the end of the tweezer
            // step.
            GameObject.Find("InjuryCollider1").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("InjuryCollider2").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("InjuryCollider3").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("InjuryCollider4").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("star4").GetComponent<Image>().enabled = true;
            GameObject.Find("star4").GetComponent<TweenScale>().enabled = true;

            GameObject.Find("SaniplastButton").gameObject.AddComponent<TweenScale>();
            GameObject.Find("SaniplastButton").GetComponent<TweenScale>().from = new Vector2(0.73f, 0.73f);
            GameObject.Find("SaniplastButton").GetComponent<TweenScale>().to = new Vector2(0.93f, 0.93f);
            GameObject.Find("SaniplastButton").GetComponent<TweenScale>().duration = 0.3f;
            GameObject.Find("SaniplastButton").GetComponent<TweenScale>().enabled = true;
            StartCoroutine("ButtonTweenDestroy", GameObject.Find("SaniplastButton"));

            // This extra wait matches the button's 0.3 second scale tween, so the sound and the
            // SprayButton retag come after it.
            yield return new WaitForSeconds(0.3f);
            soundEffects.audioClipSound(10, 0);
            GameObject.Find("SprayButton").tag = "Untagged";
        }

        // The final wait matches the 0.3 second SaniPlast tween, and the plaster is cleaned up
        // after it.
        yield return new WaitForSeconds(0.3f);

        GameObject.Find("SaniPlast").GetComponent<Image>().enabled = false;
        GameObject.Find("SaniPlast").GetComponent<BoxCollider2D>().enabled = true;
        // Both tweens are destroyed, so the next placement's AddComponent creates a new
        // TweenPosition rather than adding a second one.
        GameObject.Destroy(GameObject.Find("SaniPlast").GetComponent<TweenRotation>());
        GameObject.Destroy(GameObject.Find("SaniPlast").GetComponent<TweenPosition>());
        // The button sprite is restored last on every placement, whichever count branch ran.
        GameObject.Find("SaniplastButton").GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/button-suniplast");
    }
}
