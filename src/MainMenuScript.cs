/*
 * Drives the main menu scene. On start it reads the Music preference to play or pause the
 * BackgroundMusic object, begins polling Chartboost for an interstitial, and starts two looping
 * animations. The title letters loop through SurgeryAnimation and DestroyTween, which add and then
 * strip a TweenScale on each letter before scheduling the next round, while the ambulance sprite
 * flips on a repeating timer. Button handlers play a click through the SoundEffectPlay found in
 * Start, so Start must run before any button is used. The results of the network callbacks
 * inherited from GSSNetworkHandlerDelegate are passed to MelrovikAds.
 */
using UnityEngine;
using System.Collections;
using ChartboostSDK;
using System.Collections.Generic;
using SelteMex;

public class MainMenuScript : SelteMex.GSSNetworkHandlerDelegate
{

	public GameObject character;
	/// <summary>
	/// Found by name in Start; every button handler below uses it, so it is null until Start has
	/// run.
	/// </summary>
	SoundEffectPlay soundEffects;
	
	// Use this for initialization
	void Awake()
	{
		
	}
	void Start()
	{
		initializeSDK();
		soundEffects = GameObject.Find("SoundEffects").GetComponent<SoundEffectPlay>();

		
		// Ad polling starts before the animations; see callChartAds for when it stops.
		callAds();
		
		// The first letter wave begins after one second; every later wave is scheduled by
		// DestroyTween.
		Invoke("SurgeryAnimation", 1);
		// Every 0.8 s a new coroutine swaps the ambulance sprite at 0.3 s and 0.6 s, so the two
		// frames alternate for as long as the menu is open.
		InvokeRepeating("AmubulanceAnimation", 1, 0.8f);
		// PlayerPrefs.GetInt returns 0 for an unset key, so music plays on first launch; any
		// stored value other than 0 or 1 leaves the music as it is.
		if (PlayerPrefs.GetInt("Music") == 0)
		{
			GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Play();
		}else if (PlayerPrefs.GetInt("Music") == 1)
		{
			GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Pause();
		}
	}
	
