/*
 * Checks level 3: the spoon goes six times between jar and pot, then Try3, Try2 and Try1 in turn
 * are dragged to one spot and on to the pot, which loads level 4. Misses, and trays dragged before
 * their turn, take nothing.
 */
using UnityEngine;
using Xunit;

public class SugarMeltingTests : GameTest
{
	/// <summary>Six spoon drops, from the jar (left) to the pot (right) and back.</summary>
	static void SpoonDrops()
	{
		for (int drop = 0; drop < 6; drop++) {
			// Drop 0 lifts the spoon from its rest point. After that, even drops end at the jar
			// spot and odd drops at the pot spot; for example, drop 1 drags from -2.728 0.485 to
			// 1.5 0 and the spoon snaps to 0.8 0.24.
			string from = drop == 0 ? "-2.7 -1.6" : drop % 2 == 0 ? "0.8 0.24" : "-2.728 0.485";
			Do("drag " + from + (drop % 2 == 0 ? " -2.3 0.3" : " 1.5 0"), "wait 0.2");
			if (drop % 2 == 0)
				AssertAt("Spoon", -2.728395f, 0.4848478f);
			else
				AssertAt("Spoon", 0.8f, 0.24f);
		}
	}

	[Fact]
	public void TheSpoonThenEachTrayInTurnEndInLevel4()
	{
		Do("load 3");
		SpoonDrops();
		foreach (string tray in new[] { "Try3", "Try2", "Try1" }) {
			Assert.Equal(3, Application.loadedLevel);
			Do("drag 20.06 1.8 17.2 0.3", "wait 0.2");
			AssertAt(tray, 17.28f, 0.23f);
			Do("drag 17.28 0.23 22.4 -0.5", "wait 0.2");
		}
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void MissesAndTargetsNotYetArmedTakeNothing()
	{
		Do("load 3");
		// The spoon on the pot at step 1, then outside every target.
		foreach (string miss in new[] { "drag -2.7 -1.6 1.5 0", "drag -2.7 -1.6 0 3" }) {
			// The arrow is moved away first, so each miss is seen to put it back.
			Find("Arrow").transform.position = new Vector3(9f, 9f, 0f);
			Do(miss);
			AssertAt("Spoon", -2.7f, -1.6f);
			AssertAt("Arrow", -2.723f, -0.795f);
			Assert.True(Draggable("Spoon"));
		}
		// After both misses, only the first spoon step's flags are on.
		Assert.Equal("spoon1set spoon1up spoon1down ", FlagsOn("spoon", "Sugar"));
		// A tray before its turn.
		Do("drag 20.06 1.8 17.2 0.3");
		AssertAt("Try3", 20.06f, 1.8f);

		SpoonDrops();
		// After the six drops, no spoon or Sugar flag is left on, and only the first tray's flags
		// are.
		Assert.Equal("", FlagsOn("spoon", "Sugar"));
		Assert.Equal("tray1 tray1up tray1down ", FlagsOn("tray"));
	}
}
