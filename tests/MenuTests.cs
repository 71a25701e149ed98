/*
 * Xunit tests drive the menu scene through Play with scripted steps such as wait, click and send.
 * They then check audio state, sprite names, tween timing, and the URL and ad lines written to the
 * output.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MenuOpensWithMusicLettersAmbulanceAndOneChartboostAd()
	{
		Play play = new Play("wait 1.4");
		Assert.True(Play.Get<AudioSource>("BackgroundMusic").isPlaying);
		Assert.Equal("1- Main Screen/ambulance_1", Play.Sprite("Ambulance"));
		play.Run("wait 0.3");
		Assert.Equal("1- Main Screen/ambulance_2", Play.Sprite("Ambulance"));
		TweenScale y = Play.Get<TweenScale>("Y");
		Assert.Equal(1.8f, y.delay);
		// Y's scale tween waits 1.8 s. After 3.5 s in all, neither S nor Y carries a TweenScale
		// and Y rests at scale 1; S has one again a second later.
		play.Run("wait 1.8");
		Assert.Null(Play.Get<TweenScale>("S"));
		Assert.Null(Play.Get<TweenScale>("Y"));
		Assert.Equal(1f, Play.Obj("Y").transform.localScale.x, 3);
		play.Run("wait 1");
		Assert.NotNull(Play.Get<TweenScale>("S"));
		play.Run("wait 3");
		Assert.Equal(1, Play.Count(play.Output, "[ad] Chartboost interstitial shown"));
		play.NoErrors();
	}

	[Fact]
	public void MenuButtonsAndAnimationEvents()
	{
		Play play = new Play("click MoreApps", "click RateApp", "click Privacy");
		// The \r characters are dropped so the \n-joined expected lines match where the writer
		// ends lines with \r\n.
		Assert.Contains("[url] https://games.example/more-apps\n[url] https://games.example/rate-app\n[url] http://games.example/privacy.html", play.Output.Replace("\r", ""));
		Assert.Equal("buttonSound", Play.Clip("SoundEffects"));
		play.Run("send Canvas eyeCloseAnimation2", "wait 0.5");
		Assert.True(Play.Shown("eyesClose2"));
		play.Run("wait 0.3");
		Assert.False(Play.Shown("eyesClose2"));
		play.Run("send Canvas destroyAmbullanceTween");
		Assert.Null(Play.Get<TweenPosition>("AmbulanceObj"));
		Assert.Equal(UITweener.Style.PingPong, Play.Get<TweenPosition>("Ambulance").style);
		play.Run("send Canvas DestoryTween Ambulance");
		Assert.Null(Play.Get<TweenPosition>("Ambulance"));
		play.Run("click Play");
		Assert.NotNull(GameObject.Find("Level1"));
		play.NoErrors();
	}

	[Fact]
	public void NetworkResultsInitializeAdsAndOnlyPhonesReportTheQuit()
	{
		Play play = new Play("send Canvas NetworkCallSuccess settings", "send Canvas NetworkCallFailure offline");
		Assert.Contains("[ad] MelrovikAds initialized with settings", play.Output);
		Assert.Contains("[ad] MelrovikAds initialized with null", play.Output);
		play.Quit();
		Assert.DoesNotContain("MelrovikAds told of the quit", play.Output);
		// The first Quit runs on Engine.Platform as it stands, LinuxPlayer unless changed, and
		// must not reach MelrovikAds; only after switching to Android does the report appear.
		Engine.Platform = RuntimePlatform.Android;
		play.Quit();
		Assert.Contains("MelrovikAds told of the quit", play.Output);
	}
}
