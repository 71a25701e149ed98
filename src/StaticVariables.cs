/*
 * Holds game-wide state as static fields that any script can read or write without a reference to
 * an instance. The starting values set here are restored by resetAllVariables, except
 * CharacterSelect and SurgeryNumber, which keep whatever was last assigned.
 */
using UnityEngine;

public class StaticVariables : MonoBehaviour {

	/// <summary>
	/// Alpha values start at 1, and the reset returns them to 1.
	/// </summary>
	public static float injuryAlpha1 = 1;
	public static float injuryAlpha2 = 1;
	public static float injuryAlpha3 = 1;
	public static float injuryAlpha4 = 1;
	public static float dirtAlpha1 = 1;
	public static float dirtAlpha2 = 1;
	public static float dirtAlpha3 = 1;
	public static float dirtAlpha4 = 1;

	/// <summary>
	/// Counters start at zero, and nothing in this class caps or decrements them.
	/// </summary>
	public static int CottonBloodCount = 0;
	public static int BrokenGlassCount = 0;
	public static int PlasterCount = 0;
	public static bool InjectionFillingReady = false;
	public static bool BlanketForwardMove = false;
	public static int CottonCleanCount = 0;
	public static int SprayCleanCount = 0;

	public static float oitmentOpacity = 0;
	public static bool oitmentBool = false;

	public static bool knifeBool = false;
	public static bool scissor1Bool = false;
	public static bool scissor2Bool = false;

	public static bool cameraBool = false;
	public static bool canBandageBool = false;
	public static bool stichBool1 = false;
	public static bool stichBool2 = false;
	public static bool stichBool3 = false;
	public static bool stichBool4 = false;
	/// <summary>
	/// Only the first stitch is allowed at the start, and the reset restores this same pattern.
	/// </summary>
	public static bool canStich1 = true;
	public static bool canStich2 = false;
	public static bool canStich3 = false;
	public static bool canStich4 = false;

	public static bool bone1Surgery = false;
	public static bool bone2Surgery = false;
	public static bool bone3Surgery = false;

	public static bool dropperCollide = false;
	public static int CharacterSelect = 1;

	public static int SurgeryNumber = 2;

	/// <summary>
	/// Reassigns each field to its declared starting value, so any change to an initializer above
	/// must be matched here or a reset game will start differently from a fresh one.
	/// </summary>
	public static void resetAllVariables(){
		injuryAlpha1 = 1;
		injuryAlpha2 = 1;
		injuryAlpha3 = 1;
		injuryAlpha4 = 1;
		dirtAlpha1 = 1;
		dirtAlpha2 = 1;
		dirtAlpha3 = 1;
		dirtAlpha4 = 1;

		CottonBloodCount = 0;
		BrokenGlassCount = 0;
		PlasterCount = 0;
		InjectionFillingReady = false;
		BlanketForwardMove = false;
		CottonCleanCount = 0;
		SprayCleanCount = 0;
		oitmentOpacity = 0;
		oitmentBool = false;
		knifeBool = false;
		scissor1Bool = false;
		scissor2Bool = false;
		cameraBool = false;
		canBandageBool = false;
		stichBool1 = false;
		stichBool2 = false;
		stichBool3 = false;
		stichBool4 = false;
		bone1Surgery = false;
		bone2Surgery = false;
		bone3Surgery = false;
		canStich1 = true;
		canStich2 = false;
		canStich3 = false;
		canStich4 = false;
		dropperCollide = false;
	}

}
