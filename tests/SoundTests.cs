/*
 * Calls audioClipSound(index, delay) directly and reads the last clip: it plays only after its
 * delay, while 15, -1 or Sound set to 1 play nothing.
 */
using UnityEngine;
using Xunit;

public class SoundTests
{
	[Fact]
	public void AClipPlaysOnceAfterItsDelay()
	{
		new Play("wait 0.1");
		Play.Get<SoundEffectPlay>("SoundEffects").audioClipSound(14, 0.5f);
		// 0.4 s is short of the 0.5 s delay; 0.6 s is past it.
		Engine.Run(0.4f);
		Assert.Null(Play.Clip("SoundEffects"));
		Engine.Run(0.2f);
		Assert.Equal("Dropper", Play.Clip("SoundEffects"));
	}

	[Fact]
	public void SoundOffOrAnIndexOutside0To14PlaysNothing()
	{
		new Play("wait 0.1");
		SoundEffectPlay sounds = Play.Get<SoundEffectPlay>("SoundEffects");
		sounds.audioClipSound(15, 0);
		sounds.audioClipSound(-1, 0);
		Engine.Run(0.1f);
		Assert.Null(Play.Clip("SoundEffects"));
		PlayerPrefs.SetInt("Sound", 1);
		sounds.audioClipSound(3, 0);
		Engine.Run(0.1f);
		Assert.Null(Play.Clip("SoundEffects"));
	}
}
