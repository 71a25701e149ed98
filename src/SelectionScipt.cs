/*
 * Runs the character selection scene. Start applies the stored Music setting to the background
 * music and the sound button icon, hides a lock icon for each unlocked character, begins two
 * endless cloud loops, and preloads an AdMob interstitial. The settings button slides the Home and
 * Sound buttons in or out and stays disabled until that tween chain finishes. Picking an unlocked
 * character stores it in StaticVariables.CharacterSelect and plays a highlight. One second later
 * the script tries to show the preloaded interstitial, falling back to AlternateAdCall, and then
 * loads GamePlay1. Preferences are kept in PlayerPrefs under Music, Sound and UnlockCharacters.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds;
using GoogleMobileAds.Api;


public class SelectionScipt : MonoBehaviour {
	/// <summary>
	/// EyesAnim reads this field to build the eyesClose object name. LoadLevel's parameter of the
	/// same name shadows it and never assigns it, so within this class it keeps its initial value
	/// of 1.
	/// </summary>
	int characterNo = 1;
	/// <summary>
	/// Because it is static, the ad is shared by all instances and kept across scene loads;
	/// RequestInterstitial must set it before ShowInterstitial reads it.
	/// </summary>
	private static InterstitialAd interstitial;
	SoundEffectPlay soundEffects;
	/// <summary>
	/// Both flags start false and are set by the first cloud pass, so each cloud's first pass takes
	/// the else branch and every later pass takes the if branch.
	/// </summary>
	bool CloudMove1;
	bool CloudMove2;
	/// <summary>
	/// True means the Home and Sound buttons are hidden, so the next click shows them.
	/// </summary>
	bool settingClick = true;
	
	// Use this for initialization
	void Start () {
		soundEffects = GameObject.Find ("SoundEffects").GetComponent<SoundEffectPlay> ();
		
		// Both clouds start after 1 s; from then on each one reschedules itself through its finish
		// callback.
		Invoke("TweenInstantiate",1);
		Invoke("TweenInstantiate2",1);
		if (PlayerPrefs.GetInt ("Music") == 0) {
			GameObject.Find ("BackgroundMusic").GetComponent<AudioSource> ().Play ();
			
			// The icon follows the music state: "sound_on" when the value is 0 and "sound_off"
			// when it is 1.
			GameObject.Find ("SoundButton").gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite>("UI/sound_on");
		} else if (PlayerPrefs.GetInt ("Music") == 1) {
			GameObject.Find ("BackgroundMusic").GetComponent<AudioSource> ().Pause ();
			GameObject.Find ("SoundButton").gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite>("UI/sound_off");
		}
		print("Unlock" + PlayerPrefs.GetInt("UnlockCharacters"));
		// Hides Lock1 through LockN, where N is UnlockCharacters; with 0 or a negative value no
		// lock is hidden. Each of those objects must exist, because Find returns null for a
		// missing name.
		if(PlayerPrefs.GetInt("UnlockCharacters") > 0)
		{
			for(int count = 1; count <= PlayerPrefs.GetInt("UnlockCharacters"); count++)
			{
				GameObject.Find("Lock" + count).GetComponent<UnityEngine.UI.Image>().enabled = false;
			}
		}
		
		// The ad is requested now so it has time to load before a character is picked.
		RequestInterstitial();
	}
	
	/// <summary>
	/// On the first call, Cloud crosses from x -600 to 600 at y 310 in 20 s; on every later call it
	/// crosses at y -200 in 10 s. When the pass finishes, DestroyCloud repeats it 0.5 s later.
	/// </summary>
	void TweenInstantiate()
	{
		if(CloudMove1 == true)
		{
			GameObject.Find("Cloud").AddComponent<TweenPosition>();
			GameObject.Find("Cloud").GetComponent<TweenPosition>().from = new Vector2(-600, -200);
			GameObject.Find("Cloud").GetComponent<TweenPosition>().to = new Vector2(600, -200);
			GameObject.Find("Cloud").GetComponent<TweenPosition>().duration = 10;
			GameObject.Find("Cloud").GetComponent<TweenPosition>().enabled = true;
			GameObject.Find("Cloud").GetComponent<TweenPosition>().AddOnFinished(DestroyCloud);
			CloudMove1 = true;
		}else{
			GameObject.Find("Cloud").AddComponent<TweenPosition>();
			GameObject.Find("Cloud").GetComponent<TweenPosition>().from = new Vector2(-600, 310);
			GameObject.Find("Cloud").GetComponent<TweenPosition>().to = new Vector2(600, 310);
			GameObject.Find("Cloud").GetComponent<TweenPosition>().duration = 20;
			GameObject.Find("Cloud").GetComponent<TweenPosition>().enabled = true;
			GameObject.Find("Cloud").GetComponent<TweenPosition>().AddOnFinished(DestroyCloud);
			CloudMove1 = true;
		}
	}
	
	/// <summary>
	/// The old tween must be removed before TweenInstantiate adds another one, because GetComponent
	/// would otherwise return the first.
	/// </summary>
	public void DestroyCloud()
	{
		Destroy(GameObject.Find("Cloud").GetComponent<TweenPosition>());
		Invoke("TweenInstantiate",0.5f);
	}
	
	/// <summary>
	/// Works like TweenInstantiate but moves from right to left: the first pass runs at y 36 over
	/// 13 s, later passes at y -300 over 7 s.
	/// </summary>
	void TweenInstantiate2()
	{
		if(CloudMove2 == true)
		{
			GameObject.Find("Cloud2").AddComponent<TweenPosition>();
			GameObject.Find("Cloud2").GetComponent<TweenPosition>().from = new Vector2(600, -300);
			GameObject.Find("Cloud2").GetComponent<TweenPosition>().to = new Vector2(-600, -300);
			GameObject.Find("Cloud2").GetComponent<TweenPosition>().duration = 7;
			GameObject.Find("Cloud2").GetComponent<TweenPosition>().enabled = true;
			GameObject.Find("Cloud2").GetComponent<TweenPosition>().AddOnFinished(DestroyCloud2);
			CloudMove2 = true;
		}else{
			GameObject.Find("Cloud2").AddComponent<TweenPosition>();
			GameObject.Find("Cloud2").GetComponent<TweenPosition>().from = new Vector2(600, 36);
			GameObject.Find("Cloud2").GetComponent<TweenPosition>().to = new Vector2(-600, 36);
			GameObject.Find("Cloud2").GetComponent<TweenPosition>().duration = 13;
			GameObject.Find("Cloud2").GetComponent<TweenPosition>().enabled = true;
			GameObject.Find("Cloud2").GetComponent<TweenPosition>().AddOnFinished(DestroyCloud2);
			CloudMove2 = true;
			
		}
	}
	
	public void DestroyCloud2()
	{
		Destroy(GameObject.Find("Cloud2").GetComponent<TweenPosition>());
		Invoke("TweenInstantiate2",0.5f);
	}
	
	
	public void eyeCloseAnimation()
	{
		StartCoroutine("EyesAnim");
	}
	/// <summary>
	/// After a 0.5 s wait, the closed-eye image is shown for 0.3 s, giving one blink per call.
	/// </summary>
	IEnumerator EyesAnim()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("eyesClose" + characterNo).GetComponent<UnityEngine.UI.Image>().enabled = true;
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("eyesClose" + characterNo).GetComponent<UnityEngine.UI.Image>().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Toggles the music. A value of 0 (also the default for an unset key) becomes 1, pauses the
	/// music and shows the off icon; any other value becomes 0, plays the music and shows the on
	/// icon. The icon is set on the image passed in, not on one found by name.
	/// </summary>
	public void musicButton(RectTransform image)
	{
		soundEffects.audioClipSound(0, 0);
		if (PlayerPrefs.GetInt ("Music") == 0) {
			GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Pause ();
			image.gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("UI/sound_off");
			PlayerPrefs.SetInt ("Music", 1);
			
		} else {
			GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Play ();
			image.gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("UI/sound_on");
			PlayerPrefs.SetInt ("Music", 0);
		}
	}
	
	/// <summary>
	/// The settings button stays disabled until settigAnimFinish runs, so repeated clicks cannot
	/// stack tweens on the same buttons.
	/// </summary>
	public void settingBtnClick()
	{
		soundEffects.audioClipSound(0, 0);
		GameObject.Find ("SettingButton").GetComponent<UnityEngine.UI.Button> ().interactable = false;
		if (settingClick)
		{
			settingClick = false;
			// Opening: Home drops from y 450 to 350 in 0.2 s. Sound drops to y 250 after a 0.4 s
			// delay and ends last, at 0.6 s, so it carries the finish callback.
			GameObject.Find("HomeButton").AddComponent<TweenPosition>();
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().from = new Vector2(300,450);
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().to = new Vector2(300,350);
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().duration = 0.2f;
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().enabled = true;
			GameObject.Find("SoundButton").AddComponent<TweenPosition>();
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().from = new Vector2(300,450);
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().to = new Vector2(300,250);
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().duration = 0.2f;
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().delay = 0.4f;
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().enabled = true;
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().AddOnFinished(settigAnimFinish);
		}else{
			settingClick = true;
			// Closing: Sound rises first and ends at 0.4 s. Home rises after a 0.4 s delay and
			// ends last, at 0.6 s, so here Home carries the callback.
			GameObject.Find("HomeButton").AddComponent<TweenPosition>();
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().from = new Vector2(300,350);
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().to = new Vector2(300,450);
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().AddOnFinished(settigAnimFinish);
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().duration = 0.2f;
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().delay = 0.4f;
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().enabled = true;
			GameObject.Find("SoundButton").AddComponent<TweenPosition>();
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().from = new Vector2(300,250);
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().to = new Vector2(300,450);
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().duration = 0.2f;
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().delay = 0.2f;
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().enabled = true;
		}
	}
	/// <summary>
	/// Both tweens are removed so the next click can add fresh ones starting from its own
	/// positions.
	/// </summary>
	public void settigAnimFinish()
	{
		GameObject.Find ("SettingButton").GetComponent<UnityEngine.UI.Button> ().interactable = true;
		Destroy(GameObject.Find("HomeButton").GetComponent<TweenPosition>());
		Destroy(GameObject.Find("SoundButton").GetComponent<TweenPosition>());
	}
	
	/// <summary>
	/// Switches the Sound preference from 0 to 1; any other value is reset to 0.
	/// </summary>
	public void SoundButton()
	{
		soundEffects.audioClipSound(0, 0);
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			PlayerPrefs.SetInt ("Sound", 1);
			
		} else {
			PlayerPrefs.SetInt ("Sound", 0);
		}
	}
	
	/// <summary>
	/// These objects are found by name and destroyed before MainMenu is loaded.
	/// </summary>
	public void backButton()
	{
		soundEffects.audioClipSound(0, 0);
		Destroy (GameObject.Find ("AppTrackerAndroid"));
		Destroy (GameObject.Find ("Chartboost"));
		Destroy (GameObject.Find ("BackgroundMusic"));
		Application.LoadLevel("MainMenu");
	}
	
	/// <summary>
	/// A character is accepted when UnlockCharacters is at least characterNo - 1: with 0 only
	/// character 1 passes, and with 2 characters 1 to 3 pass. A locked pick still plays the click
	/// sound but does nothing else.
	/// </summary>
	public void LoadLevel(int characterNo)
	{
		soundEffects.audioClipSound(0, 0);
		if(PlayerPrefs.GetInt("UnlockCharacters") >= characterNo - 1)
		{
			StaticVariables.CharacterSelect = characterNo;
			if(characterNo == 1)
			{
				// The particle effect is placed 100 units above the chosen card. The card's
				// rotation tween is stopped and the card set upright before its position tween
				// plays forward. Numbers outside 1 to 6 skip every block, but the particle still
				// plays and the game still loads.
				GameObject.Find("particleBlink").GetComponent<RectTransform>().anchoredPosition = GameObject.Find("Level1").transform.localPosition + new Vector3(0,100,0);
				GameObject.Find("Level1").transform.localRotation = Quaternion.Euler(0,0,0);
				GameObject.Find("Level1").GetComponent<TweenRotation>().enabled = false;
				GameObject.Find("Level1").GetComponent<TweenPosition>().PlayForward();
			}else if(characterNo == 2)
			{
				GameObject.Find("particleBlink").GetComponent<RectTransform>().anchoredPosition = GameObject.Find("Level2").transform.localPosition + new Vector3(0,100,0);
				GameObject.Find("Level2").transform.localRotation = Quaternion.Euler(0,0,0);
				GameObject.Find("Level2").GetComponent<TweenRotation>().enabled = false;
				GameObject.Find("Level2").GetComponent<TweenPosition>().PlayForward();
			}
			if(characterNo == 3)
			{
				
				GameObject.Find("particleBlink").GetComponent<RectTransform>().anchoredPosition = GameObject.Find("Level3").transform.localPosition + new Vector3(0,100,0);
				GameObject.Find("Level3").transform.localRotation = Quaternion.Euler(0,0,0);
				GameObject.Find("Level3").GetComponent<TweenRotation>().enabled = false;
				GameObject.Find("Level3").GetComponent<TweenPosition>().PlayForward();
			}
			if(characterNo == 4)
			{
				
				GameObject.Find("particleBlink").GetComponent<RectTransform>().anchoredPosition = GameObject.Find("Level4").transform.localPosition + new Vector3(0,100,0);
				GameObject.Find("Level4").transform.localRotation = Quaternion.Euler(0,0,0);
				GameObject.Find("Level4").GetComponent<TweenRotation>().enabled = false;
				GameObject.Find("Level4").GetComponent<TweenPosition>().PlayForward();
			}
			if(characterNo == 5)
			{
				
				GameObject.Find("particleBlink").GetComponent<RectTransform>().anchoredPosition = GameObject.Find("Level5").transform.localPosition + new Vector3(0,100,0);
				GameObject.Find("Level5").transform.localRotation = Quaternion.Euler(0,0,0);
				GameObject.Find("Level5").GetComponent<TweenRotation>().enabled = false;
				GameObject.Find("Level5").GetComponent<TweenPosition>().PlayForward();
			}
			if(characterNo == 6)
			{
				
				GameObject.Find("particleBlink").GetComponent<RectTransform>().anchoredPosition = GameObject.Find("Level6").transform.localPosition + new Vector3(0,100,0);
				GameObject.Find("Level6").transform.localRotation = Quaternion.Euler(0,0,0);
				GameObject.Find("Level6").GetComponent<TweenRotation>().enabled = false;
				GameObject.Find("Level6").GetComponent<TweenPosition>().PlayForward();
			}
			
			GameObject.Find("particleBlink").GetComponent<ParticleSystem>().Play();
			// The 1 s delay leaves time for the highlight to play before the scene changes.
			Invoke("LoadGamePlay",1);
		}
	}
	
	void LoadGamePlay()
	{
		ShowInterstitial ();
		Application.LoadLevel("GamePlay1");
	}
	
	/// <summary>
	/// Replaces the static interstitial with a new one and starts loading it with a plain request
	/// that has no extra options.
	/// </summary>
	public void RequestInterstitial()
	{
		print("ReqAdmob");
		string adUnitId = "ca-app-pub-0000000000000000/0000000000";		
		interstitial = new InterstitialAd (adUnitId);
		
		AdRequest request = new AdRequest.Builder().Build();
		
		interstitial.LoadAd (request);
	}
	public void ShowInterstitial()
	{
		// If the ad has finished loading, it is shown and a new one is requested for next time;
		// otherwise the alternate network is asked for an interstitial.
		if (interstitial.IsLoaded()) {
			print("player123");
			interstitial.Show ();
			RequestInterstitial();
		} else {
			print("player");
			AlternateAdCall.CallInterstitialAd("AdFail");
		}
	}
}
