/*
 * Checks the player's best-score and star records, the item catalogue's image names and clones,
 * and the timed effects of the main menu and map. The timed checks advance the clock with Host.Run
 * and read object state between steps, so each assertion pins a window in which a change must have
 * happened.
 */
using UnityEngine;
using Xunit;

public class CatalogueAndEffectsTests : GameTest
{
	[Fact]
	public void PlayerKeepsTheBestScoreAndStarsPerLevelAndTheTotal()
	{
		NuttyPlayer player = GameManager.Instance.player;
		// A post returns true only when it beats the stored best: 120 on an empty level and then
		// 150 pass, but a repeated 150 and a lower 90 are refused and leave 150 stored; a level
		// never posted reads as 0.
		Assert.True(player.PostLevelScore("pool", 120));
		Assert.True(player.PostLevelScore("pool", 150));
		Assert.False(player.PostLevelScore("pool", 150));
		Assert.False(player.PostLevelScore("pool", 90));
		Assert.Equal(150, player.GetLevelScore("pool", 0));
		Assert.Equal(0, player.GetLevelScore("spa", 0));
		Assert.Equal(510, player.score);
		// Stars follow the same best-only rule, and posting them leaves the total at 510.
		Assert.True(player.PostLevelStars("pool", 2));
		Assert.False(player.PostLevelStars("pool", 1));
		Assert.Equal(2, player.GetLevelStars("pool", 0));
		Assert.Equal(0, player.GetLevelStars("spa", 0));
		Assert.Equal(510, player.score);
	}

	[Fact]
	public void CatalogueNamesAndClonesItsItems()
	{
		GameManager game = GameManager.Instance;
		// Index i holds item i+1, so dressList[2] is dress 3, whose grid name is its in-game name
		// plus _grid.
		Assert.Equal("dress_3_grid", game.dressList[2].getGridImages());
		Assert.Equal("dress_3", game.dressList[2].getInGameImage());
		Assert.Equal("bag_2_grid", game.bagList[1].getGridImages());
		Assert.Equal("shoe_6_grid", game.shoeList[5].getGridImages());
		Assert.Equal("necklace_1_grid", game.necklaceList[0].getGridImages());
		Assert.Equal("stick_1_grid", new Stick("1", "stick", "stick_1", 0, false).getGridImages());
		Assert.Equal("bottle_red_milk", game.shakeItemList[4].GetLiquidName());
		Assert.Equal("fruit_2_grid", game.shakeItemList[4].GetFruit_1());
		Assert.Equal("fruit_11_grid", game.shakeItemList[4].GetFruit_2());

		Decoration clone = new Decoration();
		// makeClone fills the passed object in place with id, name, image and lock state; a shake
		// clone also carries its liquid and both fruits.
		game.dressList[3].makeClone(ref clone);
		Assert.Equal(new[] { "4", "dress", "dress_4" }, new[] { clone.id, clone.name, clone.imageName });
		Assert.True(clone.isLocked);
		ShakeItems shake = new ShakeItems();
		game.shakeItemList[1].makeClone(ref shake);
		Assert.Equal(new[] { "shakeItems_2", "bottle_water", "fruit_10_grid", "fruit_4_grid" }, new[] { shake.imageName, shake.GetLiquidName(), shake.GetFruit_1(), shake.GetFruit_2() });

		Decoration glasses = new Decoration("108", "Glasses", "Glasses_1", 10, true);
		glasses.position = new Vector3(1, 2, 3);
		// The atlas path, grid name and in-game name are composed from id, name and image, but a
		// catalogue bag gives an empty atlas name.
		Assert.Equal("AtlasPrefabs/108/Glasses/108_Glasses_AtlasPrefab", glasses.getAtlasName());
		Assert.Equal("108_Glasses_grid_Glasses_1", glasses.getGridImageName());
		Assert.Equal("108_Glasses_Glasses_1", glasses.getInGameImageName());
		Assert.Equal(string.Empty, game.bagList[0].getAtlasName());
		Decoration copy = new Decoration();
		glasses.makeClone(ref copy);
		Assert.Equal(2f, copy.position.y);
		Assert.True(copy.isLocked);

		Decoration locked = new GameObject("Locked").AddComponent<Decoration>();
		locked.isLocked = true;
		locked.lockObject = new GameObject("Lock");
		locked.lockObject.SetActive(false);
		Decoration open = new GameObject("Open").AddComponent<Decoration>();
		open.lockObject = new GameObject("Lock");
		// One frame later each lock object follows isLocked: the locked item's lock is switched on
		// though it started inactive, and the open item's lock is switched off.
		Host.Step();
		Assert.True(locked.lockObject.activeSelf);
		Assert.False(open.lockObject.activeSelf);
	}

	[Fact]
	public void MainMenuBlinksAndTurnsTheClouds()
	{
		// Cumulative times: the eye object is hidden at 0.45 s, shown at 0.5 s, hidden by 0.7 s,
		// still hidden at 3.15 s and shown again by 3.2 s.
		GameObject eye = Host.Find("Girl").GetComponent<BlinkAction>().blinkEye;
		Host.Run(0.45f);
		Assert.False(eye.activeSelf);
		Host.Run(0.05f);
		Assert.True(eye.activeSelf);
		Host.Run(0.2f);
		Assert.False(eye.activeSelf);
		Host.Run(2.45f);
		Assert.False(eye.activeSelf);
		Host.Run(0.05f);
		Assert.True(eye.activeSelf);

		Transform cloud = Host.Find("Cloud1").transform;
		float x = cloud.localPosition.x;
		// The cloud moves right over 17 s, left in the next second, and right again one second
		// after a further 19 s.
		Host.Run(17f);
		Assert.True(cloud.localPosition.x > x);
		x = cloud.localPosition.x;
		Host.Run(1f);
		Assert.True(cloud.localPosition.x < x);
		Host.Run(19f);
		x = cloud.localPosition.x;
		Host.Run(1f);
		Assert.True(cloud.localPosition.x > x);
	}

	[Fact]
	public void MapHintSwapsEveryHalfSecondAndPouringGetsAFreshMaterialEachFrame()
	{
		Tap("Play");
		Transform hand = Host.Find("Hand").transform;
		// The hint hand sits at y 20 at 1.45 s, at 0 at 1.95 s and at 20 again at 2.45 s, checked
		// to one decimal place.
		Host.Run(1.45f);
		Assert.Equal(20f, hand.localPosition.y, 1);
		Host.Run(0.5f);
		Assert.Equal(0f, hand.localPosition.y, 1);
		Host.Run(0.5f);
		Assert.Equal(20f, hand.localPosition.y, 1);

		Renderer pouring = Host.Find("FlavorPouring").GetComponent<Renderer>();
		Material old = pouring.material;
		// After one frame the renderer holds a new material with queue 3100, and the old one
		// compares equal to null, which in the stub means it was destroyed.
		Host.Step();
		Assert.Equal(3100, pouring.material.renderQueue);
		Assert.NotSame(old, pouring.material);
		Assert.True(old == null);
	}
}