	/// <summary>
	/// Each letter scales from 0.8 to 1 over 0.3 s, with delays 0, 0.3, 0.6 up to 1.8 s, so the
	/// letters pop in one after another; Y ends at 2.1 s and its finished callback closes the wave.
	/// </summary>
	public void SurgeryAnimation()
	{
		GameObject.Find("S").AddComponent<TweenScale>();
		GameObject.Find("S").GetComponent<TweenScale>().from = new Vector2(0.8f, 0.8f);
		GameObject.Find("S").GetComponent<TweenScale>().to = new Vector2(1, 1);
		GameObject.Find("S").GetComponent<TweenScale>().duration = 0.3f;
		GameObject.Find("S").GetComponent<TweenScale>().enabled = true;
		
		GameObject.Find("U").AddComponent<TweenScale>();
		GameObject.Find("U").GetComponent<TweenScale>().from = new Vector2(0.8f, 0.8f);
		GameObject.Find("U").GetComponent<TweenScale>().to = new Vector2(1, 1);
		GameObject.Find("U").GetComponent<TweenScale>().delay = 0.3f;
		GameObject.Find("U").GetComponent<TweenScale>().duration = 0.3f;
		GameObject.Find("U").GetComponent<TweenScale>().enabled = true;
		
		GameObject.Find("R1").AddComponent<TweenScale>();
		GameObject.Find("R1").GetComponent<TweenScale>().from = new Vector2(0.8f, 0.8f);
		GameObject.Find("R1").GetComponent<TweenScale>().to = new Vector2(1, 1);
		GameObject.Find("R1").GetComponent<TweenScale>().delay = 0.6f;
		GameObject.Find("R1").GetComponent<TweenScale>().duration = 0.3f;
		GameObject.Find("R1").GetComponent<TweenScale>().enabled = true;
		
		GameObject.Find("G").AddComponent<TweenScale>();
		GameObject.Find("G").GetComponent<TweenScale>().from = new Vector2(0.8f, 0.8f);
		GameObject.Find("G").GetComponent<TweenScale>().to = new Vector2(1, 1);
		GameObject.Find("G").GetComponent<TweenScale>().delay = 0.9f;
		GameObject.Find("G").GetComponent<TweenScale>().duration = 0.3f;
		GameObject.Find("G").GetComponent<TweenScale>().enabled = true;
		
		GameObject.Find("E").AddComponent<TweenScale>();
		GameObject.Find("E").GetComponent<TweenScale>().from = new Vector2(0.8f, 0.8f);
		GameObject.Find("E").GetComponent<TweenScale>().to = new Vector2(1, 1);
		GameObject.Find("E").GetComponent<TweenScale>().delay = 1.2f;
		GameObject.Find("E").GetComponent<TweenScale>().duration = 0.3f;
		GameObject.Find("E").GetComponent<TweenScale>().enabled = true;
		
		GameObject.Find("R2").AddComponent<TweenScale>();
		GameObject.Find("R2").GetComponent<TweenScale>().from = new Vector2(0.8f, 0.8f);
		GameObject.Find("R2").GetComponent<TweenScale>().to = new Vector2(1, 1);
		GameObject.Find("R2").GetComponent<TweenScale>().delay = 1.5f;
		GameObject.Find("R2").GetComponent<TweenScale>().duration = 0.3f;
		GameObject.Find("R2").GetComponent<TweenScale>().enabled = true;
		
		GameObject.Find("Y").AddComponent<TweenScale>();
		GameObject.Find("Y").GetComponent<TweenScale>().from = new Vector2(0.8f, 0.8f);
		GameObject.Find("Y").GetComponent<TweenScale>().to = new Vector2(1, 1);
		GameObject.Find("Y").GetComponent<TweenScale>().delay = 1.8f;
		GameObject.Find("Y").GetComponent<TweenScale>().duration = 0.3f;
		GameObject.Find("Y").GetComponent<TweenScale>().enabled = true;
		// Only Y, the last letter to finish, carries the callback, so DestroyTween runs once per
		// wave after all letters are done.
		GameObject.Find("Y").GetComponent<TweenScale>().AddOnFinished(DestroyTween);
		
	}
	
	/// <summary>
	/// The tweens must be removed because the next wave adds new ones, and GetComponent would
	/// otherwise return the old, finished component. With the 1 s wait, one cycle takes about 3.1
	/// s: 2.1 s of letters plus the pause.
	/// </summary>
	private void DestroyTween()
	{
		Destroy(GameObject.Find("S").GetComponent<TweenScale>());
		Destroy(GameObject.Find("U").GetComponent<TweenScale>());
		Destroy(GameObject.Find("R1").GetComponent<TweenScale>());
		Destroy(GameObject.Find("G").GetComponent<TweenScale>());
		Destroy(GameObject.Find("E").GetComponent<TweenScale>());
		Destroy(GameObject.Find("R2").GetComponent<TweenScale>());
		Destroy(GameObject.Find("Y").GetComponent<TweenScale>());
		Invoke("SurgeryAnimation", 1);
	}
	void AmubulanceAnimation()
	{
		StartCoroutine("AmubulanceAnimationStart");
	}
	/// <summary>
	/// Frame 1 is set at 0.3 s and frame 2 at 0.6 s; with the 0.8 s repeat, frame 2 stays visible
	/// for about 0.5 s until the next cycle sets frame 1 at 1.1 s.
	/// </summary>
	IEnumerator AmubulanceAnimationStart()
	{
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("Ambulance").GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("1- Main Screen/ambulance_1");
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("Ambulance").GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("1- Main Screen/ambulance_2");
		
	}
	/// <summary>
	/// Replaces the motion tween on AmbulanceObj with a small ping-pong bob of the Ambulance image,
	/// from 0 to 10 units up every 0.3 s, which keeps playing until it is removed.
	/// </summary>
	public void destroyAmbullanceTween()
	{
		Destroy(GameObject.Find("AmbulanceObj").GetComponent<TweenPosition>());
		GameObject.Find("Ambulance").AddComponent<TweenPosition>();
		GameObject.Find("Ambulance").GetComponent<TweenPosition>().from = new Vector2(0, 0);
		GameObject.Find("Ambulance").GetComponent<TweenPosition>().to = new Vector2(0, 10);
		GameObject.Find("Ambulance").GetComponent<TweenPosition>().duration = 0.3f;
		GameObject.Find("Ambulance").GetComponent<TweenPosition>().style = UITweener.Style.PingPong;
		GameObject.Find("Ambulance").GetComponent<TweenPosition>().enabled = true;
	}
	
	
	public void eyeCloseAnimation1()
	{
		StartCoroutine("EyesAnim1");
	}
	public void eyeCloseAnimation2()
	{
		StartCoroutine("EyesAnim2");
	}
	
