/*
 * Animates the character chosen by the 1-based StaticVariables.CharacterSelect during gameplay.
 * Start shows that character and, from one second on, blinks it every two seconds by setting
 * blend-shape weights on the matching SkinnedMeshRenderer. Two coroutines swap the character's UI
 * Image sprite through numbered frames loaded from Resources, forward for a smile and backward for
 * a sad face. All three arrays are indexed by CharacterSelect - 1.
 */
using UnityEngine;
using System.Collections;
public class CharacterAnimInGameplay : MonoBehaviour
{
    public GameObject[] character;
    /// <summary>
    /// Lines up with character, so entry i holds the renderer used for character i + 1.
    /// </summary>
    public GameObject[] SkinnedMeshRendererObject;
    /// <summary>
    /// Holds the blend-shape index set for each character. For characters 2, 3, 4 and 6, the index
    /// after it is set as well.
    /// </summary>
    public int[] BlenedShapeIndex;
    // Use this for initialization
    void Start()
    {
        character[StaticVariables.CharacterSelect - 1].SetActive(true);
        // Each blink ends 0.8 seconds after it starts, inside the 2-second period, so one blink
        // finishes before the next begins.
        InvokeRepeating("eyeCloseAnimation", 1f, 2f);
    }
    public void eyeCloseAnimation()
    {
        StartCoroutine("EyesAnim");
    }

    IEnumerator EyesAnim()
    {
        // Characters 1 and 5 set a single shape. For example, with BlenedShapeIndex[0] = 3, shape
        // 3 goes to 100 at 0.5 s and back to 0 at 0.8 s.
        if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 5)
        {
            yield return new WaitForSeconds(0.5f);
            SkinnedMeshRendererObject[StaticVariables.CharacterSelect - 1].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(BlenedShapeIndex[StaticVariables.CharacterSelect - 1], 100);
            yield return new WaitForSeconds(0.3f);
            SkinnedMeshRendererObject[StaticVariables.CharacterSelect - 1].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(BlenedShapeIndex[StaticVariables.CharacterSelect - 1], 0);
        }
        else if (StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6)
        {
            // These characters set two adjacent shapes together, the index and the index + 1. Any
            // other CharacterSelect value ends the coroutine without changing a weight.
            yield return new WaitForSeconds(0.5f);
            SkinnedMeshRendererObject[StaticVariables.CharacterSelect - 1].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(BlenedShapeIndex[StaticVariables.CharacterSelect - 1], 100);
            SkinnedMeshRendererObject[StaticVariables.CharacterSelect - 1].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(BlenedShapeIndex[StaticVariables.CharacterSelect - 1] + 1, 100);
            yield return new WaitForSeconds(0.3f);
            SkinnedMeshRendererObject[StaticVariables.CharacterSelect - 1].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(BlenedShapeIndex[StaticVariables.CharacterSelect - 1], 0);
            SkinnedMeshRendererObject[StaticVariables.CharacterSelect - 1].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(BlenedShapeIndex[StaticVariables.CharacterSelect - 1] + 1, 0);
        }

    }

    void BabySmileAnimStart()
    {
        // The character object itself is passed, so its own UI Image receives the frames.
        StartCoroutine("BabySmileAnimationRun", character[StaticVariables.CharacterSelect - 1]);
    }
    IEnumerator BabySmileAnimationRun(GameObject gobject)
    {
        // Frame 1 appears after 0.1 s and each later frame 0.1 s after the one before, so frame 7
        // is reached at 0.7 s and stays on screen.
        yield return new WaitForSeconds(0.1f);
        // Frames are looked up in the folder character_N, where N is CharacterSelect, with the
        // frame number as the file name.
        gobject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Xray Surgery Slicing/3- Gameplay_1/characters/character_" + StaticVariables.CharacterSelect + "/1");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Xray Surgery Slicing/3- Gameplay_1/characters/character_" + StaticVariables.CharacterSelect + "/2");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Xray Surgery Slicing/3- Gameplay_1/characters/character_" + StaticVariables.CharacterSelect + "/3");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Xray Surgery Slicing/3- Gameplay_1/characters/character_" + StaticVariables.CharacterSelect + "/4");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Xray Surgery Slicing/3- Gameplay_1/characters/character_" + StaticVariables.CharacterSelect + "/5");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Xray Surgery Slicing/3- Gameplay_1/characters/character_" + StaticVariables.CharacterSelect + "/6");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Xray Surgery Slicing/3- Gameplay_1/characters/character_" + StaticVariables.CharacterSelect + "/7");


    }

    void BabySadAnimStart()
    {
        // Started by name, so it must keep the name BabySadAnimationRun and take one argument.
        StartCoroutine("BabySadAnimationRun", character[StaticVariables.CharacterSelect - 1]);
    }
    IEnumerator BabySadAnimationRun(GameObject gobject)
    {
        // The smile's frames 7 down to 1, 0.1 seconds apart, so it takes 0.7 seconds and stays on
        // frame 1, the face before the smile.
        for (int frame = 7; frame >= 1; frame--)
        {
            yield return new WaitForSeconds(0.1f);
            // This builds the same path as the smile, so both animations need frames 1 to 7 in the
            // same folder.
            gobject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Xray Surgery Slicing/3- Gameplay_1/characters/character_" + StaticVariables.CharacterSelect + "/" + frame);
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}
