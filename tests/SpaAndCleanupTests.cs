/*
 * Plays through the spa and pool-cleanup screens by tapping tool buttons and touching scene
 * objects with the dragged tool. A running tool locks the tool buttons, and once its touches are
 * done it unlocks them and greys its own button; after three tools Done appears. The checks also
 * cover refusals: buttons during a running tool, repeated touches, and leaves or trash taken out
 * of order.
 */
using UnityEngine;
using Xunit;

public class SpaAndCleanupTests : GameTest
{
	/// <summary>
	/// True when every child of the buttons object has an enabled collider, and so also for an
	/// object with no children.
	/// </summary>
	static bool Unlocked(GameObject buttons)
	{
		for(int i = 0; i < buttons.transform.childCount; i++)
		{
			if(!buttons.transform.GetChild(i).GetComponent<BoxCollider>().enabled)
				return false;
		}
		return true;
	}

	static bool Grey(string button)
	{
		// A greyed button has its red channel at 0.5, as Color.gray has in the stub; the exact
		// compare holds because 0.5 is exact in float.
		return Host.Find(button).GetComponent<UISprite>().color.r == 0.5f;
	}

	[Fact]
	public void SpaTakesWaxPimpleAndSunblockToDone()
	{
		Open("Spa");
		SpaPanel spa = Live<SpaPanel>();
		Tap("WaxButton");
		Assert.True(spa.draggableToolWax.activeSelf && spa.progressBar.activeSelf);
		Assert.False(Unlocked(spa.buttons));
		// Eleven touches fill the cream panel to full alpha and hide the hand hint; 0.6 s later
		// the progress bar gives way to the stripe panel.
		Touch("Wax", "WaxCream2", 11);
		Assert.Equal(1f, spa.creamPanel.GetComponent<UIPanel>().alpha);
		Assert.False(Host.Find("Hand").GetComponent<UITexture>().enabled);
		Host.Run(0.6f);
		Assert.False(spa.progressBar.activeSelf);
		Assert.True(spa.stripePanel.activeSelf);
		// Three seconds on, the hair and cream are gone, the buttons are free, the wax button is
		// grey and one ouch has played.
		Host.Run(3f);
		Assert.False(spa.waxHair.activeSelf || spa.creamPanel.activeSelf);
		Assert.True(Unlocked(spa.buttons) && Grey("WaxButton"));
		Assert.True(spa.particle.activeSelf);
		Assert.Equal(1, Count("sound: voiceOuch"));

		Tap("PimpleButton");
		// Seven distinct pimples give one sucker sound each; 1.5 s later they have shrunk to scale
		// 0, and Done still waits for the third tool.
		for(int i = 1; i <= 7; i++)
			Touch("Pimple", "pimple_" + i);
		Assert.Equal(7, Count("sound: pimpleSucker"));
		Host.Run(1.5f);
		Assert.True(Unlocked(spa.buttons) && Grey("PimpleButton"));
		Assert.Equal(0f, Host.Find("pimple_1").transform.localScale.x, 2);
		Assert.False(spa.doneButton.activeSelf);

		int voices = Count("sound: voice");
		Tap("SunblockButton");
		// Twenty touches show the drop and fill the mask; within 1.7 s the mask clears, Done
		// appears and one more voice event is recorded.
		Touch("Sunblock", "SunblockArea1", 20);
		Assert.True(Host.Find("Drop").activeSelf);
		Assert.Equal(1f, spa.mask.GetComponent<UIPanel>().alpha);
		Host.Run(1.7f);
		Assert.True(Unlocked(spa.buttons) && Grey("SunblockButton"));
		Assert.Equal(0f, spa.mask.GetComponent<UIPanel>().alpha);
		Assert.True(spa.doneButton.activeSelf);
		Assert.Equal(voices + 1, Count("sound: voice"));
	}

	[Fact]
	public void SpaLocksItsButtonsWhileAToolRunsAndRunsEachToolOnce()
	{
		Open("Spa");
		SpaPanel spa = Live<SpaPanel>();
		Tap("WaxButton");
		// Pimple is refused while wax runs.
		Tap("PimpleButton");
		Assert.False(spa.draggableToolPimpleRemover.activeSelf);
		// Ten touches leave the bar up with no stripes, and an eleventh on another cream area
		// completes the wax, so touches count across areas.
		Touch("Wax", "WaxCream1", 10);
		Host.Run(1f);
		Assert.True(spa.progressBar.activeSelf);
		Assert.False(spa.stripePanel.activeSelf);
		Touch("Wax", "WaxCream3");
		Host.Run(4f);
		Assert.True(Unlocked(spa.buttons));
		// A finished tool's button starts nothing and logs no second hit.
		Tap("WaxButton");
		Assert.False(spa.progressBar.activeSelf);
		Assert.Equal(1, Count("hit: Gameplay / Button / Wax Button Clicked"));

		Tap("SunblockButton");
		// Sunblock needs twenty touches: after nineteen the bar stays up, and the twentieth, on
		// another area, ends it within a second.
		Touch("Sunblock", "SunblockArea2", 19);
		Host.Run(1f);
		Assert.True(spa.progressBar.activeSelf);
		Touch("Sunblock", "SunblockArea3");
		Host.Run(1f);
		Assert.False(spa.progressBar.activeSelf);
	}

