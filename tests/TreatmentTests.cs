/*
 * Walks the treatment scene through Play scripts: the surgery and disease picked on entry, the
 * first round where each tool's star unlocks the next (NotMove marks a locked button, Untagged a
 * usable one), the second round that Next builds from the HeartBeatCheck and InnerDiseaseCheck
 * preferences, the spoon's unlock rule, the end ad and the controls. Some tests return through
 * Home and Level1 in one session so preferences and static values carry into the next visit;
 * others force a tag to Untagged to test one tool alone.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class TreatmentTests
{
	[Fact]
	public void TreatmentOpensWithASurgeryAndADisease()
	{
		Play play = new Play(Play.ToGamePlay);
		// 3 - surgery gives the other number: 1 gives 2 and 2 gives 1.
		int surgery = StaticVariables.SurgeryNumber, other = 3 - surgery;
		Assert.Contains(surgery, new[] { 1, 2 });
		Assert.True(Play.Get<BoxCollider2D>("SkeletonColl" + surgery).enabled);
		Assert.True(Play.Get<BoxCollider2D>("bandageColl" + surgery).enabled);
		Assert.False(Play.Get<BoxCollider2D>("SkeletonColl" + other).enabled);
		Assert.False(Play.Get<BoxCollider2D>("bandageColl" + other).enabled);
		// On this first visit spot 4 shows the glass overlay and spot 3 the glass sprite, not the
		// nail.
		Assert.True(Play.Shown("tweezerGlass4"));
		Assert.False(Play.Shown("tweezernail1"));
		Assert.Equal("GamePlay1/broken-glass", Play.Sprite("brokenPiece3"));
		Assert.Equal(1, PlayerPrefs.GetInt("RandomDisease"));
		Assert.Equal("UI/sound_on", Play.Sprite("SoundButton"));
		play.NoErrors();
	}

	[Fact]
	public void RandomDiseaseStepsGlassNailStickAndBackAndTheTweezerShowsThatPiece()
	{
		Play play = new Play(Play.ToGamePlay);
		// The fourth visit wraps back to glass, so the cycle has three entries.
		string[] overlays = { "tweezerGlass", "tweezernail", "tweezerStick", "tweezerGlass" };
		string[] pieces = { "broken-glass", "nail", "stick", "broken-glass" };
		for (int visit = 0; visit < 4; visit++)
		{
			Assert.True(Play.Shown(overlays[visit] + "1"));
			Assert.Equal("GamePlay1/" + pieces[visit], Play.Sprite("brokenPiece1"));
			// Oxygen first, since finishing it is what unlocks the tweezer.
			play.Run(Play.Oxygen).Run("drag TweezerButton InjuryCollider1");
			// visit % 3 + 1 maps visits 0, 1, 2, 3 to tweezer sprites 1, 2, 3, 1, matching the
			// piece each visit showed.
			Assert.Equal("GamePlay1/tweezer-" + (visit % 3 + 1), Play.Sprite("tweezer2"));
			Assert.False(Play.Shown(overlays[visit] + "1"));
			// Home then Level1 starts the next visit in the same session, so the disease step
			// carries over.
			play.Run("click HomeButton", "click Level1", "wait 1.2");
		}
		play.NoErrors();
	}

	[Fact]
	public void FirstRoundAwardsEachStarUnlocksTheNextToolAndNextBringsTheSecondRound()
	{
		Play play = new Play(Play.ToGamePlay).Run(Play.Oxygen);
		Assert.True(Play.Shown("star1"));
		// Finishing oxygen gives star 1, parks the oxygen at (-600, -364) and unlocks the tweezer.
		Assert.Equal(new Vector2(-600, -364), (Vector2)Play.Obj("oxygen").transform.localPosition);
		Assert.Equal("Untagged", Play.Obj("TweezerButton").tag);
		// A tweezer dropped short just after another button's bounce still ends its drag.
		play.Run("drag BandageButton 50 0", "drag TweezerButton 50 0");
		Assert.False(Play.Shown("tweezer"));
		play.Run(Play.Tweezer);
		Assert.True(Play.Shown("star2") && Play.Shown("brokenPiece4"));
		Assert.Equal("Untagged", Play.Obj("CottonButton").tag);
		play.Run(Play.Cotton);
		Assert.True(Play.Shown("star3"));
		// Ten strokes on each spot bring the last overlay's alpha to 0 or below.
		Assert.True(Play.Get<UnityEngine.UI.Image>("CottonInjury4").alpha <= 0);
		Assert.Equal("Untagged", Play.Obj("SaniplastButton").tag);
		play.Run(Play.Plaster);
		Assert.True(Play.Shown("star4"));
		Assert.False(Play.Shown("PlsterInjury4"));
		Assert.Equal("Untagged", Play.Obj("SprayButton").tag);
		play.Run(Play.Spray);
		Assert.True(Play.Shown("star5"));
		Assert.Equal("Untagged", Play.Obj("InjectionButton").tag);
		play.Run(Play.Injection);
		Assert.True(Play.Shown("star6") && Play.Shown("NextButton"));
		Assert.False(Play.Shown("pimple1"));
		Assert.Equal("Untagged", Play.Obj("XrayButton").tag);
		play.Run("click NextButton", "wait 2.5");
		// After Next and 2.5 s, first-round buttons have slid out to x -700 and second-round
		// buttons in to -500; BpButton stays out because this first visit picks the heartbeat
		// check.
		Assert.Equal(-700f, Play.Obj("OxygenButton").transform.localPosition.x, 1);
		Assert.Equal(-700f, Play.Obj("InjectionButton").transform.localPosition.x, 1);
		foreach (string button in new[] { "XrayButton", "BandageButton", "HeartBeatButton", "ShockedtButton", "ThroatButton", "SyrupButton" })
			Assert.Equal(-500f, Play.Obj(button).transform.localPosition.x, 1);
		Assert.Equal(-700f, Play.Obj("BpButton").transform.localPosition.x, 1);
		play.NoErrors();
	}

	[Fact]
	public void CottonClearsInTenthsAndFinishesOnlyOnTheFourthSpot()
	{
		Play play = new Play(Play.ToGamePlay);
		Play.Obj("CottonButton").tag = "Untagged";
		play.Run("drag CottonButton InjuryCollider1 9");
		// Nine of ten strokes leave 1 - 0.9 = 0.1, to four decimals, in both the static value and
		// the image.
		Assert.Equal(0.1f, StaticVariables.injuryAlpha1, 4);
		Assert.Equal(0.1f, Play.Get<UnityEngine.UI.Image>("CottonInjury1").alpha, 4);
		Assert.Equal(0, StaticVariables.CottonCleanCount);
		// The tenth stroke finishes spot 1; spots 2 and 3 bring the count to 3.
		play.Run("drag CottonButton InjuryCollider1 1", "drag CottonButton InjuryCollider2 10", "drag CottonButton InjuryCollider3 10", "wait 0.5");
		Assert.Equal(3, StaticVariables.CottonCleanCount);
		// Three spots are not enough: no star, and the button stays usable.
		Assert.False(Play.Shown("star3"));
		Assert.Equal("Untagged", Play.Obj("CottonButton").tag);
		play.Run("drag CottonButton InjuryCollider4 10", "wait 0.5");
		Assert.True(Play.Shown("star3"));
		// Finishing the fourth spot locks the cotton.
		Assert.Equal("NotMove", Play.Obj("CottonButton").tag);
	}

	[Fact]
	public void SprayClearsInTenthsAndFinishesOnlyOnTheFourthPatch()
	{
		Play play = new Play(Play.ToGamePlay);
		Play.Obj("SprayButton").tag = "Untagged";
		play.Run("drag SprayButton SprayDirt2 9");
		Assert.Equal(0.1f, Play.Get<UnityEngine.UI.Image>("SprayDirt2").alpha, 4);
		// Spot order does not matter: patches 2, 1 and 3 give a count of 3 and still no star.
		play.Run("drag SprayButton SprayDirt2 1", "drag SprayButton SprayDirt1 10", "drag SprayButton SprayDirt3 10", "wait 0.5");
		Assert.Equal(3, StaticVariables.SprayCleanCount);
		Assert.False(Play.Shown("star5"));
		play.Run("drag SprayButton SprayDirt4 10", "wait 0.5");
		Assert.True(Play.Shown("star5"));
		// The fifth star unlocks the injection.
		Assert.Equal("Untagged", Play.Obj("InjectionButton").tag);
	}

	[Fact]
	public void PlastersAndTweezerPiecesFinishOnTheFourth()
	{
		// Three full tweezer spots only, so the cotton must stay locked.
		Play play = new Play(Play.ToGamePlay).Run(Play.Oxygen).Run(Play.Tweezer.Take(12).ToArray());
		Assert.False(Play.Shown("star2"));
		Assert.Equal("Untagged", Play.Obj("TweezerButton").tag);
		Assert.Equal("NotMove", Play.Obj("CottonButton").tag);
		play.Run(Play.Tweezer.Skip(12).ToArray());
		// Forced usable so the plaster is tested without the cotton step.
		Play.Obj("SaniplastButton").tag = "Untagged";
		play.Run(Play.Plaster.Take(6).ToArray());
		Assert.Equal(3, StaticVariables.PlasterCount);
		Assert.False(Play.Shown("star4"));
		Assert.Equal("Untagged", Play.Obj("SaniplastButton").tag);
		// Spray stays locked until the fourth plaster.
		Assert.Equal("NotMove", Play.Obj("SprayButton").tag);
	}

	[Fact]
	public void NextAlternatesHeartBeatCheckAndRotatesInnerDiseaseCheck()
	{
		// Next is clicked before the round ends: it is hidden, the click is refused and
		// HeartBeatCheck stays 0.
		Play play = new Play(Play.ToGamePlay).Run("click NextButton", "wait 2.2");
		Assert.Contains("NextButton is hidden", play.Output);
		Assert.Equal(0, PlayerPrefs.GetInt("HeartBeatCheck"));
		// The value stored before Next picks the buttons, then Next advances it: HeartBeatCheck
		// toggles, so pairs go HeartBeat, Bp, HeartBeat, and InnerDiseaseCheck steps through 0, 1,
		// 2 and wraps, so organs go Throat, Lungs, Stomach.
		int[] heart = { 1, 0, 1 }, inner = { 1, 2, 0 };
		string[] pair = { "HeartBeatButton", "BpButton", "HeartBeatButton" }, organ = { "ThroatButton", "LungsButton", "StomachButton" };
		for (int i = 0; i < 3; i++)
		{
			play.Run(Play.FirstRound).Run("click NextButton", "wait 2.2");
			Assert.Equal(heart[i], PlayerPrefs.GetInt("HeartBeatCheck"));
			Assert.Equal(inner[i], PlayerPrefs.GetInt("InnerDiseaseCheck"));
			Assert.Equal(-500f, Play.Obj(pair[i]).transform.localPosition.x, 1);
			Assert.Equal(-500f, Play.Obj(organ[i]).transform.localPosition.x, 1);
			// BpButton slides in only on the visit that picks it.
			Assert.Equal(pair[i] == "BpButton" ? -500f : -700f, Play.Obj("BpButton").transform.localPosition.x, 1);
			// A new visit in the same session, so the next round uses the advanced checks.
			play.Run("click HomeButton", "click Level1", "wait 1.2");
		}
	}

	[Fact]
	public void SecondRoundWithStethoscopeShockAndThroatEndsInTheCongratulation()
	{
		Play play = new Play(Play.ToGamePlay).Run(Play.FirstRound).Run("click NextButton", "wait 2.5");
		int surgery = StaticVariables.SurgeryNumber;
		play.Run("drag XrayButton SkeletonColl" + surgery, "wait 3");
		// The X-ray on the chosen surgery gives star 7 and also shows the surgery popup and laser.
		Assert.True(Play.Shown("star7") && Play.Shown("SurgeryPopup") && Play.Shown("Laser"));
		play.Run("drag BandageButton bandageColl" + surgery);
		Assert.True(Play.Shown("star8"));
		// The heartbeat stays locked until the bandage's 2.5 s finish.
		Assert.Equal("NotMove", Play.Obj("HeartBeatButton").tag);
		play.Run("wait 2.5");
		Assert.Equal("Untagged", Play.Obj("HeartBeatButton").tag);
		play.Run("drag HeartBeatButton SthethColl", "wait 2");
		Assert.Equal(0f, Play.Obj("SthethoscopeMachine").transform.localPosition.x, 1);
		play.Run("wait 3");
		Assert.True(Play.Shown("star9"));
		Assert.Equal("Untagged", Play.Obj("ShockedtButton").tag);
		play.Run("drag ShockedtButton ElectricShockColl");
		// The shock plays ElectricShocked; 4 s later the body is back on NormalAnim.
		Assert.Equal("ElectricShocked", Play.Get<Animation>("Character1Body").lastPlayed);
		play.Run("wait 4");
		Assert.Equal("NormalAnim", Play.Get<Animation>("Character1Body").lastPlayed);
		Assert.True(Play.Shown("star10"));
		play.Run("drag ThroatButton ThroatColl", "wait 1.2");
		Assert.Equal(300f, Play.Obj("ThroatScreen").transform.localPosition.x, 1);
		play.Run(Play.Bugs);
		Assert.True(Play.Shown("star11"));
		Assert.Equal("Untagged", Play.Obj("SyrupButton").tag);
		play.Run("drag SyrupButton SpoonColl", "wait 3");
		// Finishing patient 1 sets UnlockCharacters to 1.
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockCharacters"));
		Assert.True(Play.Shown("star12"));
		play.Run("wait 3");
		// The end runs on a clock: toolkit hidden 6 s after the spoon, popup by 7.5 s, ad by 9 s.
		Assert.False(Play.Shown("ToolKit"));
		play.Run("wait 1.5");
		Assert.True(Play.Obj("CongratulationParticles").activeSelf && Play.Shown("CongratulationPopup"));
		play.Run("wait 1.5");
		Assert.Contains("[ad] Unity Ads video shown", play.Output);
		play.NoErrors();
	}

	[Fact]
	public void SecondRoundWithBloodPressureBrainShockAndLungs()
	{
		Play play = new Play(Play.ToGamePlay).Run(Play.FirstRound);
		// Set before Next so this visit picks blood pressure and the lungs.
		PlayerPrefs.SetInt("HeartBeatCheck", 1);
		PlayerPrefs.SetInt("InnerDiseaseCheck", 1);
		play.Run("click NextButton", "wait 2.5").XrayAndBandage();
		Assert.Equal("Untagged", Play.Obj("BpButton").tag);
		play.Run("drag BpButton BpColl", "wait 3");
		// The reading shows 60 at 3 s and its final 120 at 6.5 s.
		Assert.Equal("60", Play.Get<UnityEngine.UI.Text>("BPText").text);
		play.Run("wait 3.5");
		Assert.Equal("120", Play.Get<UnityEngine.UI.Text>("BPText").text);
		// The popup and star9b come with the final reading; clicking the popup closes it and
		// unlocks the brain shock.
		Assert.True(Play.Shown("BloodPressurePopup") && Play.Shown("star9b"));
		play.Run("click BloodPressurePopup");
		Assert.False(Play.Obj("BloodPressurePopup").activeSelf);
		Assert.Equal("Untagged", Play.Obj("HeadShockedtButton").tag);
		play.Run("drag HeadShockedtButton HeadShockColl", "wait 4");
		Assert.True(Play.Shown("star10b"));
		Assert.Equal("Untagged", Play.Obj("LungsButton").tag);
		play.Run("drag LungsButton LungsAndStomachColl", "wait 1.2").Run(Play.Bugs);
		Assert.True(Play.Shown("star11b"));
		Assert.Equal("Untagged", Play.Obj("SyrupButton").tag);
		play.NoErrors();
	}

	[Fact]
	public void TheSpoonRaisesUnlockCharactersOnlyForThePatientAtOrPastIt()
	{
		Play play = new Play("wait 0.1");
		PlayerPrefs.SetInt("UnlockCharacters", 3);
		// The constructor already waited 0.1 s, so the rest of ToGamePlay clicks Play and Level1
		// with 3 unlocked.
		play.Run(Play.ToGamePlay.Skip(1).ToArray());
		Play.Obj("SyrupButton").tag = "Untagged";
		play.Run("drag SyrupButton SpoonColl");
		// Patient 1 is below the count of 3, so the count is unchanged.
		Assert.Equal(3, PlayerPrefs.GetInt("UnlockCharacters"));
		play.Run("click HomeButton", "click Level3", "wait 1.2");
		Play.Obj("SyrupButton").tag = "Untagged";
		play.Run("drag SyrupButton SpoonColl");
		// Patient 3 is at the count, so it rises to 4.
		Assert.Equal(4, PlayerPrefs.GetInt("UnlockCharacters"));
	}

	[Fact]
	public void WithNoAdReadyTheEndAsksTheAlternateAd()
	{
		Play play = new Play(Play.ToGamePlay);
		Play.Obj("SyrupButton").tag = "Untagged";
		// With nothing ready, the end must use the alternate call within 8.5 s of the spoon.
		AdStandIn.NothingReady = true;
		play.Run("drag SyrupButton SpoonColl", "wait 8.5");
		Assert.Contains("[ad] AlternateAdCall interstitial (AdFail)", play.Output);
		Assert.DoesNotContain("Unity Ads video shown", play.Output);
	}

	[Fact]
	public void TreatmentControlsBlanketDrawerMusicAndHome()
	{
		// Two taps and 1.1 s move the blanket to y -150 and mark it as moved forward.
		Play play = new Play(Play.ToGamePlay).Run("tap blanket", "tap blanket", "wait 1.1");
		Assert.Equal(-150f, Play.Obj("blanket").transform.localPosition.y, 1);
		Assert.True(StaticVariables.BlanketForwardMove);
		play.Run("drag OxygenButton OxygenCollider", "wait 1.1");
		// The oxygen drag pulls it back to -450 and clears the flag.
		Assert.Equal(-450f, Play.Obj("blanket").transform.localPosition.y, 1);
		Assert.False(StaticVariables.BlanketForwardMove);
		play.Run("click SettingButton", "wait 0.7", "click SoundButton");
		Assert.Equal(350f, Play.Obj("HomeButton").transform.localPosition.y, 1);
		Assert.True(Play.Get<UnityEngine.UI.Button>("SettingButton").interactable);
		Assert.False(Play.Get<AudioSource>("BackgroundMusic").isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		// Only public static fields are set and checked.
		FieldInfo[] fields = typeof(StaticVariables).GetFields(BindingFlags.Public | BindingFlags.Static);
		foreach (FieldInfo field in fields)
			field.SetValue(null, field.FieldType == typeof(bool) ? (object)(field.Name != "canStich1") : field.FieldType == typeof(int) ? (object)2 : 0.5f);
		play.Run("click HomeButton");
		Assert.NotNull(GameObject.Find("Level1"));
		Assert.Equal("buttonSound", Play.Clip("SoundEffects"));
		foreach (FieldInfo field in fields)
		{
			// Reset values: canStich1 true and other bools false, ints 0, floats 1 when the name
			// contains Alpha (as injuryAlpha1 does, case-sensitive) and 0 otherwise.
			object fresh = field.FieldType == typeof(bool) ? (object)(field.Name == "canStich1") : field.FieldType == typeof(int) ? (object)0 : field.Name.Contains("Alpha") ? 1f : 0f;
			// Home keeps CharacterSelect and SurgeryNumber, so they still hold the 2 written
			// above; boxed values compare with Equals, so these fields must hold int 2.
			Assert.Equal(field.Name == "CharacterSelect" || field.Name == "SurgeryNumber" ? 2 : fresh, field.GetValue(null));
		}
		play.NoErrors();
	}
}
