/*
 * Loads level 1 and checks that the flavour starts at 1, that the bottles settle in a row with the
 * shine playing, and that picking yellow stores 3 and shows an interstitial.
 */
using UnityEngine;
using Xunit;

public class FlavourTests : GameTest
{
	[Fact]
	public void TheBottlesBounceInAndAPickStoresTheFlavourThenLoadsLevel2()
	{
		Do("load 1");
		Assert.Equal(1, GameManager.Instance.flavour);
		Assert.Equal(-0.07f, Find("GreenBottle").GetComponent<BoxCollider>().center.x);
		Assert.Equal(3.53f, Find("RedBottle").GetComponent<BoxCollider>().size.y);
		Assert.Equal(0.1f, Find("YellowBottle").GetComponent<BoxCollider>().center.x);
		Assert.Equal(0.82f, Find("YellowBottle").GetComponent<BoxCollider>().size.x);
		Do("wait 3");
		AssertAt("GreenBottle", 0.66f, -0.11f);
		AssertAt("RedBottle", 1.5f, -0.11f);
		AssertAt("YellowBottle", 2.36f, -0.11f);
		Assert.Equal(2, Find("ShineParticle").GetComponent<Renderer>().sortingOrder);
		Assert.Contains("ShineParticle: sparkle plays", Printed);

		Find("SelectionFlavour").SendMessage("yellowFlavr", 3);
		Assert.Equal(3, GameManager.Instance.flavour);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Contains("interstitial would show", Printed);
		// Level 2 only loads on the frame after the pick, not during the message.
		Player.Frame();
		Assert.Equal(2, Application.loadedLevel);
	}
}
