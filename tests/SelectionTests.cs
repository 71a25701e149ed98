/*
 * Checks the patient-selection screen: lock icons set by the UnlockCharacters preference, cloud
 * tweens retimed as they loop, whether a patient click is accepted, the ad shown or asked for
 * before the treatment loads, and the settings drawer with its music, sound and home buttons.
 * Preferences written after the start-up wait and before Play is clicked decide which locks show.
 */
using UnityEngine;
using Xunit;

public class SelectionTests
{
	[Fact]
	public void SelectionOpensWithLocksCloudsAndAnInterstitialRequest()
	{
		Play play = new Play("wait 0.1");
		PlayerPrefs.SetInt("UnlockCharacters", 2);
		play.Run("click Play");
		Assert.False(Play.Shown("Lock1"));
		Assert.False(Play.Shown("Lock2"));
		// With 2 unlocked, patients 1 and 2 are open and only the third lock shows.
		Assert.True(Play.Shown("Lock3"));
		Assert.Equal("UI/sound_on", Play.Sprite("SoundButton"));
		Assert.True(Play.Get<AudioSource>("BackgroundMusic").isPlaying);
		Assert.Contains("ReqAdmob", play.Output);
		play.Run("wait 1");
		Assert.Equal(20f, Play.Get<TweenPosition>("Cloud").duration);
		Assert.Equal(13f, Play.Get<TweenPosition>("Cloud2").duration);
		// At 14.6 s Cloud2's 13 s run has ended and restarted as a 7 s run from y -300; at 21.6 s
		// Cloud's 20 s run has become 10 s.
		play.Run("wait 13.6");
		Assert.Equal(7f, Play.Get<TweenPosition>("Cloud2").duration);
		Assert.Equal(-300f, Play.Get<TweenPosition>("Cloud2").from.y);
		play.Run("wait 7");
		Assert.Equal(10f, Play.Get<TweenPosition>("Cloud").duration);
		play.NoErrors();
	}

	[Fact]
	public void PickingAPatientPlaysTheCardAndLoadsTheTreatmentAfterTheAd()
	{
		Play play = new Play("wait 0.1", "click Play", "click Level1");
		Assert.Equal(1, StaticVariables.CharacterSelect);
		// An accepted pick leaves the rotation tween off; a refused pick turns it on, as with
		// Level3 below.
		Assert.False(Play.Get<TweenRotation>("Level1").enabled);
		Assert.True(Play.Get<TweenPosition>("Level1").enabled);
		Assert.Equal(200f, Play.Obj("particleBlink").transform.localPosition.y);
		Assert.True(Play.Get<ParticleSystem>("particleBlink").isPlaying);
		Assert.Equal("buttonSound", Play.Clip("SoundEffects"));
		play.Run("wait 1");
		Assert.Contains("[ad] AdMob interstitial shown", play.Output);
		Assert.NotNull(GameObject.Find("OxygenButton"));
		play.NoErrors();
	}

	[Fact]
	public void OnlyAPatientAtMostOnePastTheUnlockCountIsTaken()
	{
		Play play = new Play("wait 0.1");
		PlayerPrefs.SetInt("UnlockCharacters", 1);
		// Level3 is two past the unlock count of 1, so it is refused: CharacterSelect keeps its
		// default 1 and selection stays loaded after 1.5 s.
		play.Run("click Play", "click Level3", "wait 1.5");
		Assert.Equal(1, StaticVariables.CharacterSelect);
		Assert.True(Play.Get<TweenRotation>("Level3").enabled);
		Assert.NotNull(GameObject.Find("Level3"));
		// Level2 is one past the count and is taken at once.
		play.Run("click Level2");
		Assert.Equal(2, StaticVariables.CharacterSelect);
		Assert.False(Play.Get<TweenRotation>("Level2").enabled);
	}

	[Fact]
	public void WithNoInterstitialLoadedThePickAsksTheAlternateAd()
	{
		Play play = new Play("wait 0.1", "click Play");
		// With no interstitial ready, the pick must still load the treatment through the alternate
		// call.
		AdStandIn.NothingReady = true;
		play.Run("click Level1", "wait 1");
		Assert.Contains("[ad] AlternateAdCall interstitial (AdFail)", play.Output);
		Assert.DoesNotContain("AdMob interstitial shown", play.Output);
		Assert.NotNull(GameObject.Find("OxygenButton"));
	}

	[Fact]
	public void SelectionControlsDrawerMusicSoundAndBack()
	{
		// The second click comes while the drawer is still moving and is refused as not
		// interactable.
		Play play = new Play("wait 0.1", "click Play", "click SettingButton", "click SettingButton");
		Assert.Contains("SettingButton is not interactable", play.Output);
		Assert.NotNull(Play.Get<TweenPosition>("HomeButton"));
		play.Run("wait 0.7");
		Assert.True(Play.Get<UnityEngine.UI.Button>("SettingButton").interactable);
		// Once the 0.7 s slide ends the tween components are gone and the buttons sit at their
		// open positions.
		Assert.Null(Play.Get<TweenPosition>("SoundButton"));
		Assert.Null(Play.Get<TweenPosition>("HomeButton"));
		Assert.Equal(new Vector3(300, 350, 0), Play.Obj("HomeButton").transform.localPosition);
		Assert.Equal(new Vector3(300, 250, 0), Play.Obj("SoundButton").transform.localPosition);
		play.Run("click SoundButton", "click SfxButton");
		Assert.False(Play.Get<AudioSource>("BackgroundMusic").isPlaying);
		Assert.Equal("UI/sound_off", Play.Sprite("SoundButton"));
		// A stored 1 means off for both Music and Sound; in SoundTests, Sound 1 mutes clips.
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		play.Run("send Canvas eyeCloseAnimation", "wait 0.5");
		Assert.True(Play.Shown("eyesClose1"));
		// Held so they can be checked after Home reloads the menu.
		GameObject oldMusic = GameObject.Find("BackgroundMusic"), oldChartboost = GameObject.Find("Chartboost"), oldTracker = GameObject.Find("AppTrackerAndroid");
		play.Run("click HomeButton");
		// A destroyed Unity object tests false, so this passes only if Home destroyed all three;
		// the new BackgroundMusic stays silent because Music is still 1.
		Assert.False(oldMusic || oldChartboost || oldTracker);
		Assert.NotNull(GameObject.Find("Play"));
		Assert.False(Play.Get<AudioSource>("BackgroundMusic").isPlaying);
		play.NoErrors();
	}
}
