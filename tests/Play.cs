/*
 * Wraps one host Session for a test: the constructor points Engine output at a StringWriter, seeds
 * Random, resets StaticVariables and runs its commands, and Run feeds more command strings to the
 * same session in order. The static helpers find objects and components by name, and the command
 * arrays chain into longer scripts such as FirstRound. Tests share this static state, which is why
 * the assembly turns off parallel test runs.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A host session, started as the host starts one, whose output is kept.</summary>
sealed class Play
{
	public static readonly string[] ToGamePlay = { "wait 1.2", "click Play", "click Level1", "wait 1.2" };
	public static readonly string[] Oxygen = { "drag OxygenButton OxygenCollider", "wait 3.5" };
	/// <summary>
	/// Four commands per injury spot, 16 in all, so Take(12) covers spots 1 to 3.
	/// </summary>
	public static readonly string[] Tweezer = Enumerable.Range(1, 4).SelectMany(n => new[] { "drag TweezerButton InjuryCollider" + n, "wait 1.1", "drag tweezer2 Tray", "wait 1" }).ToArray();
	/// <summary>
	/// Each cotton drag ends in 10; in the tests a 9 leaves a spot at alpha 0.1, so each step
	/// clears a tenth.
	/// </summary>
	public static readonly string[] Cotton = Enumerable.Range(1, 4).Select(n => "drag CottonButton InjuryCollider" + n + " 10").Concat(new[] { "wait 0.5" }).ToArray();
	/// <summary>
	/// Two commands per spot, so Take(6) covers three plasters.
	/// </summary>
	public static readonly string[] Plaster = Enumerable.Range(1, 4).SelectMany(n => new[] { "drag SaniplastButton InjuryCollider" + n, "wait 2.5" }).ToArray();
	public static readonly string[] Spray = Enumerable.Range(1, 4).Select(n => "drag SprayButton SprayDirt" + n + " 10").Concat(new[] { "wait 0.5" }).ToArray();
	public static readonly string[] Injection = { "drag InjectionButton pimple1", "drag plunger 0 -150 150", "wait 0.5" };
	/// <summary>
	/// Static initializers run in textual order, so FirstRound must stay below the arrays it joins
	/// or it would concatenate nulls. Its order is the unlock chain, where each finished tool frees
	/// the next button.
	/// </summary>
	public static readonly string[] FirstRound = Oxygen.Concat(Tweezer).Concat(Cotton).Concat(Plaster).Concat(Spray).Concat(Injection).ToArray();
	public static readonly string[] Bugs = { "tap bug1", "tap bug2", "tap bug3", "wait 2.5" };

	readonly StringWriter output = new StringWriter();
	readonly Session session;

	public Play(params string[] commands)
	{
		// Output is redirected before the session is created, so start-up messages land in Output
		// too.
		Engine.Out = output;
		Engine.Platform = RuntimePlatform.LinuxPlayer;
		// A fixed seed gives every test the same UnityEngine.Random sequence, so picks such as
		// SurgeryNumber repeat from run to run.
		UnityEngine.Random.InitState(1);
		StaticVariables.resetAllVariables();
		// Set after the reset so the reset cannot overwrite it; a test that never picks a patient
		// still plays patient 1.
		StaticVariables.CharacterSelect = 1;
		session = new Session();
		Run(commands);
	}

	public string Output { get { return output.ToString(); } }

	public Play Run(params string[] commands)
	{
		foreach (string command in commands)
			session.Execute(command);
		return this;
	}

	/// <summary>The X-ray and bandage steps, on the pair of spots that RandomDiseases enabled.</summary>
	public Play XrayAndBandage()
	{
		// Read at call time, so call this only once gameplay has chosen the surgery.
		int surgery = StaticVariables.SurgeryNumber;
		return Run("drag XrayButton SkeletonColl" + surgery, "wait 3", "drag BandageButton bandageColl" + surgery, "wait 2.5");
	}

	public void Quit()
	{
		session.Quit();
	}

	/// <summary>
	/// Returns inactive objects too, since tests read activeSelf false through it; GameObject.Find,
	/// used elsewhere, finds only active ones.
	/// </summary>
	public static GameObject Obj(string name)
	{
		return Engine.FindAny(name);
	}

	public static T Get<T>(string name) where T : Component
	{
		return Obj(name).GetComponent<T>();
	}

	public static bool Shown(string name)
	{
		return Get<Image>(name).enabled;
	}

	public static string Sprite(string name)
	{
		Sprite sprite = Get<Image>(name).sprite;
		return sprite == null ? null : sprite.name;
	}

	public static string Clip(string name)
	{
		AudioClip clip = Get<AudioSource>(name).lastPlayed;
		return clip == null ? null : clip.name;
	}

	public static int Count(string text, string part)
	{
		// Counts non-overlapping occurrences from the length the removal frees: "abab" with "ab"
		// gives (4 - 0) / 2 = 2. An empty part makes Replace throw.
		return (text.Length - text.Replace(part, "").Length) / part.Length;
	}

	public void NoErrors()
	{
		// Compares against an empty list so a failure prints every logged error.
		Assert.Equal(new List<string>(), Engine.Errors);
	}
}
