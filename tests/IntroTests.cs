/*
 * Loads level 0 and checks that the letters scale up in turn, that the hat animation ends on its
 * last frame, and that the main menu reaches the origin.
 */
using UnityEngine;
using Xunit;

public class IntroTests : GameTest
{
	[Fact]
	public void TheLettersScaleInTurnThenTheHatPlaysAndTheMenuComesIn()
	{
		Do("load 0");
		// Steps at most 100 frames until Kids reaches full scale, so Fun can be caught still at
		// zero.
		for (int frame = 0; frame < 100 && Find("Kids").transform.localScale.x != 1f; frame++)
			Player.Frame();
		Assert.Equal(0f, Find("Fun").transform.localScale.x);
		Do("wait 4");
		foreach (string letter in new[] { "Kids", "Fun", "Studio", "PlayBtn" }) {
			Assert.Equal(1f, Find(letter).transform.localScale.x);
			Assert.Equal(1f, Find(letter).transform.localScale.y);
		}
		tk2dSpriteAnimator hat = Find("HatAnim").GetComponent<tk2dSpriteAnimator>();
		Assert.False(hat.Playing);
		Assert.Equal(hat.DefaultClip.frames - 1, hat.CurrentFrame);
		AssertAt("MainMenu", 0f, 0f);
	}
}
