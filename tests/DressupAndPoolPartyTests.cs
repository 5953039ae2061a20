/*
 * Drives the dress-up and pool-party screens through taps and timed steps, reading slot textures,
 * active flags and recorded events. Dress-up checks category switching, which slot a grid item
 * dresses and when Done and its popup appear. Pool party reads the requested recipe from the
 * speech bubble, taps its fruits and bottle, and follows the jug through shaking to Done,
 * including refused picks.
 */
using UnityEngine;
using Xunit;

public class DressupAndPoolPartyTests : GameTest
{
	/// <summary>
	/// Names the texture shown on a character slot, which is how these checks see what is worn.
	/// </summary>
	static string Worn(GameObject slot)
	{
		return slot.GetComponent<UITexture>().mainTexture.name;
	}

	[Fact]
	public void DressupFillsTheGridByCategoryAndDressesTheCharacter()
	{
		Open("Dressup");
		DressupPanel dressup = Live<DressupPanel>();
		UITexture firstItem = Host.Find("Item1").GetComponent<UITexture>();
		// The grid opens on dresses, so its third item puts dress_3 on and shows particles for
		// under a second.
		Tap("Item3");
		Assert.Equal("dress_3", Worn(dressup.dressOnCharacter));
		Assert.True(dressup.dressOnCharacter.GetComponent<UITexture>().enabled);
		Assert.True(dressup.particle.activeSelf);
		Assert.Equal(2, Count("sound: voice"));
		Host.Run(1f);
		Assert.False(dressup.particle.activeSelf);

		// The grid refills late after a category switch: its first cell still shows dress_1_grid
		// at 0.65 s and shows bag_1_grid by 0.75 s.
		Tap("Bag");
		Host.Run(0.65f);
		Assert.Equal("dress_1_grid", firstItem.mainTexture.name);
		Host.Run(0.1f);
		Assert.Equal("bag_1_grid", firstItem.mainTexture.name);
		Tap("Item2");
		Assert.Equal("bag_2", Worn(dressup.bagOnCharacter));
		// Done stays hidden after a dress and a bag and appears once a necklace is worn too; Next
		// then slides the grid to y -1000 within half a second.
		Assert.False(dressup.doneButton.activeSelf);

		Tap("Necklace");
		Host.Run(0.75f);
		Tap("Item6");
		Assert.Equal("necklace_6", Worn(dressup.necklaceOnCharacter));
		Assert.True(dressup.doneButton.activeSelf);
		Tap("Next");
		Host.Run(0.5f);
		Assert.Equal(-1000f, dressup.grid.transform.localPosition.y, 1);
	}

	[Fact]
	public void DressupIgnoresTheSameCategoryUntilTheGridRefillsAndDressesTheSelectedSlot()
	{
		Open("Dressup");
		DressupPanel dressup = Live<DressupPanel>();
		// The second Shoe tap falls while the grid refills and records no hit, but a tap one
		// second later does.
		Tap("Shoe");
		Tap("Shoe");
		Host.Run(1f);
		Assert.Equal(1, Count("hit: Gameplay / Button / Shoe Button"));
		Tap("Shoe");
		Assert.Equal(2, Count("hit: Gameplay / Button / Shoe Button"));
		Host.Run(1f);
		Tap("Item4");
		Assert.Equal("shoe_4", Worn(dressup.shoeOnCharacter));
		// No dress was picked, so the dress slot's texture stays disabled.
		Assert.False(dressup.dressOnCharacter.GetComponent<UITexture>().enabled);
	}

	[Fact]
	public void DonePopupHidesTheGameplayAndNoOrYesCloseIt()
	{
		Open("Dressup");
		DressupPanel dressup = Live<DressupPanel>();
		// The panel's first child is the gameplay layer that the popup hides.
		GameObject gamePlay = dressup.transform.GetChild(0).gameObject;
		Tap("Necklace");
		Host.Run(0.75f);
		Tap("Item1");
		Tap("Done");
		PopupPanel popup = Live<PopupPanel>();
		Assert.False(gamePlay.activeSelf);
		Tap("No");
		// No closes the popup between 1.4 s and 1.5 s and brings the gameplay back, while Yes
		// destroys the panel within 1.5 s and leaves the map live.
		Host.Run(1.4f);
		Assert.True(popup.gameObject.activeSelf);
		Host.Run(0.1f);
		Assert.False(popup.gameObject.activeSelf);
		Assert.True(gamePlay.activeSelf);

		Tap("Done");
		Tap("Yes");
		Host.Run(1.5f);
		Assert.True(dressup == null);
		Assert.True(Live<MapSelectionPanel>() != null);
	}

