/*
 * Sets up the ads service when the object wakes, finds the shared sound player at start, shows an
 * ad on request or falls back to an alternate interstitial, and logs particle hits.
 */
using UnityEngine;

using UnityEngine.Advertisements;

public partial class collisionDetect : MonoBehaviour {
	private SoundEffectPlay soundEffects;
	public GameObject particlesEmit;
	private bool sthethAnim1 = false;
	private bool sthethAnim2 = false;
	private int BpValue = 0;
	private bool ElectricShockAnim1 = false;
	private bool HeadShockAnim1 = false;
	public collisionDetect(){}
	[SerializeField]
	private string gameID="YOUR_GAME_ID";
	
	// Use this for initialization
	void Start () {
		soundEffects = GameObject.Find("SoundEffects").GetComponent<SoundEffectPlay>();	
	}

	void Awake(){
		// Awake runs before Start, so ads initialize first; false turns off test mode.
		Advertisement.Initialize (gameID, false);
	}

	public void ShowAd(string zone = ""){
		if (Advertisement.IsReady()) {
				Advertisement.Show();
		}
		else {
			// When no ad is ready, the alternate call is made with "AdFail".
			AlternateAdCall.CallInterstitialAd("AdFail");
		}
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnParticleCollision (GameObject other){
// Logs the name of the object that a particle struck.
print ("Particle Hit to " + other.name);

	}
}
