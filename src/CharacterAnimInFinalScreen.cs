/*
 * Briefly shows an overlay image on the selected character from either of two arrays. Each public
 * method starts a coroutine that waits 0.5 seconds, enables the Image on the character's first
 * child, and then disables it 0.3 seconds later. StaticVariables.CharacterSelect is 1-based, so it
 * must lie between 1 and the length of the array being used.
 */
using UnityEngine;
using System.Collections;
public class CharacterAnimInFinalScreen : MonoBehaviour
{
    public GameObject[] Surgery1Character;
    public GameObject[] Surgery2Character;
    // Use this for initialization
    void Start()
    {
    }
    public void eyeCloseAnimation1()
    {
        // Started by name, so EyesAnim1 must keep that name, and the same holds for EyesAnim2.
        StartCoroutine("EyesAnim1");
    }
    public void eyeCloseAnimation2()
    {
        StartCoroutine("EyesAnim2");
    }

    IEnumerator EyesAnim1()
    {
        yield return new WaitForSeconds(0.5f);
        Surgery1Character[(StaticVariables.CharacterSelect - 1)].transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
        yield return new WaitForSeconds(0.3f);
        Surgery1Character[(StaticVariables.CharacterSelect - 1)].transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
    }
    IEnumerator EyesAnim2()
    {
        yield return new WaitForSeconds(0.5f);
        Surgery2Character[(StaticVariables.CharacterSelect - 1)].transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
        yield return new WaitForSeconds(0.3f);
        Surgery2Character[(StaticVariables.CharacterSelect - 1)].transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
    }
    // Update is called once per frame
    void Update()
    {

    }
}