	[Fact]
	public void SpaCountsARepeatedPimpleOnce()
	{
		Open("Spa");
		Tap("PimpleButton");
		// Seven touches on one pimple count once, and the hand hint stays on.
		Touch("Pimple", "pimple_1", 7);
		Assert.Equal(1, Count("sound: pimpleSucker"));
		Assert.True(Host.Find("Hand").GetComponent<UITexture>().enabled);
	}

	[Fact]
	public void PoolCleanupTakesBroomGlovesAndNetToDone()
	{
		Open("PoolCare");
		PoolCleanupPanel cleanup = Live<PoolCleanupPanel>();
		GameObject binCover = Host.Find("BinCover");
		Tap("BroomButton");
		Assert.False(Unlocked(cleanup.buttons));
		// The first leaf raises the bin cover to y 80 within 0.5 s, and after the fourth it is
		// back at 0 within 1.5 s.
		Touch("Broom", "leave_1");
		Host.Run(0.5f);
		Assert.Equal(80f, binCover.transform.localPosition.y, 1);
		for(int i = 2; i <= 4; i++)
			Touch("Broom", "leave_" + i);
		Assert.False(Host.Find("Hand").GetComponent<UITexture>().enabled);
		Host.Run(1.5f);
		Assert.Equal(0f, binCover.transform.localPosition.y, 1);
		Assert.True(Unlocked(cleanup.buttons) && Grey("BroomButton"));
		Assert.True(cleanup.particle.activeSelf);
		Assert.Equal(2, Count("sound: voice"));

		Tap("GlovesButton");
		for(int i = 1; i <= 4; i++)
			Touch("Gloves", "trash_" + i);
		Host.Run(1.5f);
		Assert.True(Unlocked(cleanup.buttons) && Grey("GlovesButton"));
		Assert.False(cleanup.doneButton.activeSelf);

		Tap("NetButton");
		// Each dirt piece is touched twice, in reverse order; 17 throwing sounds equal 4 leaves, 4
		// trash and 9 dirt, so repeats add nothing and dirt needs no order.
		for(int i = 9; i >= 1; i--)
			Touch("Net", "dirt_" + i, 2);
		Assert.Equal(17, Count("sound: garbageThrowing"));
		Host.Run(1.5f);
		Assert.True(Unlocked(cleanup.buttons) && Grey("NetButton"));
		Assert.True(cleanup.doneButton.activeSelf);
	}

	[Fact]
	public void PoolCleanupTakesLeavesAndTrashOnlyInOrderAndMovesTheHint()
	{
		Open("PoolCare");
		Tap("GlovesButton");
		// Trash must go in order: trash_3 is refused until 1 and 2 are taken, giving three sounds
		// for five touches.
		Touch("Gloves", "trash_3");
		Touch("Gloves", "trash_1");
		Touch("Gloves", "trash_3");
		Touch("Gloves", "trash_2");
		Touch("Gloves", "trash_3");
		Assert.Equal(3, Count("sound: garbageThrowing"));
		Touch("Gloves", "trash_4");
		Host.Run(1.5f);
		// Events are cleared so that the broom's sounds count from zero.
		Host.events.Clear();
		Tap("BroomButton");
		GameObject firstHint = Host.Find("leave_1").transform.GetChild(0).gameObject;
		GameObject secondHint = Host.Find("leave_2").transform.GetChild(0).gameObject;
		// Leaf 2 is refused before leaf 1, and a second touch on leaf 1 adds nothing; taking leaf
		// 1 hides its hint child, and within 0.5 s the next leaf's hint shows.
		Touch("Broom", "leave_2");
		Assert.Equal(0, Count("sound: garbageThrowing"));
		Touch("Broom", "leave_1");
		Touch("Broom", "leave_1");
		Assert.Equal(1, Count("sound: garbageThrowing"));
		Assert.False(firstHint.activeSelf);
		Host.Run(0.5f);
		Assert.True(secondHint.activeSelf);

		BroomColliderController broom = Host.Find("Broom").GetComponent<BroomColliderController>();
		// The broom's indicator can also be hidden and shown directly.
		broom.HideIndicator();
		Assert.False(broom.handIndicator.activeSelf);
		broom.ActivateIndicator();
		Assert.True(broom.handIndicator.activeSelf);
	}
}
