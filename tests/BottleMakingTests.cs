/*
 * Level 5 is driven through host command lines. Each bottle is dragged from its home into the
 * filler, and its slot is checked. It is then dragged from that slot toward the box. Drops that
 * miss are checked too: a missed filler drop returns the bottle home at its small scale, while a
 * missed box drop leaves it where it was.
 */
using UnityEngine;
using Xunit;

public class BottleMakingTests : GameTest
{
	static readonly float[] homes = { -2.524439f, -2.257f, -1.98f, -1.66f };
	static readonly float[] fillerSlots = { 3.64f, 2.76f, 1.82f, 0.9594564f };
	static readonly float[] boxSlots = { 22.86019f, 23.69f, 24.5f, 25.35f };

	static void IntoTheFiller()
	{
		for (int i = 0; i < 4; i++) {
			Do("drag " + homes[i] + " 0.6 1.6 -0.5");
			// Positions are compared to three decimal places.
			Assert.Equal(fillerSlots[i], Find("Bottle" + (i + 1)).transform.position.x, 3);
		}
	}

	[Fact]
	public void FourBottlesIntoTheFillerThenIntoTheBoxEndInLevel6()
	{
		Do("load 5");
		IntoTheFiller();
		for (int i = 0; i < 4; i++) {
			Do("drag " + fillerSlots[i] + " -0.12 24 -1");
			// Only three box slots are checked, because the fourth drop loads level 6 at the end
			// of its frame, and that level has no bottles.
			if (i < 3)
				AssertAt("Bottle" + (i + 1), boxSlots[i], -1.098677f);
		}
		Assert.Equal(6, Application.loadedLevel);
	}

	[Fact]
	public void AMissedFillerShrinksTheBottleBackAndAMissedBoxDoesNot()
	{
		Do("load 5", "drag -2.524439 0.6 0 3");
		AssertAt("Bottle1", -2.524439f, 0.6f);
		Assert.Equal(0.2949488f, Find("Bottle1").transform.localScale.x);
		Assert.Equal(3, Find("Bottle1").GetComponent<tk2dSprite>().SortingOrder);
		IntoTheFiller();
		Do("drag 3.64 -0.13 10 3");
		AssertAt("Bottle1", 3.64f, -0.13f);
		Assert.Equal(1f, Find("Bottle1").transform.localScale.x);
		AssertAt("Arrow", 19.05f, 1.66f);
	}
}
