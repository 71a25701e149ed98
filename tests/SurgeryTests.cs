/*
 * Checks the surgery screen reached after the whole first round, Next and the X-ray drag: tray
 * tools dropped on spots, the knife cut and the dropper steps. OpenSurgery builds a new Play each
 * time, so every test starts from reset static state and follows the same seeded path to the
 * popup.
 */
using UnityEngine;
using Xunit;

public class SurgeryTests
{
	static Play OpenSurgery()
	{
		Play play = new Play(Play.ToGamePlay).Run(Play.FirstRound).Run("click NextButton", "wait 2.5");
		// SurgeryNumber is read after the round, so the drag targets the skeleton collider that
		// gameplay enabled.
		return play.Run("drag XrayButton SkeletonColl" + StaticVariables.SurgeryNumber, "wait 3", "click SurgeryPopup");
	}

	[Fact]
	public void ThePopupOpensTheSurgeryScreenAndTrayToolsGoOutAndBack()
	{
		// A separate session clicks the popup before any X-ray; the popup is hidden, so the click
		// is refused and the screen stays off.
		Play hidden = new Play(Play.ToGamePlay).Run("click SurgeryPopup");
		Assert.Contains("SurgeryPopup is hidden", hidden.Output);
		Assert.False(Play.Obj("SurgeryScreen").activeInHierarchy);
		Play play = OpenSurgery();
		Assert.False(Play.Obj("SurgeryPopup").activeSelf);
		Assert.True(Play.Obj("SurgeryScreen").activeInHierarchy);
		play.Run("drag trayCotton scissor1");
		// Dropped on a scissor spot, the cotton ends at (-252, -445) and the hand and tool hint
		// appear.
		Assert.Equal(new Vector2(-252, -445), (Vector2)Play.Obj("trayCotton").transform.localPosition);
		Assert.True(Play.Shown("pointHand") && Play.Shown("ToolHintSurgery"));
		play.Run("drag trayScissor1 scissor2");
		// A scissor dropped on the other scissor's spot is not applied: the tray copy stays shown
		// and no applied hint appears.
		Assert.False(Play.Shown("scissor1"));
		Assert.True(Play.Shown("trayScissor1") && Play.Shown("AppliedHint") == false);
		play.Run("drag needle scissor2");
		Assert.Equal(new Vector2(0, -428), (Vector2)Play.Obj("needle").transform.localPosition);
		play.Run("drag trayScissor2 scissor1");
		Assert.True(Play.Shown("trayScissor2"));
		Assert.False(Play.Shown("scissor2") || Play.Shown("AppliedHint"));
		play.NoErrors();
	}

	[Fact]
	public void TheKnifeOnItsSpotCutsWhenDraggedDownThenGoesBackAndUnlocksTheSecondScissor()
	{
		Play play = OpenSurgery().Run("drag trayKnife cut");
		// On its spot the knife is locked in place and knifeBool is set before any cut.
		Assert.Equal("NotMove", Play.Obj("trayKnife").tag);
		Assert.True(StaticVariables.knifeBool);
		// The first 300-unit downward drag in 100 steps leaves the cut at 0.62 scale; a second one
		// plus 1.2 s completes it.
		play.Run("drag trayKnife 0 -300 100");
		Assert.Equal(0.62f, Play.Obj("cut").transform.localScale.y, 2);
		Assert.False(Play.Shown("hintKnife"));
		play.Run("drag trayKnife 0 -300 100", "wait 1.2");
		Assert.True(Play.Obj("cut").transform.localScale.y >= 1);
		Assert.Equal(new Vector2(-92, -439), (Vector2)Play.Obj("trayKnife").transform.localPosition);
		// With the knife back, the second scissor becomes usable.
		Assert.Equal("Untagged", Play.Obj("trayScissor2").tag);
		play.NoErrors();
	}

	[Fact]
	public void TheDropperOnItsSpotDropsThreeDropsThenTheThirdScreenAndTrayCloseAndTheNeedleMoves()
	{
		Play play = OpenSurgery().Run("drag dropperTray dropperColl", "tap dropper");
		Assert.True(Play.Shown("drop"));
		Assert.Equal("Dropper", Play.Clip("SoundEffects"));
		// Three taps in all, 1.1 s apart, drop three drops and open ThirdScreen with the dropper
		// over its collider.
		play.Run("tap dropper", "wait 1.1", "tap dropper", "wait 1.1");
		Assert.True(Play.Obj("ThirdScreen").activeSelf);
		Assert.True(Play.Shown("dropper") && Play.Shown("dropperbottleOpen"));
		Assert.False(Play.Shown("dropperTray"));
		Assert.Equal(Play.Obj("dropperColl").transform.position, Play.Obj("dropper").transform.position);
		// A fourth tap puts the dropper back and closes both ThirdScreen and the tray, and the
		// needle starts moving.
		play.Run("tap dropper", "wait 1.1");
		Assert.False(Play.Shown("dropper"));
		Assert.True(Play.Shown("dropperTray"));
		Assert.False(Play.Obj("ThirdScreen").activeSelf);
		Assert.False(Play.Obj("trayItems").activeSelf);
		Assert.True(Play.Get<TweenPosition>("needle").enabled);
		play.NoErrors();
	}
}
