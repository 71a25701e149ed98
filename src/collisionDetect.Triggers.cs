/*
 * Reacts to 2D trigger contacts between movable tool objects and the target zones this component
 * sits on, advancing a step-by-step treatment sequence. One handler picks a branch from two names:
 * the name of the entering object and the name of the zone that owns this component. A typical
 * branch locks the tool's button by retagging it NotMove, snaps the tool onto the zone, and
 * switches off or destroys colliders so the step cannot repeat. It may also play sounds, particles
 * or tweens, change the character's face blend shapes, and retarget the HandHint pointer toward
 * the next zone. Progress is kept in StaticVariables counters and fade values, and PlayerPrefs
 * keys choose which variant of a step appears. Follow-up work is handed off by name to coroutines,
 * Invoke calls and tween finish callbacks, so those method names must keep matching.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class collisionDetect : MonoBehaviour
{
    /// <summary>
    /// Unity calls this once for each new overlap between another Collider2D and a collider on this
    /// object, provided one of them is a trigger and a Rigidbody2D is involved. Staying inside does
    /// not call it again, so every effect below happens per separate entry. The else-if chain stops
    /// at the first matching test, even when that branch then finds nothing to do.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collisionObject)
    {
        // Logs every entry, matched or not, with the two names run together without a separator,
        // for example "Trigger Start  oxygenOxygenCollider".
        print("Trigger Start  " + collisionObject.gameObject.name + this.gameObject.name);

        // Collider2D.name is the name of its GameObject, so this test and the logged
        // gameObject.name read the same string. Names are compared exactly and case-sensitively,
        // so renaming a scene object silently makes its branch unreachable.
        if (collisionObject.name == "oxygen" && this.gameObject.name == "OxygenCollider")
        {
            // Every audioClipSound call in this handler passes a clip index and 0. Only the index
            // varies: 1 here, 2 for tweezers, 3 for plasters and bandages, and 5, 6, 7, 9 and 11
            // in later steps.
            soundEffects.audioClipSound(1, 0);
            // Retags the oxygen button as NotMove, the tag most branches here give to the button
            // or tool of a step that has just been done.
            GameObject.Find("OxygenButton").tag = "NotMove";
            // Removing the mask's BoxCollider2D stops it from entering any further trigger, so
            // this branch runs once. Destroy takes effect at the end of the frame, so the rest of
            // this call still sees the mask intact.
            Destroy(collisionObject.GetComponent<BoxCollider2D>());
            // GameObject.Find returns only active objects and returns null otherwise.
            // OxygenParticles, like every object looked up by name in this handler, must be active
            // when the branch runs, or the chained GetComponent throws. Copying this zone's
            // localPosition into an anchoredPosition lines up only when both share a parent and
            // anchor setup.
            GameObject.Find("OxygenParticles").GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition;
            // The mask is placed 40 units right of and 80 below the zone; with the zone at (100,
            // 200) it lands at (140, 120).
            collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition + new Vector3(40f, -80f, 0);
            // The first and second child particle systems both start. They are reached by child
            // index, so reordering OxygenParticles' children changes which systems play.
            GameObject.Find("OxygenParticles").transform.GetChild(0).GetComponent<ParticleSystem>().Play();
            GameObject.Find("OxygenParticles").transform.GetChild(1).GetComponent<ParticleSystem>().Play();
            // A coroutine started by a string name is matched to an IEnumerator method on this
            // component at run time. Renaming OxygenMaskAnim breaks this without a compile error.
            // The mask object is passed as the single argument.
            StartCoroutine("OxygenMaskAnim", collisionObject.gameObject);
            // The hand pointer is retargeted in four steps: hide its image, switch off its
            // position tween, set new endpoints, and switch the tween back on. Here it runs from
            // (-150, -400) toward pimple1. The same pattern recurs in later branches with other
            // start points and targets, and the image is left hidden by this method.
            GameObject.Find("HandHint").GetComponent<Image>().enabled = false;
            GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
            GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-150, -400);
            // The end point is copied from pimple1's localPosition at this moment, so moving
            // pimple1 afterwards does not move the tween's target.
            GameObject.Find("HandHint").GetComponent<TweenPosition>().to = GameObject.Find("pimple1").transform.localPosition;
            GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;
        }
        else if (collisionObject.name == "tweezer" && this.gameObject.name == "InjuryCollider1")
        {
            // First of four tweezer branches that differ only in the zone number and in which
            // suffixed item (Glass, nail or Stick, 1 to 4) they hide. Each zone reacts to a
            // tweezer once, because the zone's own collider is switched off further down.
            soundEffects.audioClipSound(2, 0);
            GameObject.Find("TweezerButton").tag = "NotMove";
            // tweezer2 is set to Untagged while TweezerButton becomes NotMove. The Tray branch
            // later sets tweezer2 to NotMove when it arrives there.
            GameObject.Find("tweezer2").tag = "Untagged";
            // RandomDisease from PlayerPrefs picks both the tweezer sprite and the item to hide at
            // this zone. 1 gives tweezer-1 and tweezerGlass1, 2 gives tweezer-2 and tweezernail1,
            // and 0 gives tweezer-3 and tweezerStick1. GetInt returns 0 for a missing key, so an
            // unset key takes the last case. Any other value changes neither sprite nor item, but
            // the rest of the branch still runs.
            if (PlayerPrefs.GetInt("RandomDisease") == 1)
            {
                // Resources.Load reads a path relative to a Resources folder, without file
                // extension, and returns null when no matching sprite exists. In that case the
                // child image is left without a sprite.
                collisionObject.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/tweezer-1");
                GameObject.Find("tweezerGlass1").GetComponent<Image>().enabled = false;
            }
            else if (PlayerPrefs.GetInt("RandomDisease") == 2)
            {
                collisionObject.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/tweezer-2");
                GameObject.Find("tweezernail1").GetComponent<Image>().enabled = false;
            }
            else if (PlayerPrefs.GetInt("RandomDisease") == 0)
            {
                collisionObject.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/tweezer-3");
                GameObject.Find("tweezerStick1").GetComponent<Image>().enabled = false;
            }
            // Characters 1 and 5 keep their SkinnedMeshRenderer on child 6 of the model's first
            // child; characters 2, 3, 4 and 6 keep it on child 0, and each group uses its own
            // blend shape indices. The model is found as "Character" plus the number, for example
            // Character3. A CharacterSelect outside 1 to 6 skips the face change.
            if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 5)
            {
                // Sets blend shape 50 to weight 0 on the child-6 renderer. This depends on the
                // model keeping that child order.
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(6).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(50, 0);
            }
            else if (StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6)
            {
                // Sets eight blend shapes on the child-0 renderer to weight 0. SetBlendShapeWeight
                // takes an index into the mesh's blend shape list, so these indices only fit the
                // meshes these characters use.
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, 0);
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, 0);
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(8, 0);
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(9, 0);
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(12, 0);
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(13, 0);
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(14, 0);
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(15, 0);
            }
            // Plays Tray's position tween forward. The other three tweezer branches make this call
            // before the sprite choice; the order does not change the outcome.
            GameObject.Find("Tray").GetComponent<TweenPosition>().PlayForward();
            // The tweezer's own image is hidden and its first child's image is shown, so the
            // picked-up look comes from the child. The Tray branch reverses this: it hides the
            // entering object and shows its parent.
            collisionObject.GetComponent<Image>().enabled = false;
            collisionObject.transform.GetChild(0).GetComponent<Image>().enabled = true;
            // Switching off this zone's collider is what limits each injury zone to a single
            // tweezer pass.
            this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            // The tweezer's own collider goes off while its first child's collider comes on. From
            // here only the child can make contact, which is how the Tray zone gets reached.
            collisionObject.GetComponent<BoxCollider2D>().enabled = false;
            collisionObject.transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = true;
            // ToolHint is hidden as soon as a tweezer reaches any injury zone.
            GameObject.Find("ToolHint").GetComponent<Image>().enabled = false;
        }
        else if (collisionObject.name == "tweezer" && this.gameObject.name == "InjuryCollider2")
        {
            // Zone 2 version of the tweezer step, using the suffix-2 items. The Tray tween here
            // starts before the sprite is chosen.
            soundEffects.audioClipSound(2, 0);
            GameObject.Find("TweezerButton").tag = "NotMove";
            GameObject.Find("tweezer2").tag = "Untagged";
            GameObject.Find("Tray").GetComponent<TweenPosition>().PlayForward();
            if (PlayerPrefs.GetInt("RandomDisease") == 1)
            {
                collisionObject.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/tweezer-1");
                GameObject.Find("tweezerGlass2").GetComponent<Image>().enabled = false;
            }
            else if (PlayerPrefs.GetInt("RandomDisease") == 2)
            {
                collisionObject.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/tweezer-2");
                GameObject.Find("tweezernail2").GetComponent<Image>().enabled = false;
            }
            else if (PlayerPrefs.GetInt("RandomDisease") == 0)
            {
                collisionObject.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/tweezer-3");
                GameObject.Find("tweezerStick2").GetComponent<Image>().enabled = false;
            }
            if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 5)
            {
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(6).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(50, 0);
            }
            else if (StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6)
            {
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, 0);
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, 0);
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(8, 0);
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(9, 0);
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(12, 0);
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(13, 0);
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(14, 0);
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(15, 0);
            }
            collisionObject.GetComponent<Image>().enabled = false;
            collisionObject.transform.GetChild(0).GetComponent<Image>().enabled = true;
            this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            collisionObject.GetComponent<BoxCollider2D>().enabled = false;
            collisionObject.transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = true;
            // ToolHint is hidden again here; hiding an already hidden image changes nothing.
            GameObject.Find("ToolHint").GetComponent<Image>().enabled = false;
        }
        else if (collisionObject.name == "tweezer" && this.gameObject.name == "InjuryCollider3")
        {
            // Zone 3 version, reading the same RandomDisease key and hiding the suffix-3 item.
            soundEffects.audioClipSound(2, 0);
            GameObject.Find("TweezerButton").tag = "NotMove";
            GameObject.Find("tweezer2").tag = "Untagged";
            GameObject.Find("Tray").GetComponent<TweenPosition>().PlayForward();
            if (PlayerPrefs.GetInt("RandomDisease") == 1)
            {
                collisionObject.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/tweezer-1");
                GameObject.Find("tweezerGlass3").GetComponent<Image>().enabled = false;
            }
            else if (PlayerPrefs.GetInt("RandomDisease") == 2)
            {
                collisionObject.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/tweezer-2");
                GameObject.Find("tweezernail3").GetComponent<Image>().enabled = false;
            }
            else if (PlayerPrefs.GetInt("RandomDisease") == 0)
            {
                collisionObject.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/tweezer-3");
                GameObject.Find("tweezerStick3").GetComponent<Image>().enabled = false;
            }
            if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 5)
            {
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(6).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(50, 0);
            }
            else if (StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6)
            {
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, 0);
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, 0);
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(8, 0);
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(9, 0);
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(12, 0);
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(13, 0);
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(14, 0);
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(15, 0);
            }
            collisionObject.GetComponent<Image>().enabled = false;
            collisionObject.transform.GetChild(0).GetComponent<Image>().enabled = true;
            this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            collisionObject.GetComponent<BoxCollider2D>().enabled = false;
            collisionObject.transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("ToolHint").GetComponent<Image>().enabled = false;
        }
        else if (collisionObject.name == "tweezer" && this.gameObject.name == "InjuryCollider4")
        {
            // Zone 4 version, with the suffix-4 items and the same per-character face reset.
            soundEffects.audioClipSound(2, 0);
            GameObject.Find("TweezerButton").tag = "NotMove";
            GameObject.Find("tweezer2").tag = "Untagged";
            GameObject.Find("Tray").GetComponent<TweenPosition>().PlayForward();
            if (PlayerPrefs.GetInt("RandomDisease") == 1)
            {
                collisionObject.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/tweezer-1");
                GameObject.Find("tweezerGlass4").GetComponent<Image>().enabled = false;
            }
            else if (PlayerPrefs.GetInt("RandomDisease") == 2)
            {
                collisionObject.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/tweezer-2");
                GameObject.Find("tweezernail4").GetComponent<Image>().enabled = false;
            }
            else if (PlayerPrefs.GetInt("RandomDisease") == 0)
            {
                collisionObject.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/tweezer-3");
                GameObject.Find("tweezerStick4").GetComponent<Image>().enabled = false;
            }
            if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 5)
            {
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(6).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(50, 0);
            }
            else if (StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6)
            {
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, 0);
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, 0);
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(8, 0);
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(9, 0);
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(12, 0);
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(13, 0);
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(14, 0);
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(15, 0);
            }
            collisionObject.GetComponent<Image>().enabled = false;
            collisionObject.transform.GetChild(0).GetComponent<Image>().enabled = true;
            this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            collisionObject.GetComponent<BoxCollider2D>().enabled = false;
            collisionObject.transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("ToolHint").GetComponent<Image>().enabled = false;
        }
        else if (collisionObject.name == "tweezer2" && this.gameObject.name == "Tray")
        {
            // BrokenGlassCount is shared across all four injury zones and is not reset in this
            // handler. It numbers pieces in arrival order, not by zone: the second arrival shows
            // brokenPiece2 whichever injury it came from. From the fifth arrival on, the object is
            // still hidden and retagged, but no piece appears and its collider stays on.
            StaticVariables.BrokenGlassCount++;
            collisionObject.GetComponent<Image>().enabled = false;
            // Hides the entering object and shows its parent's image, the reverse of the swap made
            // when the tweezer touched an injury.
            collisionObject.transform.parent.GetComponent<Image>().enabled = true;
            GameObject.Find("tweezer2").tag = "NotMove";
            // Counts 1 to 4 each turn on the matching brokenPiece image, switch off the entering
            // collider, and start TweezerTagChange with the TweezerButton.
            if (StaticVariables.BrokenGlassCount == 1)
            {
                GameObject.Find("brokenPiece1").GetComponent<Image>().enabled = true;
                // Switching off the collider of the object that entered stops one drop from
                // counting twice if it leaves and re-enters the tray.
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                StartCoroutine("TweezerTagChange", GameObject.Find("TweezerButton"));
            }
            else if (StaticVariables.BrokenGlassCount == 2)
            {
                GameObject.Find("brokenPiece2").GetComponent<Image>().enabled = true;
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                StartCoroutine("TweezerTagChange", GameObject.Find("TweezerButton"));
            }
            else if (StaticVariables.BrokenGlassCount == 3)
            {
                GameObject.Find("brokenPiece3").GetComponent<Image>().enabled = true;
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                StartCoroutine("TweezerTagChange", GameObject.Find("TweezerButton"));
            }
            else if (StaticVariables.BrokenGlassCount == 4)
            {
                GameObject.Find("brokenPiece4").GetComponent<Image>().enabled = true;
                collisionObject.GetComponent<BoxCollider2D>().enabled = false;
                StartCoroutine("TweezerTagChange", GameObject.Find("TweezerButton"));
            }
        }
        else if (collisionObject.name == "Cotton" && this.gameObject.name == "InjuryCollider1" && StaticVariables.injuryAlpha1 > 0)
        {
            // Each separate entry of the cotton into this zone removes 0.1 from the shared fade
            // value. The branch's alpha > 0 guard means a zone already at zero stops reacting, so
            // it adds to CottonCleanCount only once. Example: at 0.15 one entry leaves 0.05 and
            // nothing else happens; the next leaves about -0.05 and the cleaned block runs.
            StaticVariables.injuryAlpha1 -= 0.1f;
            // The sound starts only when it is not already playing, so repeated entries do not
            // restart it. Nothing in this handler stops it.
            if (!GameObject.Find("CottonEffect").GetComponent<AudioSource>().isPlaying)
            {
                GameObject.Find("CottonEffect").GetComponent<AudioSource>().Play();
            }
            // CrossFadeAlpha with a duration of 0 applies the new alpha at once; the final true
            // makes it ignore the time scale.
            GameObject.Find("CottonInjury1").GetComponent<Image>().CrossFadeAlpha(StaticVariables.injuryAlpha1, 0, true);
            // Reaching zero or below marks this zone as cleaned. The fade value is not clamped, so
            // it can end slightly negative.
            if (StaticVariables.injuryAlpha1 <= 0)
            {
                // StarParticles is moved onto this zone and replayed, so all cleaned spots share
                // one particle object.
                GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition;
                GameObject.Find("StarParticles").GetComponent<ParticleSystem>().Play();
                StaticVariables.CottonCleanCount++;
                // The wrap-up runs only when the shared count equals exactly 4. With one increment
                // per zone, that is the last of the four zones cleaned, in any order.
                if (StaticVariables.CottonCleanCount == 4)
                {
                    GameObject.Find("ToolHint").GetComponent<Image>().enabled = false;
                    GameObject.Find("CottonButton").tag = "NotMove";
                    // A new TweenPosition is added to the cotton at this moment, so its start
                    // point captures where the cotton is now. It moves to (-200, 35) over 0.3
                    // seconds, and CottonMoveBack is registered to run when it finishes.
                    collisionObject.gameObject.AddComponent<TweenPosition>();
                    collisionObject.GetComponent<TweenPosition>().from = collisionObject.transform.localPosition;
                    collisionObject.GetComponent<TweenPosition>().to = new Vector2(-200f, 35f);
                    collisionObject.GetComponent<TweenPosition>().duration = 0.3f;
                    collisionObject.GetComponent<TweenPosition>().enabled = true;
                    collisionObject.GetComponent<TweenPosition>().AddOnFinished(CottonMoveBack);
                    // Once all four spots are clean, the face gets the same per-character blend
                    // shape reset as the tweezer step.
                    if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 5)
                    {
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(6).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(50, 0);
                    }
                    else if (StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6)
                    {
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, 0);
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, 0);
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(8, 0);
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(9, 0);
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(12, 0);
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(13, 0);
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(14, 0);
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(15, 0);
                    }
                }
            }
        }
        else if (collisionObject.name == "Cotton" && this.gameObject.name == "InjuryCollider2" && StaticVariables.injuryAlpha2 > 0)
        {
            // Zone 2 checks the sound before lowering injuryAlpha2, the opposite order from zone
            // 1; both end in the same state.
            if (!GameObject.Find("CottonEffect").GetComponent<AudioSource>().isPlaying)
            {
                GameObject.Find("CottonEffect").GetComponent<AudioSource>().Play();
            }
            StaticVariables.injuryAlpha2 -= 0.1f;
            // Each cotton zone fades its own numbered CottonInjury image; the zone object itself
            // is not faded.
            GameObject.Find("CottonInjury2").GetComponent<Image>().CrossFadeAlpha(StaticVariables.injuryAlpha2, 0, true);
            if (StaticVariables.injuryAlpha2 <= 0)
            {
                GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition;
                GameObject.Find("StarParticles").GetComponent<ParticleSystem>().Play();
                StaticVariables.CottonCleanCount++;
                if (StaticVariables.CottonCleanCount == 4)
                {
                    GameObject.Find("ToolHint").GetComponent<Image>().enabled = false;
                    GameObject.Find("CottonButton").tag = "NotMove";
                    collisionObject.gameObject.AddComponent<TweenPosition>();
                    collisionObject.GetComponent<TweenPosition>().from = collisionObject.transform.localPosition;
                    collisionObject.GetComponent<TweenPosition>().to = new Vector2(-200f, 35f);
                    collisionObject.GetComponent<TweenPosition>().duration = 0.3f;
                    collisionObject.GetComponent<TweenPosition>().enabled = true;
                    collisionObject.GetComponent<TweenPosition>().AddOnFinished(CottonMoveBack);
                    if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 5)
                    {
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(6).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(50, 0);
                    }
                    else if (StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6)
                    {
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, 0);
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, 0);
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(8, 0);
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(9, 0);
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(12, 0);
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(13, 0);
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(14, 0);
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(15, 0);
                    }
                }
            }
        }
        else if (collisionObject.name == "Cotton" && this.gameObject.name == "InjuryCollider3" && StaticVariables.injuryAlpha3 > 0)
        {
            // Zone 3 works on injuryAlpha3 and CottonInjury3, and shares CottonCleanCount with the
            // others.
            if (!GameObject.Find("CottonEffect").GetComponent<AudioSource>().isPlaying)
            {
                GameObject.Find("CottonEffect").GetComponent<AudioSource>().Play();
            }
            StaticVariables.injuryAlpha3 -= 0.1f;
            GameObject.Find("CottonInjury3").GetComponent<Image>().CrossFadeAlpha(StaticVariables.injuryAlpha3, 0, true);
            if (StaticVariables.injuryAlpha3 <= 0)
            {
                GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition;
                GameObject.Find("StarParticles").GetComponent<ParticleSystem>().Play();
                StaticVariables.CottonCleanCount++;
                if (StaticVariables.CottonCleanCount == 4)
                {
                    GameObject.Find("ToolHint").GetComponent<Image>().enabled = false;
                    GameObject.Find("CottonButton").tag = "NotMove";
                    collisionObject.gameObject.AddComponent<TweenPosition>();
                    collisionObject.GetComponent<TweenPosition>().from = collisionObject.transform.localPosition;
                    collisionObject.GetComponent<TweenPosition>().to = new Vector2(-200f, 35f);
                    collisionObject.GetComponent<TweenPosition>().duration = 0.3f;
                    collisionObject.GetComponent<TweenPosition>().enabled = true;
                    collisionObject.GetComponent<TweenPosition>().AddOnFinished(CottonMoveBack);
                    if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 5)
                    {
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(6).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(50, 0);
                    }
                    else if (StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6)
                    {
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, 0);
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, 0);
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(8, 0);
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(9, 0);
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(12, 0);
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(13, 0);
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(14, 0);
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(15, 0);
                    }
                }
            }
        }
        else if (collisionObject.name == "Cotton" && this.gameObject.name == "InjuryCollider4" && StaticVariables.injuryAlpha4 > 0)
        {
            // Zone 4 works on injuryAlpha4 and CottonInjury4. Whichever zone is cleaned fourth
            // performs the cotton wrap-up.
            if (!GameObject.Find("CottonEffect").GetComponent<AudioSource>().isPlaying)
            {
                GameObject.Find("CottonEffect").GetComponent<AudioSource>().Play();
            }
            StaticVariables.injuryAlpha4 -= 0.1f;
            GameObject.Find("CottonInjury4").GetComponent<Image>().CrossFadeAlpha(StaticVariables.injuryAlpha4, 0, true);
            if (StaticVariables.injuryAlpha4 <= 0)
            {
                GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition;
                GameObject.Find("StarParticles").GetComponent<ParticleSystem>().Play();
                StaticVariables.CottonCleanCount++;
                if (StaticVariables.CottonCleanCount == 4)
                {
                    GameObject.Find("ToolHint").GetComponent<Image>().enabled = false;
                    GameObject.Find("CottonButton").tag = "NotMove";
                    collisionObject.gameObject.AddComponent<TweenPosition>();
                    collisionObject.GetComponent<TweenPosition>().from = collisionObject.transform.localPosition;
                    collisionObject.GetComponent<TweenPosition>().to = new Vector2(-200f, 35f);
                    collisionObject.GetComponent<TweenPosition>().duration = 0.3f;
                    collisionObject.GetComponent<TweenPosition>().enabled = true;
                    collisionObject.GetComponent<TweenPosition>().AddOnFinished(CottonMoveBack);
                    if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 5)
                    {
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(6).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(50, 0);
                    }
                    else if (StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6)
                    {
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, 0);
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, 0);
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(8, 0);
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(9, 0);
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(12, 0);
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(13, 0);
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(14, 0);
                        GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(15, 0);
                    }
                }
            }
        }
        else if (collisionObject.name == "SaniPlast" && this.gameObject.name == "InjuryCollider1")   //for Plastar
        {
            // Each plaster branch plays clip 3 and TimerSound, hides that zone's PlsterInjury
            // image and pins the plaster onto the zone. It then switches off both the plaster's
            // and the zone's colliders, so a zone takes one plaster and the plaster triggers
            // nothing more.
            soundEffects.audioClipSound(3, 0);
            GameObject.Find("ToolHint").GetComponent<Image>().enabled = false;
            GameObject.Find("TimerSound").GetComponent<AudioSource>().Play();
            GameObject.Find("SaniplastButton").tag = "NotMove";
            GameObject.Find("PlsterInjury1").GetComponent<Image>().enabled = false;
            // The plaster is placed exactly on the zone, with no offset, before its rotation
            // starts.
            collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition;
            collisionObject.GetComponent<BoxCollider2D>().enabled = false;
            // Adds a TweenRotation that turns the plaster from 20 to -160 degrees about z over 0.5
            // seconds; enabling it starts the run.
            collisionObject.gameObject.AddComponent<TweenRotation>();
            collisionObject.GetComponent<TweenRotation>().from = new Vector3(0, 0, 20f);
            collisionObject.GetComponent<TweenRotation>().to = new Vector3(0, 0, -160f);
            collisionObject.GetComponent<TweenRotation>().duration = 0.5f;
            collisionObject.GetComponent<TweenRotation>().enabled = true;
            this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            // SaniPlastAnimComplete is started by name with this zone, not the plaster, as its
            // argument.
            StartCoroutine("SaniPlastAnimComplete", this.gameObject);
            // Shows the watch and its hand, then adds a TweenRotation to the hand that turns it
            // from 0 to -360 degrees, one full turn, over 1.5 seconds.
            GameObject.Find("Watch").GetComponent<Image>().enabled = true;
            GameObject.Find("Watch").transform.GetChild(0).GetComponent<Image>().enabled = true;
            GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.AddComponent<TweenRotation>();
            GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().from = new Vector3(0, 0, 0);
            GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().to = new Vector3(0, 0, -360f);
            GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().duration = 1.5f;
            GameObject.Find("Watch").transform.GetChild(0).GetComponent<TweenRotation>().PlayForward();
            // PlasterCount rises by one per plaster. This handler only increments it and never
            // compares it.
            StaticVariables.PlasterCount += 1;
        }
        // for Plastars
        else if (collisionObject.name == "SaniPlast" && this.gameObject.name == "InjuryCollider2")   //for Plastar
        {
            // Zone 2 plaster; same steps, with PlsterInjury2 hidden and TimerSound started after
            // the colliders change.
            soundEffects.audioClipSound(3, 0);
            GameObject.Find("ToolHint").GetComponent<Image>().enabled = false;
            GameObject.Find("SaniplastButton").tag = "NotMove";
            GameObject.Find("PlsterInjury2").GetComponent<Image>().enabled = false;
            collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition;
            collisionObject.GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("TimerSound").GetComponent<AudioSource>().Play();
            collisionObject.gameObject.AddComponent<TweenRotation>();
            collisionObject.GetComponent<TweenRotation>().from = new Vector3(0, 0, 20f);
            collisionObject.GetComponent<TweenRotation>().to = new Vector3(0, 0, -160f);
            collisionObject.GetComponent<TweenRotation>().duration = 0.5f;
            collisionObject.GetComponent<TweenRotation>().enabled = true;
            this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            StartCoroutine("SaniPlastAnimComplete", this.gameObject);
            GameObject.Find("Watch").GetComponent<Image>().enabled = true;
            GameObject.Find("Watch").transform.GetChild(0).GetComponent<Image>().enabled = true;
            GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.AddComponent<TweenRotation>();
            GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().from = new Vector3(0, 0, 0);
            GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().to = new Vector3(0, 0, -360f);
            GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().duration = 1.5f;
            GameObject.Find("Watch").transform.GetChild(0).GetComponent<TweenRotation>().PlayForward();
            StaticVariables.PlasterCount += 1;
        }
        // for Plastar
        else if (collisionObject.name == "SaniPlast" && this.gameObject.name == "InjuryCollider3")   //for Plastar
        {
            // Zone 3 plaster; TimerSound starts just after placement, before the collider is
            // switched off.
            soundEffects.audioClipSound(3, 0);
            GameObject.Find("ToolHint").GetComponent<Image>().enabled = false;
            GameObject.Find("SaniplastButton").tag = "NotMove";
            GameObject.Find("PlsterInjury3").GetComponent<Image>().enabled = false;
            collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition;
            GameObject.Find("TimerSound").GetComponent<AudioSource>().Play();
            collisionObject.GetComponent<BoxCollider2D>().enabled = false;
            collisionObject.gameObject.AddComponent<TweenRotation>();
            collisionObject.GetComponent<TweenRotation>().from = new Vector3(0, 0, 20f);
            collisionObject.GetComponent<TweenRotation>().to = new Vector3(0, 0, -160f);
            collisionObject.GetComponent<TweenRotation>().duration = 0.5f;
            collisionObject.GetComponent<TweenRotation>().enabled = true;
            this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            StartCoroutine("SaniPlastAnimComplete", this.gameObject);
            GameObject.Find("Watch").GetComponent<Image>().enabled = true;
            GameObject.Find("Watch").transform.GetChild(0).GetComponent<Image>().enabled = true;
            GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.AddComponent<TweenRotation>();
            GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().from = new Vector3(0, 0, 0);
            GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().to = new Vector3(0, 0, -360f);
            GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().duration = 1.5f;
            GameObject.Find("Watch").transform.GetChild(0).GetComponent<TweenRotation>().PlayForward();
            StaticVariables.PlasterCount += 1;
        }
        // for Plastar
        else if (collisionObject.name == "SaniPlast" && this.gameObject.name == "InjuryCollider4")   //for Plastar
        {
            // Zone 4 plaster, completing the set of four zones that feed PlasterCount.
            soundEffects.audioClipSound(3, 0);
            GameObject.Find("ToolHint").GetComponent<Image>().enabled = false;
            GameObject.Find("SaniplastButton").tag = "NotMove";
            GameObject.Find("PlsterInjury4").GetComponent<Image>().enabled = false;
            collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition;
            collisionObject.GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("TimerSound").GetComponent<AudioSource>().Play();
            collisionObject.gameObject.AddComponent<TweenRotation>();
            collisionObject.GetComponent<TweenRotation>().from = new Vector3(0, 0, 20f);
            collisionObject.GetComponent<TweenRotation>().to = new Vector3(0, 0, -160f);
            collisionObject.GetComponent<TweenRotation>().duration = 0.5f;
            collisionObject.GetComponent<TweenRotation>().enabled = true;
            this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            StartCoroutine("SaniPlastAnimComplete", this.gameObject);
            GameObject.Find("Watch").GetComponent<Image>().enabled = true;
            GameObject.Find("Watch").transform.GetChild(0).GetComponent<Image>().enabled = true;
            GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.AddComponent<TweenRotation>();
            GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().from = new Vector3(0, 0, 0);
            GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().to = new Vector3(0, 0, -360f);
            GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().duration = 1.5f;
            GameObject.Find("Watch").transform.GetChild(0).GetComponent<TweenRotation>().PlayForward();
            StaticVariables.PlasterCount += 1;
        }
        else if (collisionObject.name == "spray" && this.gameObject.name == "SprayDirt1" && StaticVariables.dirtAlpha1 > 0)
        {
            // Spray cleaning works like the cotton fade, except it fades this zone's own Image
            // rather than a separate object. Each entry lowers dirtAlpha1 by 0.1 until the value
            // reaches zero or below.
            StaticVariables.dirtAlpha1 -= 0.1f;
            this.gameObject.GetComponent<Image>().CrossFadeAlpha(StaticVariables.dirtAlpha1, 0, true);
            if (StaticVariables.dirtAlpha1 <= 0)
            {
                GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition;
                GameObject.Find("StarParticles").GetComponent<ParticleSystem>().Play();
                // SprayCleanCount is shared by the four dirt zones, and only the entry that
                // empties a zone increments it.
                StaticVariables.SprayCleanCount++;
                if (StaticVariables.SprayCleanCount == 4)
                {
                    GameObject.Find("ToolHint").GetComponent<Image>().enabled = false;
                    GameObject.Find("SprayButton").tag = "NotMove";
                    // On the fourth cleaned zone, SprayEffect audio is stopped. The spray is then
                    // tweened to (-200, -345) over 0.3 seconds, and SprayMoveBack is registered
                    // for when it ends.
                    GameObject.Find("SprayEffect").GetComponent<AudioSource>().Stop();
                    collisionObject.gameObject.AddComponent<TweenPosition>();
                    collisionObject.GetComponent<TweenPosition>().from = collisionObject.transform.localPosition;
                    collisionObject.GetComponent<TweenPosition>().to = new Vector2(-200f, -345f);
                    collisionObject.GetComponent<TweenPosition>().duration = 0.3f;
                    collisionObject.GetComponent<TweenPosition>().enabled = true;
                    collisionObject.GetComponent<TweenPosition>().AddOnFinished(SprayMoveBack);
                }
            }
        }
        else if (collisionObject.name == "spray" && this.gameObject.name == "SprayDirt2" && StaticVariables.dirtAlpha2 > 0)
        {
            // Zone 2 uses dirtAlpha2 and fades its own Image.
            StaticVariables.dirtAlpha2 -= 0.1f;
            this.gameObject.GetComponent<Image>().CrossFadeAlpha(StaticVariables.dirtAlpha2, 0, true);
            if (StaticVariables.dirtAlpha2 <= 0)
            {
                GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition;
                GameObject.Find("StarParticles").GetComponent<ParticleSystem>().Play();
                StaticVariables.SprayCleanCount++;
                if (StaticVariables.SprayCleanCount == 4)
                {
                    GameObject.Find("ToolHint").GetComponent<Image>().enabled = false;
                    GameObject.Find("SprayButton").tag = "NotMove";
                    GameObject.Find("SprayEffect").GetComponent<AudioSource>().Stop();
                    collisionObject.gameObject.AddComponent<TweenPosition>();
                    collisionObject.GetComponent<TweenPosition>().from = collisionObject.transform.localPosition;
                    collisionObject.GetComponent<TweenPosition>().to = new Vector2(-200f, -345f);
                    collisionObject.GetComponent<TweenPosition>().duration = 0.3f;
                    collisionObject.GetComponent<TweenPosition>().enabled = true;
                    collisionObject.GetComponent<TweenPosition>().AddOnFinished(SprayMoveBack);
                }
            }
        }
        else if (collisionObject.name == "spray" && this.gameObject.name == "SprayDirt3" && StaticVariables.dirtAlpha3 > 0)
        {
            // Zone 3 uses dirtAlpha3; it can be the fourth to finish and trigger the spray
            // wrap-up.
            StaticVariables.dirtAlpha3 -= 0.1f;
            this.gameObject.GetComponent<Image>().CrossFadeAlpha(StaticVariables.dirtAlpha3, 0, true);
            if (StaticVariables.dirtAlpha3 <= 0)
            {
                GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition;
                GameObject.Find("StarParticles").GetComponent<ParticleSystem>().Play();
                StaticVariables.SprayCleanCount++;
                if (StaticVariables.SprayCleanCount == 4)
                {
                    GameObject.Find("ToolHint").GetComponent<Image>().enabled = false;
                    GameObject.Find("SprayButton").tag = "NotMove";
                    GameObject.Find("SprayEffect").GetComponent<AudioSource>().Stop();
                    collisionObject.gameObject.AddComponent<TweenPosition>();
                    collisionObject.GetComponent<TweenPosition>().from = collisionObject.transform.localPosition;
                    collisionObject.GetComponent<TweenPosition>().to = new Vector2(-200f, -345f);
                    collisionObject.GetComponent<TweenPosition>().duration = 0.3f;
                    collisionObject.GetComponent<TweenPosition>().enabled = true;
                    collisionObject.GetComponent<TweenPosition>().AddOnFinished(SprayMoveBack);
                }
            }
        }
        else if (collisionObject.name == "spray" && this.gameObject.name == "SprayDirt4" && StaticVariables.dirtAlpha4 > 0)
        {
            // Zone 4 uses dirtAlpha4 with the same shared counter and wrap-up.
            StaticVariables.dirtAlpha4 -= 0.1f;
            this.gameObject.GetComponent<Image>().CrossFadeAlpha(StaticVariables.dirtAlpha4, 0, true);
            if (StaticVariables.dirtAlpha4 <= 0)
            {
                GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition;
                GameObject.Find("StarParticles").GetComponent<ParticleSystem>().Play();
                StaticVariables.SprayCleanCount++;
                if (StaticVariables.SprayCleanCount == 4)
                {
                    GameObject.Find("ToolHint").GetComponent<Image>().enabled = false;
                    GameObject.Find("SprayButton").tag = "NotMove";
                    GameObject.Find("SprayEffect").GetComponent<AudioSource>().Stop();
                    collisionObject.gameObject.AddComponent<TweenPosition>();
                    collisionObject.GetComponent<TweenPosition>().from = collisionObject.transform.localPosition;
                    collisionObject.GetComponent<TweenPosition>().to = new Vector2(-200f, -345f);
                    collisionObject.GetComponent<TweenPosition>().duration = 0.3f;
                    collisionObject.GetComponent<TweenPosition>().enabled = true;
                    collisionObject.GetComponent<TweenPosition>().AddOnFinished(SprayMoveBack);
                }
            }
        }
        else if (collisionObject.name == "Injection" && this.gameObject.name == "pimple1")
        {
            // The injection reacts only at pimple1. The syringe lands 50 left of and 60 below that
            // spot, so a spot at (30, 100) puts it at (-20, 40).
            GameObject.Find("InjectionButton").tag = "NotMove";
            GameObject.Find("ToolHint").GetComponent<Image>().enabled = false;
            collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition + new Vector3(-50f, -60f, 0);
            // iTween.RotateTo with only a z value turns the syringe to 320 degrees about z and
            // leaves the other axes as they are.
            iTween.RotateTo(collisionObject.gameObject, iTween.Hash("z", 320));
            // InjectionFillingReady is the only flag this branch raises, and nothing in this
            // handler clears it.
            StaticVariables.InjectionFillingReady = true;
            GameObject.Find("HandHint").GetComponent<Image>().enabled = false;
        }
        else if (collisionObject.name == "XrayScreen")
        {
            // An X-ray screen entering any zone other than SkeletonColl1 or SkeletonColl2 ends the
            // chain without effect, because the outer name test has already matched.
            if (this.gameObject.name == "SkeletonColl1" || this.gameObject.name == "SkeletonColl2")
            {
                soundEffects.audioClipSound(11, 0);
                // Destroying the screen's collider makes this a one-time step. XrayScreenMoveOut
                // is then started by name with the screen.
                Destroy(collisionObject.GetComponent<BoxCollider2D>());
                GameObject.Find("XrayButton").tag = "NotMove";
                StartCoroutine("XrayScreenMoveOut", collisionObject.gameObject);
                // SkeletonColl2 places the screen relative to itself, 200 right and 50 down.
                // SkeletonColl1 uses the fixed anchored position (0, -200), wherever that zone is.
                if (this.gameObject.name == "SkeletonColl2")
                {
                    collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition + new Vector3(200f, -50f, 0);
                }
                else if (this.gameObject.name == "SkeletonColl1")
                {
                    collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(0f, -200f, 0);
                }
                // SurgeryNumber 1 points the hand at bandageColl1 and 2 at bandageColl2, both
                // starting from (-150, 157). Any other value leaves the pointer's tween as it was.
                if(StaticVariables.SurgeryNumber == 1 )
                {
                    GameObject.Find("HandHint").GetComponent<Image>().enabled = false;
                    GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
                    GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-150, 157);
                    GameObject.Find("HandHint").GetComponent<TweenPosition>().to = GameObject.Find("bandageColl1").transform.localPosition;
                    GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;
                }
                else if(StaticVariables.SurgeryNumber == 2)
                {
                    GameObject.Find("HandHint").GetComponent<Image>().enabled = false;
                    GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
                    GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-150, 157);
                    GameObject.Find("HandHint").GetComponent<TweenPosition>().to = GameObject.Find("bandageColl2").transform.localPosition;
                    GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;
                }


                // The Laser image and tween start for both skeleton zones, whatever the
                // SurgeryNumber.
                GameObject.Find("Laser").GetComponent<Image>().enabled = true;
                GameObject.Find("Laser").GetComponent<TweenPosition>().PlayForward();
            }
        }
        else if (collisionObject.name == "bandage1" || collisionObject.name == "bandage2")
        {
            // Either bandage works on either bandage zone. A bandage touching anything else
            // matches the outer test and does nothing.
            if (this.gameObject.name == "bandageColl1" || this.gameObject.name == "bandageColl2")
            {
                soundEffects.audioClipSound(3, 0);
                // TimerSound plays along with clip 3, as in the plaster steps.
                GameObject.Find("TimerSound").GetComponent<AudioSource>().Play();
                GameObject.Find("BandageButton").tag = "NotMove";
                // SetSiblingIndex(7) moves the bandage to position 7 among its siblings. In the
                // UI, later siblings draw over earlier ones, so this decides what covers the
                // bandage and what it covers.
                collisionObject.transform.SetSiblingIndex(7);
                collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition;
                // EmptyBtn is hidden, and star8 is shown with its scale tween enabled.
                GameObject.Find("EmptyBtn").GetComponent<Image>().enabled = false;
                GameObject.Find("star8").GetComponent<Image>().enabled = true;
                GameObject.Find("star8").GetComponent<TweenScale>().enabled = true;

                // The watch repeats the plaster step's one-turn hand rotation over 1.5 seconds.
                GameObject.Find("Watch").GetComponent<Image>().enabled = true;
                GameObject.Find("Watch").transform.GetChild(0).GetComponent<Image>().enabled = true;
                GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.AddComponent<TweenRotation>();
                GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().from = new Vector3(0, 0, 0);
                GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().to = new Vector3(0, 0, -360f);
                GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().duration = 1.5f;
                GameObject.Find("Watch").transform.GetChild(0).GetComponent<TweenRotation>().PlayForward();
                // BandageButton gets the button-bandage sprite and a new TweenScale from 0.73 to
                // 0.93 over 0.3 seconds. ButtonTweenDestroy is then started by name with that
                // button.
                GameObject.Find("BandageButton").GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/button-bandage");
                GameObject.Find("BandageButton").gameObject.AddComponent<TweenScale>();
                GameObject.Find("BandageButton").GetComponent<TweenScale>().from = new Vector2(0.73f, 0.73f);
                GameObject.Find("BandageButton").GetComponent<TweenScale>().to = new Vector2(0.93f, 0.93f);
                GameObject.Find("BandageButton").GetComponent<TweenScale>().duration = 0.3f;
                GameObject.Find("BandageButton").GetComponent<TweenScale>().enabled = true;
                StartCoroutine("ButtonTweenDestroy", GameObject.Find("BandageButton"));
                // The hand pointer is placed at (-150, 30), the same point used as the tween's
                // start just below.
                GameObject.Find("HandHint").GetComponent<RectTransform>().anchoredPosition = new Vector3(-150, 30f, 0);
                // HeartBeatCheck 1 points the hand at SthethColl and 0 at BpColl. Other values
                // leave the tween unchanged.
                if (PlayerPrefs.GetInt("HeartBeatCheck") == 1)
                {
                    GameObject.Find("HandHint").GetComponent<Image>().enabled = false;
                    GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
                    GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-150, 30);
                    GameObject.Find("HandHint").GetComponent<TweenPosition>().to = GameObject.Find("SthethColl").transform.localPosition;
                    GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;
                }
                else if (PlayerPrefs.GetInt("HeartBeatCheck") == 0)
                {
                    GameObject.Find("HandHint").GetComponent<Image>().enabled = false;
                    GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
                    GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-150, 30);
                    GameObject.Find("HandHint").GetComponent<TweenPosition>().to = GameObject.Find("BpColl").transform.localPosition;
                    GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;
                }
                // AfterBandage is invoked by name 2 seconds later. Invoke delays follow scaled
                // time.
                Invoke("AfterBandage", 2);
            }
        }
        else if (collisionObject.name == "Sthethoscope" && this.gameObject.name == "SthethColl")
        {
            soundEffects.audioClipSound(5, 0);
            // The stethoscope's collider is destroyed so it triggers once, and the tool is placed
            // 15 right of and 30 above SthethColl.
            Destroy(collisionObject.GetComponent<BoxCollider2D>());
            GameObject.Find("HeartBeatButton").tag = "NotMove";
            collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition + new Vector3(15, 30);
            // Enabling SthethoscopeMachine's position tween runs it. The same object is then
            // handed to SthethAnimation.
            GameObject.Find("SthethoscopeMachine").GetComponent<TweenPosition>().enabled = true;
            // The next target again follows HeartBeatCheck: 1 leads to ElectricShockColl and 0 to
            // HeadShockColl, both starting from (-150, -100).
            if (PlayerPrefs.GetInt("HeartBeatCheck") == 1)
            {
                GameObject.Find("HandHint").GetComponent<Image>().enabled = false;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-150, -100);
                GameObject.Find("HandHint").GetComponent<TweenPosition>().to = GameObject.Find("ElectricShockColl").transform.localPosition;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;
            }
            else if (PlayerPrefs.GetInt("HeartBeatCheck") == 0)
            {
                GameObject.Find("HandHint").GetComponent<Image>().enabled = false;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-150, -100);
                GameObject.Find("HandHint").GetComponent<TweenPosition>().to = GameObject.Find("HeadShockColl").transform.localPosition;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;
            }
            StartCoroutine("SthethAnimation", GameObject.Find("SthethoscopeMachine"));
        }
        else if (collisionObject.name == "BpTool" && this.gameObject.name == "BpColl")
        {
            soundEffects.audioClipSound(5, 0);
            // The tool's collider is destroyed and BpButton retagged, so the repeating calls at
            // the end start only once per tool.
            Destroy(collisionObject.GetComponent<BoxCollider2D>());
            GameObject.Find("BpButton").tag = "NotMove";
            // The tool's vertical offset depends on the character; x is always 100 left of the
            // zone. With the zone at (0, 0), character 2 puts it at (-100, -110), and characters 4
            // and 6 at (-100, -75). A number outside 1 to 6 leaves the tool where it entered.
            if (StaticVariables.CharacterSelect == 1)
            {
                collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition + new Vector3(-100, -96, 0);
            }
            else if (StaticVariables.CharacterSelect == 2)
            {
                collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition + new Vector3(-100, -110, 0);
            }
            else if (StaticVariables.CharacterSelect == 3)
            {
                collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition + new Vector3(-100, -91, 0);
            }
            else if (StaticVariables.CharacterSelect == 4)
            {
                collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition + new Vector3(-100, -75, 0);
            }
            else if (StaticVariables.CharacterSelect == 5)
            {
                collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition + new Vector3(-100, -95, 0);
            }
            else if (StaticVariables.CharacterSelect == 6)
            {
                collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition + new Vector3(-100, -75, 0);
            }
            // Same HeartBeatCheck routing as the stethoscope step, so either tool leads to the
            // same next zone.
            if (PlayerPrefs.GetInt("HeartBeatCheck") == 1)
            {
                GameObject.Find("HandHint").GetComponent<Image>().enabled = false;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-150, -100);
                GameObject.Find("HandHint").GetComponent<TweenPosition>().to = GameObject.Find("ElectricShockColl").transform.localPosition;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;
            }
            else if (PlayerPrefs.GetInt("HeartBeatCheck") == 0)
            {
                GameObject.Find("HandHint").GetComponent<Image>().enabled = false;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-150, -100);
                GameObject.Find("HandHint").GetComponent<TweenPosition>().to = GameObject.Find("HeadShockColl").transform.localPosition;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;
            }
            // InvokeRepeating calls BpAnimation after 0.5 seconds, then every 0.2 seconds.
            // bpTextAnimation runs after 0.1 seconds, then every 0.1 seconds. Both repeat until
            // cancelled or until this object is destroyed; this handler never cancels them.
            InvokeRepeating("BpAnimation", 0.5f, 0.2f);
            InvokeRepeating("bpTextAnimation", 0.1f, 0.1f);
        }
        else if (collisionObject.name == "ElectricShock" && this.gameObject.name == "ElectricShockColl")
        {
            // ShockedtButton is retagged, then the tool snaps exactly onto the zone and loses its
            // collider.
            GameObject.Find("ShockedtButton").tag = "NotMove";
            collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition;
            Destroy(collisionObject.GetComponent<BoxCollider2D>());
            // Plays the ElectricShocked clip through the Animation component on the character
            // model's first child; that component must hold a clip of that name.
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).animation.Play("ElectricShocked");
            // The shock, throat and spoon steps set a single blend shape to weight 70: index 53 on
            // child 6 for characters 1 and 5, and index 35 on child 0 for the rest.
            if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 5)
            {
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(6).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(53, 70);
            }
            else if (StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6)
            {
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(35, 70);
            }
            // The voice clip is grouped differently from the face: characters 1, 3 and 5 get clip
            // 7, and 2, 4 and 6 get clip 6. Character 3 therefore shares a renderer layout with 2
            // but a sound with 1.
            if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 5)
            {
                soundEffects.audioClipSound(7, 0);
            }
            else if (StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6)
            {
                soundEffects.audioClipSound(6, 0);
            }
            // InnerDiseaseCheck 1 sends the pointer to ThroatColl. Values 0 and 2 both send it to
            // LungsAndStomachColl, the zone shared by the lungs and stomach tools.
            if (PlayerPrefs.GetInt("InnerDiseaseCheck") == 1)
            {
                GameObject.Find("HandHint").GetComponent<Image>().enabled = false;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-150, -250);
                GameObject.Find("HandHint").GetComponent<TweenPosition>().to = GameObject.Find("ThroatColl").transform.localPosition;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;
            }
            else if (PlayerPrefs.GetInt("InnerDiseaseCheck") == 0 || PlayerPrefs.GetInt("InnerDiseaseCheck") == 2)
            {
                GameObject.Find("HandHint").GetComponent<Image>().enabled = false;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-150, -250);
                GameObject.Find("HandHint").GetComponent<TweenPosition>().to = GameObject.Find("LungsAndStomachColl").transform.localPosition;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;
            }

            // ElectricShockAnimation is started by name with the button, not the tool that was
            // dropped.
            StartCoroutine("ElectricShockAnimation", GameObject.Find("ShockedtButton"));
        }
        else if (collisionObject.name == "BrainShock" && this.gameObject.name == "HeadShockColl")
        {
            // Mirrors the electric shock branch, but with HeadShockedtButton, a placement 120
            // above the zone, and HeadShockAnimation at the end.
            GameObject.Find("HeadShockedtButton").tag = "NotMove";
            Destroy(collisionObject.GetComponent<BoxCollider2D>());
            collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition + new Vector3(0, 120);
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).animation.Play("ElectricShocked");
            if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 5)
            {
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(6).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(53, 70);
            }
            else if (StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6)
            {
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(35, 70);
            }
            if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 5)
            {
                soundEffects.audioClipSound(7, 0);
            }
            else if (StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6)
            {
                soundEffects.audioClipSound(6, 0);
            }
            if (PlayerPrefs.GetInt("InnerDiseaseCheck") == 1)
            {
                GameObject.Find("HandHint").GetComponent<Image>().enabled = false;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-150, -250);
                GameObject.Find("HandHint").GetComponent<TweenPosition>().to = GameObject.Find("ThroatColl").transform.localPosition;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;
            }
            else if (PlayerPrefs.GetInt("InnerDiseaseCheck") == 0 || PlayerPrefs.GetInt("InnerDiseaseCheck") == 2)
            {
                GameObject.Find("HandHint").GetComponent<Image>().enabled = false;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-150, -250);
                GameObject.Find("HandHint").GetComponent<TweenPosition>().to = GameObject.Find("LungsAndStomachColl").transform.localPosition;
                GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;
            }
            StartCoroutine("HeadShockAnimation", GameObject.Find("HeadShockedtButton"));
        }
        else if (collisionObject.name == "ThroatTool" && this.gameObject.name == "ThroatColl")
        {
            // The throat step runs once because the tool's collider is destroyed. The tool is
            // placed 140 right of and 175 below the zone.
            Destroy(collisionObject.GetComponent<BoxCollider2D>());
            GameObject.Find("ThroatButton").tag = "NotMove";
            collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition + new Vector3(140, -175);
            if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 5)
            {
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(6).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(53, 70);
            }
            else if (StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6)
            {
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(35, 70);
            }
            // ThroatScreen is revealed in three steps: enable its image, activate its first child,
            // and play its tween forward.
            GameObject.Find("ThroatScreen").GetComponent<Image>().enabled = true;
            GameObject.Find("ThroatScreen").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("ThroatScreen").GetComponent<TweenPosition>().PlayForward();
            GameObject.Find("HandHint").GetComponent<Image>().enabled = false;
            GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
            // From here the throat, lungs and stomach steps all point the hand at SpoonColl,
            // starting from (-150, -400).
            GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-150, -400);
            GameObject.Find("HandHint").GetComponent<TweenPosition>().to = GameObject.Find("SpoonColl").transform.localPosition;
            GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;
        }
        else if (collisionObject.name == "LungsTool" && this.gameObject.name == "LungsAndStomachColl")
        {
            // LungsTool and StomachTool both react at LungsAndStomachColl. The tool's name alone
            // decides which screen opens.
            Destroy(collisionObject.GetComponent<BoxCollider2D>());
            GameObject.Find("LungsButton").tag = "NotMove";
            // Unlike the throat tool, which is repositioned, this tool's own image is hidden.
            collisionObject.GetComponent<Image>().enabled = false;
            // LungsScreen appears through the same three steps as ThroatScreen.
            GameObject.Find("LungsScreen").GetComponent<Image>().enabled = true;
            GameObject.Find("LungsScreen").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("LungsScreen").GetComponent<TweenPosition>().PlayForward();
            GameObject.Find("HandHint").GetComponent<Image>().enabled = false;
            GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
            GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-150, -400);
            GameObject.Find("HandHint").GetComponent<TweenPosition>().to = GameObject.Find("SpoonColl").transform.localPosition;
            GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;
        }
        else if (collisionObject.name == "StomachTool" && this.gameObject.name == "LungsAndStomachColl")
        {
            Destroy(collisionObject.GetComponent<BoxCollider2D>());
            GameObject.Find("StomachButton").tag = "NotMove";
            // The stomach tool is hidden the same way, and StomachScreen opens in its place.
            collisionObject.GetComponent<Image>().enabled = false;
            GameObject.Find("StomachScreen").GetComponent<Image>().enabled = true;
            GameObject.Find("StomachScreen").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("StomachScreen").GetComponent<TweenPosition>().PlayForward();
            GameObject.Find("HandHint").GetComponent<Image>().enabled = false;
            GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
            GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector3(-150, -400);
            GameObject.Find("HandHint").GetComponent<TweenPosition>().to = GameObject.Find("SpoonColl").transform.localPosition;
            GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;
        }
        else if (collisionObject.name == "trayKnife" && this.gameObject.name == "cut")
        {
            // The knife on its spot is held there, so dragging it down cuts.
            collisionObject.gameObject.tag = "NotMove";
            // knifeBool is set true, and nothing in this handler clears it, so the flag stays
            // raised after the knife leaves the spot.
            StaticVariables.knifeBool = true;
        }
        else if (collisionObject.name == "dropper" && this.gameObject.name == "dropperColl")
        {
            // The dropper on its spot is held there, shown, and lets a tap drop.
            GameObject.Find("dropperTray").tag = "NotMove";
            // The tag goes on dropperTray rather than on the entering dropper. As far as this
            // handler is concerned, dropperCollide stays true.
            StaticVariables.dropperCollide = true;
        }
        else if (collisionObject.name == "Spoon" && this.gameObject.name == "SpoonColl")
        {
            // The spoon step destroys the hand pointer outright. Every branch above that retargets
            // HandHint must therefore run before this one.
            Destroy(collisionObject.GetComponent<BoxCollider2D>());
            GameObject.Find("SyrupButton").tag = "NotMove";
            // Enabling the TweenScale on the spoon's first child starts its scale animation.
            collisionObject.transform.GetChild(0).GetComponent<TweenScale>().enabled = true;
            GameObject.Find("HandHint").GetComponent<Image>().enabled = false;
            GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
            // Destroy removes HandHint at the end of the frame; the two lines above still act on
            // it during this call.
            Destroy(GameObject.Find("HandHint"));
            // Unlocks one more character when the played character is at or beyond the unlocked
            // count and the count is below 7. Example: with UnlockCharacters at 3, character 3
            // raises it to 4, character 2 leaves it at 3, and at 7 it never rises. A missing key
            // reads as 0, so the first finish sets it to 1.
            if (StaticVariables.CharacterSelect >= PlayerPrefs.GetInt("UnlockCharacters") && PlayerPrefs.GetInt("UnlockCharacters") < 7)
            {
                PlayerPrefs.SetInt("UnlockCharacters", PlayerPrefs.GetInt("UnlockCharacters") + 1);
                // Logs the new count read back from PlayerPrefs. PlayerPrefs writes to disk on
                // PlayerPrefs.Save or a normal application quit.
                print("Prefs " + PlayerPrefs.GetInt("UnlockCharacters"));
            }
            // The spoon lands 92 right of the zone, and its vertical offset depends on the
            // character: 30 for characters 1, 4 and 5, 40 for 2 and 6, and 20 for 3.
            if (StaticVariables.CharacterSelect == 1)
            {
                collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition + new Vector3(92, 30);
            }
            else if (StaticVariables.CharacterSelect == 2)
            {
                collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition + new Vector3(92, 40);
            }
            else if (StaticVariables.CharacterSelect == 3)
            {
                collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition + new Vector3(92, 20);
            }
            else if (StaticVariables.CharacterSelect == 4)
            {
                collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition + new Vector3(92, 30);
            }
            else if (StaticVariables.CharacterSelect == 5)
            {
                collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition + new Vector3(92, 30);
            }
            else if (StaticVariables.CharacterSelect == 6)
            {
                collisionObject.GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition + new Vector3(92, 40);
            }
            // Clip 9 plays, and SpoonAnimationComplete starts by name with the spoon.
            soundEffects.audioClipSound(9, 0);
            StartCoroutine("SpoonAnimationComplete", collisionObject.gameObject);
            // The face gets the same weight-70 blend shape as the shock and throat steps, with the
            // same per-character child and index.
            if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 5)
            {
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(6).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(53, 70);
            }
            else if (StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6)
            {
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(35, 70);
            }
        }
    }
}
