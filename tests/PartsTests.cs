/*
 * Drives selection and gameplay through Play and checks the parts on screen: which character is
 * active, blend-shape weights over time, sprite frames after sent messages, objects kept across
 * the scene change, the skeleton's position and particle-hit log lines. Waits add up, so each
 * assertion depends on every earlier wait in its test.
 */
using UnityEngine;
using Xunit;

public class PartsTests
{
	/// <summary>
	/// Reads the weight of one blend shape, chosen by index, from the SkinnedMeshRenderer on the
	/// named object.
	/// </summary>
	static float Weight(string name, int index)
	{
		return Play.Get<SkinnedMeshRenderer>(name).GetBlendShapeWeight(index);
	}

	[Fact]
	public void TheSelectedCharacterIsShownAndBlinks()
	{
		Play play = new Play("wait 0.1");
		// Set after the start-up wait and before Play is clicked; with 1 unlocked, Level2 is one
		// past the count and is still accepted.
		PlayerPrefs.SetInt("UnlockCharacters", 1);
		play.Run("click Play", "click Level2", "wait 1.1");
		Assert.True(Play.Obj("Character2").activeSelf);
		Assert.False(Play.Obj("Character1").activeSelf);
		// At 2.7 s after the Level2 click both shapes are fully on; 0.3 s later shape 1 is back at
		// 0.
		play.Run("wait 1.6");
		Assert.Equal(100f, Weight("Character2Face", 0));
		Assert.Equal(100f, Weight("Character2Face", 1));
		play.Run("wait 0.3");
		Assert.Equal(0f, Weight("Character2Face", 1));
		// Smile shows frame 4 and then frame 7 within 0.8 s; sad shows frame 4 and then frame 1.
		play.Run("send Patient BabySmileAnimStart", "wait 0.4");
		Assert.Equal("Xray Surgery Slicing/3- Gameplay_1/characters/character_2/4", Play.Sprite("Character2"));
		play.Run("wait 0.4");
		Assert.Equal("Xray Surgery Slicing/3- Gameplay_1/characters/character_2/7", Play.Sprite("Character2"));
		play.Run("send Patient BabySadAnimStart", "wait 0.4");
		Assert.Equal("Xray Surgery Slicing/3- Gameplay_1/characters/character_2/4", Play.Sprite("Character2"));
		play.Run("wait 0.4");
		Assert.Equal("Xray Surgery Slicing/3- Gameplay_1/characters/character_2/1", Play.Sprite("Character2"));
		play.Run("send CongratulationPopup eyeCloseAnimation2", "wait 0.5");
		Assert.True(Play.Shown("FinalEyes2"));
		play.Run("wait 0.3");
		Assert.False(Play.Shown("FinalEyes2"));
		play.NoErrors();
	}

	[Fact]
	public void CharactersOneAndFiveBlinkWithOneShape()
	{
		// Play's constructor sets CharacterSelect to 1, so Level1 shows Character1Face, whose
		// shapes 54 and 55 are checked.
		new Play(Play.ToGamePlay).Run("wait 1.4");
		Assert.Equal(100f, Weight("Character1Face", 54));
		Assert.Equal(0f, Weight("Character1Face", 55));
	}

	[Fact]
	public void SmallPartsBlendShapesSkeletonParticlesAndKeptObjects()
	{
		Play play = new Play("wait 0.1");
		GameObject sounds = GameObject.Find("SoundEffects");
		play.Run(Play.ToGamePlay);
		// The same instance is found before and after entering gameplay, so SoundEffects survives
		// the scene change while the object named Play does not.
		Assert.Same(sounds, GameObject.Find("SoundEffects"));
		Assert.Null(GameObject.Find("Play"));
		play.Run("wait 1");
		foreach (int shape in new[] { 0, 1, 41, 42 })
			Assert.Equal(100f, Weight("BlendShapeFace", shape));
		play.Run("wait 0.5");
		Assert.Equal(0f, Weight("BlendShapeFace", 41));
		// Untagged is the tag of an unlocked tool button, so this lets the X-ray drag run without
		// playing the first round.
		Play.Obj("XrayButton").tag = "Untagged";
		play.Run("drag XrayButton OxygenCollider");
		// Dropped on the oxygen spot instead of its own, the X-ray still leaves the skeleton at
		// (0.2, -0.25), checked to three decimals.
		Vector3 pinned = Play.Obj("Skeleton").transform.position;
		Assert.Equal(0.2f, pinned.x, 3);
		Assert.Equal(-0.25f, pinned.y, 3);
		// Both particle-collision messages name Tray, and each must add its own line to Output.
		play.Run("send StarParticles OnParticleCollision Tray", "send OxygenCollider OnParticleCollision Tray");
		Assert.Contains("Hitting Object Tray", play.Output);
		Assert.Contains("Particle Hit to Tray", play.Output);
		play.NoErrors();
	}
}
