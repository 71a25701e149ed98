/*
 * Drives the timed visual feedback for the shock, throat-bug and spoon steps of the
 * collisionDetect component. Two repeat methods flip a UI sprite on each call, using the bool
 * fields ElectricShockAnim1 and HeadShockAnim1 to remember which frame is showing.
 * HeadShockAnimation schedules one of them with InvokeRepeating and cancels it later. Coroutines
 * chain steps with WaitForSeconds, looking up scene objects by name, adding and configuring
 * TweenPosition or TweenScale, switching images and setting blend shapes on the selected
 * character's mesh. The choices they make depend on StaticVariables.CharacterSelect and the
 * PlayerPrefs keys InnerDiseaseCheck and HeartBeatCheck.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public partial class collisionDetect : MonoBehaviour 
{
	/// <summary>
	/// Alternates the ElectricShock image between two sprites, so repeated calls at a fixed rate
	/// produce a two-frame flicker; the flag flips on every call, so an even number of calls leaves
	/// the first sprite showing.
	/// </summary>
	void ElectricShockAnimRepeat() {
		if(ElectricShockAnim1 == false) {
			GameObject.Find("ElectricShock").GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/shocked");
			ElectricShockAnim1 = true;
		} else {
			GameObject.Find("ElectricShock").GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/shocked-1");
			ElectricShockAnim1 = false;
		}
	}
	
	/// <summary>
	/// Plays the brain-shock flicker for three seconds, slides the BrainShock image away, then
	/// marks the head-shock step as done.
	/// </summary>
	IEnumerator HeadShockAnimation(GameObject gobject) {
		yield return new WaitForSeconds(0);
		// With a 0.5 s delay and a 0.1 s repeat, HeadShockAnimRepeat runs from about 0.5 s to 3 s
		// after this point, roughly 25 sprite swaps, until the CancelInvoke below stops it.
		InvokeRepeating("HeadShockAnimRepeat", 0.5f, 0.1f);//call anim
    	
    	yield return new WaitForSeconds(3);
    	CancelInvoke("HeadShockAnimRepeat");
    	// GetComponent returns the first TweenPosition on the object, so the settings below reach
    	// this new tween only if BrainShock had none before.
    	GameObject.Find("BrainShock").gameObject.AddComponent<TweenPosition>();
    	GameObject.Find("BrainShock").GetComponent<TweenPosition>().from = GameObject.Find("BrainShock").transform.localPosition;
    	GameObject.Find("BrainShock").GetComponent<TweenPosition>().to = new Vector2(-200, -40);
    	GameObject.Find("BrainShock").GetComponent<TweenPosition>().duration = 0.3f;
    	GameObject.Find("BrainShock").GetComponent<TweenPosition>().enabled = true;
    	// The wait matches the 0.3 s tween, so the following steps run once the slide has
    	// finished, about 3.3 s after the coroutine started.
    	yield return new WaitForSeconds(0.3f);
    	// The character object is found by concatenated name, for example CharacterSelect 3 gives
    	// "Character3", and its first child holds the legacy Animation component.
    	GameObject.Find("Character" +StaticVariables.CharacterSelect).transform.GetChild(0).animation.Play("NormalAnim");
    	GameObject.Find("BrainShock").GetComponent<Image>().enabled = false;
    	GameObject.Find("EmptyBtn").GetComponent<Image>().enabled = false;
    	GameObject.Find("star10b").GetComponent<Image>().enabled = true;
    	GameObject.Find("star10b").GetComponent<TweenScale>().enabled = true;
    	// Swaps the head-shock button to its second sprite and gives it a 0.73 to 0.93 scale pop,
    	// which ButtonTweenDestroy removes once it has played.
    	GameObject.Find("HeadShockedtButton").GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/schoked_2_button");
    	GameObject.Find("HeadShockedtButton").gameObject.AddComponent<TweenScale>();
    	GameObject.Find("HeadShockedtButton").GetComponent<TweenScale>().from = new Vector2(0.73f,0.73f); 
    	GameObject.Find("HeadShockedtButton").GetComponent<TweenScale>().to = new Vector2(0.93f,0.93f); 
		GameObject.Find("HeadShockedtButton").GetComponent<TweenScale>().duration = 0.3f; 
		GameObject.Find("HeadShockedtButton").GetComponent<TweenScale>().enabled = true; 
		StartCoroutine("ButtonTweenDestroy", GameObject.Find("HeadShockedtButton"));
		GameObject.Find("HandHint").GetComponent<Image>().enabled = true;
				
		//dis inner diseases
		if(PlayerPrefs.GetInt("InnerDiseaseCheck") == 1)	{			
			// Setting the tag to Untagged stops code that matches this button by its previous tag
			// from treating it that way.
			GameObject.Find("ThroatButton").tag = "Untagged";
		} else if(PlayerPrefs.GetInt("InnerDiseaseCheck") == 2) {			
			GameObject.Find("LungsButton").tag = "Untagged";
		} else if(PlayerPrefs.GetInt("InnerDiseaseCheck") == 0) {			
			GameObject.Find("StomachButton").tag = "Untagged";
		}
		
		// Characters 1 and 5 keep their face mesh at child 6 of the model, while 2, 3, 4 and 6
		// keep it at child 0, and the blend-shape indices differ for each group; any other
		// CharacterSelect value leaves the mesh untouched.
		if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 5) {
			GameObject.Find("Character" +StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(6).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(53,0);
		} else if (StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6) {
			GameObject.Find("Character" +StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(35,0);
		}
		GameObject.Find("HandHint").GetComponent<Image>().enabled = true;
		if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 5) {
			GameObject.Find("Character" +StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(6).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(50,0);
		} else if (StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6) {
			// Resets this set of blend shapes to weight 0 for characters 2, 3, 4 and 6, while
			// characters 1 and 5 only have shape 50 reset above.
			GameObject.Find("Character" +StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6,0);
			GameObject.Find("Character" +StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7,0);
			GameObject.Find("Character" +StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(8,0);
			GameObject.Find("Character" +StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(9,0);
			GameObject.Find("Character" +StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(12,0);
			GameObject.Find("Character" +StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(13,0);
			GameObject.Find("Character" +StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(14,0);
			GameObject.Find("Character" +StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(15,0);
		}
    }
    
	/// <summary>
	/// Same two-frame toggle as ElectricShockAnimRepeat, applied to the BrainShock image using its
	/// own HeadShockAnim1 flag.
	/// </summary>
	void HeadShockAnimRepeat() {
		if(HeadShockAnim1 == false) {
			GameObject.Find("BrainShock").GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/brain_head");
			HeadShockAnim1 = true;
		} else {
			GameObject.Find("BrainShock").GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/brain_head_2");
			HeadShockAnim1 = false;
		}
	}
	
	/// <summary>
	/// Starting the coroutine by its string name lets StopBugAnim stop it with
	/// StopCoroutine("BugAnimStart"), which only stops coroutines that were started by name.
	/// </summary>
	void BugAnim() {
		StartCoroutine("BugAnimStart");
	}
	
	/// <summary>
	/// Steps all three throat bugs through three sprite frames at 0.2 s intervals; bug1 and bug3
	/// share one sprite series and bug2 uses another, and the last frame stays in place when the
	/// coroutine ends.
	/// </summary>
	IEnumerator BugAnimStart() {		
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("bug1").GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/throat-bug-1-1");
		GameObject.Find("bug2").GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/throat-bug-2-1");
		GameObject.Find("bug3").GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/throat-bug-1-1");
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("bug1").GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/throat-bug-1-2");
		GameObject.Find("bug2").GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/throat-bug-2-2");
		GameObject.Find("bug3").GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/throat-bug-1-2");
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("bug1").GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/throat-bug-1-3");
		GameObject.Find("bug2").GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/throat-bug-2-3");
		GameObject.Find("bug3").GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/throat-bug-1-3");
	}
    
    /// <summary>
    /// Cancels any pending Invoke of BugAnim and stops a running BugAnimStart; the bug sprites keep
    /// whichever frame they had reached.
    /// </summary>
    public void StopBugAnim() {
    	print ("Cancel Anim");
    	CancelInvoke("BugAnim");
    	StopCoroutine("BugAnimStart");
    }
    
    /// <summary>
    /// Completes the spoon step by returning the spoon, retracting the tool buttons, rewarding the
    /// player, hiding the toolkit and finally showing the congratulation popup and an ad.
    /// </summary>
    IEnumerator SpoonAnimationComplete(GameObject gobject) {
    	yield return new WaitForSeconds(2);
    	// The spoon slides from wherever it is now to (-145, -335) in 0.3 s, and the following 0.3
    	// s wait lets that slide finish.
    	GameObject.Find("Spoon").gameObject.AddComponent<TweenPosition>();
    	GameObject.Find("Spoon").GetComponent<TweenPosition>().from = GameObject.Find("Spoon").transform.localPosition;
    	GameObject.Find("Spoon").GetComponent<TweenPosition>().to = new Vector2(-145,-335);
    	GameObject.Find("Spoon").GetComponent<TweenPosition>().duration = 0.3f;
    	GameObject.Find("Spoon").GetComponent<TweenPosition>().enabled = true;
    	yield return new WaitForSeconds(0.3f);
    	// PlayReverse runs each button's existing TweenPosition backwards, moving the buttons back
    	// along their tween path.
    	GameObject.Find("XrayButton").GetComponent<TweenPosition>().PlayReverse();
    	GameObject.Find("BandageButton").GetComponent<TweenPosition>().PlayReverse();
    	// Only one pair of the vital-sign buttons is retracted: HeartBeatCheck equal to 1 picks
    	// heart beat and shock, any other value, including an unset key, picks blood pressure and
    	// head shock.
    	if(PlayerPrefs.GetInt("HeartBeatCheck") == 1)	{
    		GameObject.Find("HeartBeatButton").GetComponent<TweenPosition>().PlayReverse();
    		GameObject.Find("ShockedtButton").GetComponent<TweenPosition>().PlayReverse();
    	} else {
    		GameObject.Find("BpButton").GetComponent<TweenPosition>().PlayReverse();
    		GameObject.Find("HeadShockedtButton").GetComponent<TweenPosition>().PlayReverse();
    	}
    	
    	if(PlayerPrefs.GetInt("InnerDiseaseCheck") == 1)	{			
    		GameObject.Find("ThroatButton").GetComponent<TweenPosition>().PlayReverse();
    	} else if(PlayerPrefs.GetInt("InnerDiseaseCheck") == 2) {			
    		GameObject.Find("LungsButton").GetComponent<TweenPosition>().PlayReverse();
    	} else if(PlayerPrefs.GetInt("InnerDiseaseCheck") == 0) {			
    		GameObject.Find("StomachButton").GetComponent<TweenPosition>().PlayReverse();
    	}
    	GameObject.Find("SyrupButton").GetComponent<TweenPosition>().PlayReverse();
    	
    	// The gobject passed in is hidden here, so the caller must pass an object that has an
    	// Image.
    	gobject.GetComponent<Image>().enabled = false;
    	GameObject.Find("star12").GetComponent<Image>().enabled = true;
    	GameObject.Find("star12").GetComponent<TweenScale>().enabled = true;
    	GameObject.Find("SyrupButton").GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay1/button-syrup");
    	if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 5) {
	    	// For characters 1 and 5 a single shape goes to full weight 100, while characters 2,
	    	// 3, 4 and 6 get partial weights of 60 and 70 on four shapes of their face mesh.
	    	GameObject.Find("Character" +StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(6).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(51,100);
		} else if (StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6) {
    		
			GameObject.Find("Character" +StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(8,60f);
			GameObject.Find("Character" +StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(9,60f);
			GameObject.Find("Character" +StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(41,70f);
			GameObject.Find("Character" +StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(42,70f);
		}
        
        // Moves the star particle system to (35, 232) before playing it, so the burst appears at
        // that anchored spot.
        GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = new Vector2(35,232f);
		GameObject.Find("StarParticles").GetComponent<ParticleSystem>().Play();
		
		if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 5) {
			GameObject.Find("Character" +StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(6).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(53,0);
		} else if (StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6) {
			GameObject.Find("Character" +StaticVariables.CharacterSelect).transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(35,0);
		}
        // After three more seconds every tool button and its first child's icon are hidden by
        // disabling their Image components; the objects stay active, so GameObject.Find can still
        // locate them by name later.
        yield return new WaitForSeconds(3);
        // If any of these named objects is missing or inactive, GameObject.Find returns null, the
        // call throws, and the coroutine stops at that step, skipping the popup and ad below.
        GameObject.Find("OxygenButton").GetComponent<Image>().enabled = false;
		GameObject.Find("OxygenButton").transform.GetChild(0).GetComponent<Image>().enabled = false;
        GameObject.Find("TweezerButton").GetComponent<Image>().enabled = false;
		GameObject.Find("TweezerButton").transform.GetChild(0).GetComponent<Image>().enabled = false;
        GameObject.Find("CottonButton").GetComponent<Image>().enabled = false;
		GameObject.Find("CottonButton").transform.GetChild(0).GetComponent<Image>().enabled = false;
        GameObject.Find("SaniplastButton").GetComponent<Image>().enabled = false;
		GameObject.Find("SaniplastButton").transform.GetChild(0).GetComponent<Image>().enabled = false;
        GameObject.Find("SprayButton").GetComponent<Image>().enabled = false;
		GameObject.Find("SprayButton").transform.GetChild(0).GetComponent<Image>().enabled = false;
        GameObject.Find("InjectionButton").GetComponent<Image>().enabled = false;
		GameObject.Find("InjectionButton").transform.GetChild(0).GetComponent<Image>().enabled = false;
        GameObject.Find("XrayButton").GetComponent<Image>().enabled = false;
		GameObject.Find("XrayButton").transform.GetChild(0).GetComponent<Image>().enabled = false;
        GameObject.Find("BandageButton").GetComponent<Image>().enabled = false;
		GameObject.Find("BandageButton").transform.GetChild(0).GetComponent<Image>().enabled = false;
        GameObject.Find("HeartBeatButton").GetComponent<Image>().enabled = false;
		GameObject.Find("HeartBeatButton").transform.GetChild(0).GetComponent<Image>().enabled = false;
        GameObject.Find("BpButton").GetComponent<Image>().enabled = false;
		GameObject.Find("BpButton").transform.GetChild(0).GetComponent<Image>().enabled = false;
        GameObject.Find("ShockedtButton").GetComponent<Image>().enabled = false;
		GameObject.Find("ShockedtButton").transform.GetChild(0).GetComponent<Image>().enabled = false;
        GameObject.Find("HeadShockedtButton").GetComponent<Image>().enabled = false;
		GameObject.Find("HeadShockedtButton").transform.GetChild(0).GetComponent<Image>().enabled = false;
        GameObject.Find("ThroatButton").GetComponent<Image>().enabled = false;
		GameObject.Find("ThroatButton").transform.GetChild(0).GetComponent<Image>().enabled = false;
        GameObject.Find("LungsButton").GetComponent<Image>().enabled = false;
		GameObject.Find("LungsButton").transform.GetChild(0).GetComponent<Image>().enabled = false;
        GameObject.Find("StomachButton").GetComponent<Image>().enabled = false;
		GameObject.Find("StomachButton").transform.GetChild(0).GetComponent<Image>().enabled = false;
        GameObject.Find("SyrupButton").GetComponent<Image>().enabled = false;
		GameObject.Find("SyrupButton").transform.GetChild(0).GetComponent<Image>().enabled = false;
        GameObject.Find("ToolKit").GetComponent<Image>().enabled = false;
        yield return new WaitForSeconds(0.5f);
        // Activates the particlesEmit object half a second after the toolkit is hidden.
        particlesEmit.SetActive(true);
        yield return new WaitForSeconds(1f);
        // The popup appears one second after the particles, with its TweenScale switched to the
        // BounceIn curve.
        GameObject.Find("CongratulationPopup").GetComponent<Image>().enabled = true;
        GameObject.Find("CongratulationPopup").GetComponent<TweenScale>().enabled = true;
		GameObject.Find("CongratulationPopup").GetComponent<TweenScale>().method = UITweener.Method.BounceIn;
		yield return new WaitForSeconds(1.5f);
		// ShowAd is reached about 8.3 s after the coroutine starts: 2 + 0.3 + 3 + 0.5 + 1 + 1.5
		// seconds.
		ShowAd("");
    }
    
    /// <summary>
    /// Waits for the 0.3 s scale pop to finish, then removes that TweenScale, so a later
    /// AddComponent&lt;TweenScale&gt; on the same button is the only one that GetComponent can
    /// return.
    /// </summary>
    IEnumerator ButtonTweenDestroy(GameObject gobject) {
    	yield return new WaitForSeconds(0.3f);
    	Object.Destroy(gobject.GetComponent<TweenScale>());
    }
    
}