	/// <summary>
	/// After a 0.5 s wait, the closed-eye image is shown for 0.3 s, giving one blink per call;
	/// EyesAnim2 does the same for eyesClose2.
	/// </summary>
	IEnumerator EyesAnim1()
	{
		
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("eyesClose1").GetComponent<UnityEngine.UI.Image>().enabled = true;
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("eyesClose1").GetComponent<UnityEngine.UI.Image>().enabled = false;
		
	}
	IEnumerator EyesAnim2()
	{
		
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("eyesClose2").GetComponent<UnityEngine.UI.Image>().enabled = true;
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("eyesClose2").GetComponent<UnityEngine.UI.Image>().enabled = false;
		
	}
	public void PrivacyClicked()
	{
		Application.OpenURL("http://games.example/privacy.html");
	}
	// Update is called once per frame
	void Update()
	{
		
	}
	public void DestoryTween(GameObject GameObj)
	{
		Destroy(GameObj.GetComponent<TweenPosition>());
	}
	
	public void LoadLevelSelection()
	{
		soundEffects.audioClipSound(0, 0);
		Application.LoadLevel("SelectionScene");
	}
	public void MoreApps()
	{
		soundEffects.audioClipSound(0, 0);
		Application.OpenURL(AdNetworkID_Android.MORE_APPS_URL);
	}
	public void RateApp()
	{
		soundEffects.audioClipSound(0, 0);
		Application.OpenURL(AdNetworkID_Android.RateApp_URL);
	}
	
	/// <summary>
	/// Both outcomes initialize MelrovikAds; on failure it receives null instead of the response
	/// data.
	/// </summary>
	public override void NetworkCallFailure(string errorMsg)
	{
		MelrovikAds.init(null);
	}
	
	public override void NetworkCallSuccess(string data)
	{
		MelrovikAds.init(data);
	}
	
	private void OnApplicationQuit()
	{

		// Only the Android and iOS players notify MelrovikAds on quit; editor and desktop runs
		// skip it.
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			MelrovikAds.onApplicationQuit();
		}

	}
	
	private void onApplicationPause(bool isPaused)
	{

	}
	
	private void onApplicationResume(bool isPaused)
	{

	}

	void initializeSDK()
	{
		if (!MelrovikAds.melrovikAdsSdk_initialized)
		{

		}
	}
	void callAds()
	{
		// The first try comes at 0.1 s, then one try every second.
		InvokeRepeating("callChartAds", 0.1f, 1);
	}
	
	void callChartAds()
	{
		// When an ad is ready it is shown and the polling is cancelled, so this menu shows at most
		// one interstitial. Otherwise a cache request is made and the next tick checks again.
		if (Chartboost.hasInterstitial(CBLocation.Default)) {
			Chartboost.showInterstitial(CBLocation.Default);
			print("Chart");
			CancelInvoke("callChartAds");	
		} else {
			Chartboost.cacheInterstitial(CBLocation.Default);
		}
		
	}
}