	static ShakeItems Recipe(PoolPartyPanel party)
	{
		// The jug must show the bubble's name with _set turned into _mixture; the part after the
		// first underscore picks the recipe, so a name such as a_2_set gives shakeItemList[1].
		string set = party.speechBubbleItemToMake.GetComponent<UITexture>().mainTexture.name;
		Assert.Equal(set.Replace("_set", "_mixture"), party.liquidInJug.GetComponent<UITexture>().mainTexture.name);
		return GameManager.Instance.shakeItemList[int.Parse(set.Split('_')[1]) - 1];
	}

	static string Button(string textureName)
	{
		// Turns a grid name into the button name, so fruit_8_grid becomes fruit_8.
		return textureName.Replace("_grid", "");
	}

	[Fact]
	public void PoolPartyMakesTheRecipesShakeAndShowsDone()
	{
		Open("PoolParty");
		PoolPartyPanel party = Live<PoolPartyPanel>();
		ShakeItems recipe = Recipe(party);
		Host.Run(1.5f);
		Assert.Equal(150f, party.jugCover.transform.localPosition.y, 1);

		// The second fruit is tapped first, so the two fruits may come in either order; each drop
		// records a sound and shows no cross.
		Tap(Button(recipe.GetFruit_2()));
		Tap(Button(recipe.GetFruit_1()));
		Assert.Equal(2, Count("sound: anyFruitDrop"));
		Assert.False(party.cross.activeSelf);
		Tap(recipe.GetLiquidName());
		Host.Run(1f);
		// A second after the liquid, the dropped fruit's clone has fallen to y -20 and one pouring
		// sound is recorded, whichever bottle the recipe uses.
		Assert.Equal(-20f, Host.Find(Button(recipe.GetFruit_1()) + "(Clone)").transform.localPosition.y, 1);
		Assert.Equal(1, Count("sound: milkPouring"));
		GameObject jugButton = party.jugOnButton.transform.GetChild(0).gameObject;
		// The jug button shows only between 1 s and 3 s after the liquid.
		Assert.False(jugButton.activeSelf);
		Host.Run(2f);
		Assert.True(jugButton.activeSelf);

		// The cover is back at 0 and Done still hidden at 3.4 s; by 3.5 s Done shows, the
		// particles stop, the grinder has sounded twice and the fruit clone has faded to alpha 0.
		Tap("JugButton");
		Assert.False(jugButton.activeSelf);
		Assert.True(party.liquidInJug.activeSelf);
		Assert.True(party.particle.activeSelf);
		Host.Run(3.4f);
		Assert.False(party.doneButton.activeSelf);
		Assert.Equal(0f, party.jugCover.transform.localPosition.y, 1);
		Host.Run(0.1f);
		Assert.True(party.doneButton.activeSelf);
		Assert.False(party.particle.activeSelf);
		Assert.Equal(2, Count("sound: grinderLoop"));
		Assert.Equal(0f, Host.Find(Button(recipe.GetFruit_1()) + "(Clone)").GetComponent<UITexture>().alpha, 2);
	}

	[Fact]
	public void PoolPartyCrossesAWrongOrRepeatedPickAndClosesTheJugOnce()
	{
		Open("PoolParty");
		PoolPartyPanel party = Live<PoolPartyPanel>();
		ShakeItems recipe = Recipe(party);
		// Picks a fruit and a bottle outside the recipe: fruit_5 when the recipe uses fruit_1, and
		// red milk when it uses water.
		string wrongFruit = recipe.GetFruit_1() == "fruit_1_grid" || recipe.GetFruit_2() == "fruit_1_grid" ? "fruit_5" : "fruit_1";
		string wrongBottle = recipe.GetLiquidName() == "bottle_water" ? "bottle_red_milk" : "bottle_water";
		// A wrong fruit shows the cross, which clears within 2 s; the right fruit tapped twice and
		// a wrong bottle show it again.
		Tap(wrongFruit);
		Assert.True(party.cross.activeSelf);
		Host.Run(2f);
		Assert.False(party.cross.activeSelf);
		Tap(Button(recipe.GetFruit_1()));
		Tap(Button(recipe.GetFruit_1()));
		Assert.True(party.cross.activeSelf);
		Host.Run(2f);
		Tap(wrongBottle);
		Assert.True(party.cross.activeSelf);
		Host.Run(3f);
		// Of these picks only the first correct fruit drops, and nothing is poured.
		Assert.Equal(1, Count("sound: anyFruitDrop"));
		Assert.Equal(0, Count("sound: milkPouring"));

		int shimmers = Count("sound: shimmer");
		// Liquid before the second fruit, then the fruit and the liquid again, give one shimmer in
		// all, and a later wrong fruit adds none.
		Tap(recipe.GetLiquidName());
		Tap(Button(recipe.GetFruit_2()));
		Tap(recipe.GetLiquidName());
		Host.Run(3f);
		Assert.Equal(shimmers + 1, Count("sound: shimmer"));
		Tap(wrongFruit);
		Assert.Equal(shimmers + 1, Count("sound: shimmer"));
	}
}
