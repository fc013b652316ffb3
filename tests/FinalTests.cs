/*
 * Drives level 6 through host commands and checks the final scene. The three boxes can only be
 * dragged in a fixed order, and each drop fades its box and prints a sparkle and then a sound.
 * Once all three are on, the truck drives right with the camera trailing it and the tyres turning,
 * until it stops and the end buttons settle. A box dragged out of turn or released off target
 * stays where it was and brings in the arrow, and the home, replay and rate buttons each act.
 */
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class FinalTests : GameTest
{
	[Fact]
	public void TheBoxesGoOnTheTruckInTurnAndItDrivesOff()
	{
		Do("load 6", "wait 0.6");
		Assert.Contains("Chartboost ad would show", Printed);
		Assert.True(Find("Play2").GetComponent<tk2dSpriteAnimator>().Playing);
		string[] boxes = { "Box3", "Box2", "Box1" };
		string[] drops = { "drag -3.2 -1.2 -0.3 -0.7", "drag -3.2 -2.4 -0.3 -0.7", "drag -2 -2.6 -0.3 -0.7" };
		// Only the current box has a Drag, so box i is draggable and the next one is not until box
		// i is dropped.
		for (int i = 0; i < 3; i++) {
			Assert.True(Draggable(boxes[i]));
			if (i < 2)
				Assert.False(Draggable(boxes[i + 1]));
			Do(drops[i]);
			Assert.Equal(0f, Alpha(boxes[i]));
			// Each drop adds one sparkle-then-sound pair, so after box i there are i + 1 matches.
			Assert.Equal(i + 1, Regex.Matches(Printed, "TaskParticle: sparkle plays\\s+TaskSound: sound plays").Count);
		}
		Do("wait 5");
		float truck = Find("Truck").transform.position.x;
		Assert.InRange(truck, 2f, 40f);
		// While the truck moves, the camera stays 1.5 to 1.7 units left of it.
		Assert.InRange(Find("tk2dCamera").transform.position.x, truck - 1.7f, truck - 1.5f);
		Assert.InRange(Find("Tyre1").transform.eulerAngles.z, -1080f, -600f);
		Do("wait 10");
		AssertAt("Truck", 40.95f, -1.18f);
		AssertAt("tk2dCamera", 39.29f, 0f);
		float tyre = Find("Tyre2").transform.eulerAngles.z;
		Do("wait 1");
		// A second later the tyre angle has not changed, so the tyres stop once the truck stops.
		Assert.Equal(tyre, Find("Tyre2").transform.eulerAngles.z);
		Assert.Contains("SceneParticle: sparkle plays", Printed);
		Assert.Contains("SceneSOund: sound plays", Printed);
		AssertAt("HomeBtn", 35.6f, 2.16f);
		AssertAt("ReplayBtn", 35.6f, 0.66f);
		AssertAt("RateBtn", 35.6f, -0.92f);
	}

	[Fact]
	public void DragRulesOnTheTruck()
	{
		Do("load 6", "wait 0.6");
		string heard = "";
		Drag drag = Find("Box3").GetComponent<Drag>();
		drag.ActionDownEvent += () => heard += "down ";
		drag.ActionMoveEvent += () => heard += "move ";
		drag.ActionUpEvent += () => heard += "up";
		// Box2 before Box3 is in.
		Do("drag -3.2 -2.4 -0.3 -0.7");
		AssertAt("Box2", -3.2f, -2.4f);
		// Box3 released outside the target.
		Do("drag -3.2 -1.2 -2 1");
		// One drag fires down, move and up once each, in that order.
		Assert.Equal("down move up", heard);
		AssertAt("Box3", -3.2f, -1.2f);
		Assert.Equal(1f, Alpha("Arrow"));
		AssertAt("Arrow", -3.694f, -1.843f);
		Do("wait 0.2");
		// After 0.2 s the arrow has moved right from where it appeared.
		Assert.InRange(Find("Arrow").transform.position.x, -3.6f, -1f);
	}

	[Fact]
	public void HomeReplayAndRateButtons()
	{
		Do("load 6", "send FinalScene homeBtn");
		Assert.Equal(0, Application.loadedLevel);

		Do("load 6");
		foreach (FieldInfo flag in typeof(GameManager).GetFields())
			flag.SetValue(GameManager.Instance, flag.FieldType == typeof(bool) ? (object)true : 5);
		Do("send FinalScene replayBtn");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal("", FlagsOn(""));
		Assert.Equal(1, GameManager.Instance.handle);

		Do("load 6", "send FinalScene rateBtn");
		Assert.Contains("rate-us page would open", Printed);
	}
}
