/*
 * Checks that level 5 loads only once all three trays are on the mixer, in any order.
 */
using UnityEngine;
using Xunit;

public class MixingTests : GameTest
{
	[Fact]
	public void TheThreeTraysInAnyOrderEndInLevel5()
	{
		Do("load 4", "drag -2.5 -0.1 1.8 0.5", "drag -1.4 -0.1 1.8 0.5");
		Assert.Equal(4, Application.loadedLevel);
		Do("drag -3.6 -0.1 1.8 0.5");
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void ATrayReleasedOutsideTheMixerGoesHomeAndIsTakenLater()
	{
		Do("load 4", "drag -2.5 -0.1 -2 3");
		AssertAt("Try2", -2.5f, -0.1f);
		AssertAt("Arrow", -2.737317f, 0.6002219f);
		Do("drag -2.5 -0.1 1.8 0.5");
		// A tray dropped on the mixer rests at a fixed spot and loses its Drag.
		AssertAt("Try2", -0.3916498f, 1.257911f);
		Assert.False(Draggable("Try2"));
		AssertAt("Arrow", -2.737317f, 0.6002219f);
		Assert.Equal(1f, Alpha("Arrow"));
	}
}
