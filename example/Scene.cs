// The host's part of the start, standing in for the engine's scene files: it builds in code the
// objects of the game's scene and its screen prefabs, with the components, children, tags, clips,
// textures and wiring (button handlers, tween receivers) that the scripts read. The tests build
// the same scene through it.
using System.Reflection;
using UnityEngine;

public static class Scene
{
	public static void Build()
	{
		GameObject gameManagerObject = Make("GameManager", null);
		gameManagerObject.tag = "GameManager";
		GameManager gameManager = gameManagerObject.AddComponent<GameManager>();
		// The player sits on the GameManager's own object and is wired in directly.
		gameManager.player = gameManagerObject.AddComponent<NuttyPlayer>();
		gameManager.initialState = GameManager.GameState.MainMenuPanel;

		GameObject soundObject = Make("SoundManager", null);
		SoundManager sound = soundObject.AddComponent<SoundManager>();
		sound.inGameLoopAudioSource = soundObject.AddComponent<AudioSource>();
		// Every public AudioClip field gets a clip named after the field, so a recorded sound
		// reads as the field's name, such as "sound: anyFruitDrop".
		foreach(FieldInfo field in typeof(SoundManager).GetFields())
		{
			if(field.FieldType == typeof(AudioClip))
				field.SetValue(sound, Named<AudioClip>(field.Name));
		}
		gameManager.soundManager = sound;

		GameObject mainCamera = Make("Main Camera", null);
		mainCamera.tag = "MainCamera";
		mainCamera.AddComponent<Camera>();

		MenuManager menuManager = Make("MenuManager", null).AddComponent<MenuManager>();
		// Each prefab carries its own state, set in Screen.
		menuManager.menuPrefabs = new BaseMenu[] { MainMenu(), Map(), Quit(), Feedback(), Dressup(), Spa(), PoolParty(), PoolCleanup() };
	}

	static BaseMenu MainMenu()
	{
		MainMenuPanel menu = Screen<MainMenuPanel>("MainMenu", GameManager.GameState.MainMenuPanel);
		GameObject root = menu.gameObject;
		// The handler is built from the button name: "Play" calls OnPlayButtonClicked on the menu,
		// so renaming a button changes the method it calls.
		foreach(string name in new string[] { "Play", "DailyBonus", "Feedback", "Store", "MoreFun", "PrivacyPolicy" })
			Button(name, root, root, "On" + name + "ButtonClicked");
		BlinkAction blink = Make("Girl", root).AddComponent<BlinkAction>();
		blink.blinkEye = Make("Eye", blink.gameObject, false);
		CloudMovementGimic clouds = Make("Clouds", root).AddComponent<CloudMovementGimic>();
		clouds.cloud_1 = Make("Cloud1", clouds.gameObject);
		// The two clouds cross the screen in opposite directions over 20 s and wait for the menu's
		// pop-in to start them.
		Move(clouds.cloud_1, 20f, V(-400, 300), V(400, 300), false);
		clouds.cloud_2 = Make("Cloud2", clouds.gameObject);
		Move(clouds.cloud_2, 20f, V(400, 250), V(-400, 250), false);
		// The menu pops in, and its arrival starts the clouds once.
		Scale(root, 0.5f, V(0, 0), V(1, 1), true, clouds.gameObject, "PlayForwardMovement");
		return menu;
	}

	static BaseMenu Map()
	{
		MapSelectionPanel map = Screen<MapSelectionPanel>("Map", GameManager.GameState.MapPanel);
		GameObject root = map.gameObject;
		Button("Back", root, root, "OnBackButtonPressed");
		Button("Next", root, root, "OnNextButtonPressed");
		foreach(string name in new string[] { "Spa", "Dressup", "PoolParty", "PoolCare" })
			Button(name, root, root, "On" + name + "ButtonPressed");
		// The hand is itself a button: tapping it calls DestroyHand on the map.
		map.handIndicator = Button("Hand", root, root, "DestroyHand");
		map.handIndicator.AddComponent<UITexture>();
		// It bobs from 0 to 20 over 0.5 s; the map test expects it at either end every half
		// second.
		Move(map.handIndicator, 0.5f, V(0, 0), V(0, 20), false);
		map.handIndicator.AddComponent<HandIndicator>().handIndicator = map.handIndicator;
		map.flavorPouringParticle = Make("FlavorPouring", root);
		map.flavorPouringParticle.AddComponent<ParticleSystem>();
		map.flavorPouringParticle.AddComponent<Renderer>().sharedMaterial = new Material("FlavorPouring");
		// After one frame the pouring renderer holds a new material with this queue, and the old
		// one is destroyed, as the map test checks.
		map.flavorPouringParticle.AddComponent<SetRenderQueue>().renderQueue = 3100;
		return map;
	}

	static BaseMenu Quit()
	{
		QuitPanel quit = Screen<QuitPanel>("Quit", GameManager.GameState.Quit);
		Scale(quit.gameObject, 0.5f, V(0, 0), V(1, 1), true, null, null);
		Button("Yes", quit.gameObject, quit.gameObject, "OnYesButtonClicked");
		Button("No", quit.gameObject, quit.gameObject, "OnNoButtonClicked");
		return quit;
	}

	static BaseMenu Feedback()
	{
		FeedbackPanel feedback = Screen<FeedbackPanel>("Feedback", GameManager.GameState.Feedback);
		feedback.AndroidBundleID = "com.example.game";
		Scale(feedback.gameObject, 0.5f, V(0, 0), V(1, 1), true, null, null);
		foreach(string name in new string[] { "Yes", "No", "Later" })
			Button(name, feedback.gameObject, feedback.gameObject, "On" + name + "ButtonClicked");
		return feedback;
	}

	static BaseMenu Dressup()
	{
		DressupPanel dressup = Screen<DressupPanel>("Dressup", GameManager.GameState.DressupPanel);
		GameObject root = dressup.gameObject;
		// Gameplay must stay the root's first child: the popup test reads it as child 0.
		GameObject gamePlay = Make("Gameplay", root);
		foreach(string name in new string[] { "Back", "Next" })
			Button(name, gamePlay, root, "On" + name + "ButtonPressed");
		foreach(string name in new string[] { "Dress", "Bag", "Shoe", "Necklace" })
			Button(name, gamePlay, root, "On" + name + "ButtonClicked");
		dressup.grid = Make("Grid", gamePlay).AddComponent<UIGrid>();
		// The grid slides up from -600 to 0 over 0.5 s and starts at once.
		Move(dressup.grid.gameObject, 0.5f, V(0, -600), V(0, 0), true);
		for(int i = 1; i <= 6; i++)
		{
			GameObject item = Button("Item" + i, dressup.grid.gameObject, root, "OnGridButtonClicked");
			// Resources.Load gives null where no file exists, and then the item has no texture.
			item.AddComponent<UITexture>().mainTexture = Resources.Load("GridItemsDressup/Dress/dress_" + i + "_grid") as Texture;
		}
		dressup.character = Make("Character", gamePlay);
		// The slots' textures start disabled and show only once something is worn.
		dressup.dressOnCharacter = Slot("DressSlot", dressup.character);
		dressup.bagOnCharacter = Slot("BagSlot", dressup.character);
		dressup.shoeOnCharacter = Slot("ShoeSlot", dressup.character);
		dressup.necklaceOnCharacter = Slot("NecklaceSlot", dressup.character);
		dressup.particle = Make("Particle", gamePlay, false);
		dressup.doneButton = Popup(root, gamePlay);
		return dressup;
	}

	static BaseMenu PoolParty()
	{
		PoolPartyPanel party = Screen<PoolPartyPanel>("PoolParty", GameManager.GameState.PoolPartyPanel);
		GameObject root = party.gameObject;
		GameObject gamePlay = Make("Gameplay", root);
		Button("Back", gamePlay, root, "OnBackButtonPressed");
		party.speechBubbleItemToMake = Make("SpeechBubble", gamePlay);
		party.speechBubbleItemToMake.AddComponent<UITexture>();
		party.liquidInJug = Make("LiquidInJug", gamePlay, false);
		party.liquidInJug.AddComponent<UITexture>();
		party.jugCover = Make("JugCover", gamePlay);
		Move(party.jugCover, 0.5f, V(0, 0), V(0, 150), false);
		Turn(party.jugCover, 0.5f, V(0, 0), V(0, 30));
		party.liquidSplash = Make("LiquidSplash", gamePlay);
		Scale(party.liquidSplash, 0.5f, V(0, 0), V(1, 1), false, null, null);
		party.jugOnButton = Make("Jug", gamePlay);
		// The jug's button grinds the shake and bursts the particle.
		GameObject jugButton = Button("JugButton", party.jugOnButton, root, "OnJugButtonPressed");
		UIButtonMessage particleMessage = jugButton.AddComponent<UIButtonMessage>();
		particleMessage.target = root;
		particleMessage.functionName = "EnableParticle";
		jugButton.SetActive(false);
		for(int i = 1; i <= 11; i++)
		{
			// A fruit's button name is its texture name without "_grid", which is how the tests
			// find it from a recipe.
			GameObject fruit = Button("fruit_" + i, gamePlay, root, "OnGridButtonClicked");
			fruit.AddComponent<UITexture>().mainTexture = Named<Texture>("fruit_" + i + "_grid");
			Fade(fruit);
		}
		foreach(string name in new string[] { "bottle_white_milk", "bottle_water", "bottle_red_milk" })
		{
			// A bottle's name equals the liquid name a recipe gives, so a recipe's liquid taps its
			// bottle directly.
			GameObject bottle = Button(name, gamePlay, root, "OnBottleClicked");
			bottle.AddComponent<UITexture>().mainTexture = Named<Texture>(name);
			Move(bottle, 1f, V(0, 0), V(-100, 150), false);
			Turn(bottle, 1f, V(0, 0), V(0, -90));
		}
		party.cross = Make("Cross", gamePlay, false);
		party.particle = Make("Particle", gamePlay, false);
		party.doneButton = Popup(root, gamePlay);
		return party;
	}

	static BaseMenu Spa()
	{
		SpaPanel spa = Screen<SpaPanel>("Spa", GameManager.GameState.SpaPanel);
		GameObject root = spa.gameObject;
		GameObject gamePlay = Make("Gameplay", root);
		Button("Back", gamePlay, root, "OnBackButtonPressed");
		spa.buttons = ToolButtons(gamePlay, root, "Wax", "Pimple", "Sunblock");
		spa.progressBar = Make("ProgressBar", gamePlay, false);
		spa.progressBar.transform.localPosition = V(-818, 0);
		// The one fill is shared by the wax and sunblock controllers.
		GameObject fill = Make("Fill", Make("Bar", spa.progressBar));
		spa.creamPanel = Make("CreamPanel", gamePlay);
		// The cream panel starts fully transparent.
		spa.creamPanel.AddComponent<UIPanel>().alpha = 0f;
		for(int i = 1; i <= 3; i++)
			Item("WaxCream" + i, spa.creamPanel, "wax_cream");
		spa.waxHair = Make("WaxHair", gamePlay);
		for(int i = 1; i <= 7; i++)
			Scale(Item("pimple_" + i, gamePlay, "pimple_" + i), 0.5f, V(1, 1), V(0, 0), false, null, null);
		spa.mask = Make("SunblockPanel", gamePlay);
		spa.mask.AddComponent<UIPanel>().alpha = 0f;
		Fade(spa.mask);
		for(int i = 1; i <= 3; i++)
			Item("SunblockArea" + i, spa.mask, "sun_block_mask");
		GameObject drop = Make("Drop", gamePlay, false);
		spa.stripePanel = Make("StripePanel", gamePlay, false);
		Move(Make("Stripe", spa.stripePanel), 0.5f, V(0, -200), V(0, 0), true);
		spa.particle = Make("Particle", gamePlay, false);

		spa.draggableToolWax = Tool("Wax", gamePlay, root, "StartRippingHair");
		// Tool makes the touching part first and the hand second, so child 0 and child 1 depend on
		// that order.
		WaxColliderController wax = Child(spa.draggableToolWax, 0).AddComponent<WaxColliderController>();
		wax.handIndicator = Child(spa.draggableToolWax, 1);
		wax.pbFill = fill;
		wax.maskPanel = spa.creamPanel;
		spa.draggableToolPimpleRemover = Tool("Pimple", gamePlay, root, "EnableColliders");
		PimpleColliderController pimple = Child(spa.draggableToolPimpleRemover, 0).AddComponent<PimpleColliderController>();
		pimple.handIndicator = Child(spa.draggableToolPimpleRemover, 1);
		spa.draggableToolSunblock = Tool("Sunblock", gamePlay, root, "RemoveMask");
		SunblockColliderController sunblock = Child(spa.draggableToolSunblock, 0).AddComponent<SunblockColliderController>();
		sunblock.handIndicator = Child(spa.draggableToolSunblock, 1);
		sunblock.pbFill = fill;
		sunblock.drop = drop;
		spa.doneButton = Popup(root, gamePlay);
		return spa;
	}

	static BaseMenu PoolCleanup()
	{
		PoolCleanupPanel cleanup = Screen<PoolCleanupPanel>("PoolCleanup", GameManager.GameState.PoolCleanupPanel);
		GameObject root = cleanup.gameObject;
		GameObject gamePlay = Make("Gameplay", root);
		Button("Back", gamePlay, root, "OnBackButtonPressed");
		cleanup.buttons = ToolButtons(gamePlay, root, "Broom", "Gloves", "Net");
		GameObject binCover = Make("BinCover", gamePlay);
		Move(binCover, 0.5f, V(0, 0), V(0, 80), false);
		cleanup.particle = Make("Particle", gamePlay, false);

		cleanup.draggableToolBroom = Tool("Broom", gamePlay, root, "EnableColliders");
		BroomColliderController broom = Child(cleanup.draggableToolBroom, 0).AddComponent<BroomColliderController>();
		broom.handIndicator = Child(cleanup.draggableToolBroom, 1);
		// Broom and gloves share one bin cover with its 0.5 s lift to 80.
		broom.binCover = binCover;
		broom.activeIndicator = Litter("leave", gamePlay, broom.gameObject);
		cleanup.draggableToolGloves = Tool("Gloves", gamePlay, root, "EnableColliders");
		GlovesColliderController gloves = Child(cleanup.draggableToolGloves, 0).AddComponent<GlovesColliderController>();
		gloves.handIndicator = Child(cleanup.draggableToolGloves, 1);
		gloves.binCover = binCover;
		gloves.activeIndicator = Litter("trash", gamePlay, gloves.gameObject);
		cleanup.draggableToolNet = Tool("Net", gamePlay, root, "EnableColliders");
		PoolNetColliderController net = Child(cleanup.draggableToolNet, 0).AddComponent<PoolNetColliderController>();
		net.handIndicator = Child(cleanup.draggableToolNet, 1);
		for(int i = 1; i <= 9; i++)
		{
			GameObject dirt = Item("dirt_" + i, gamePlay, "dirt_" + i);
			Move(dirt, 0.5f, V(0, 0), V(0, -100), false);
			Scale(dirt, 0.5f, V(1, 1), V(0, 0), false, null, null);
		}
		cleanup.doneButton = Popup(root, gamePlay);
		return cleanup;
	}

	/// <summary>
	/// Four items that go into the bin in order: only the first collider is on and only its hint
	/// (child 0) shows; each item's shrink arriving shows the tool's next hint. Gives the first hint.
	/// </summary>
	static GameObject Litter(string name, GameObject parent, GameObject tool)
	{
		GameObject firstHint = null;
		for(int i = 1; i <= 4; i++)
		{
			GameObject item = Item(name + "_" + i, parent, name + "_" + i);
			// Only the first item's collider is on, so the litter goes in order.
			item.GetComponent<BoxCollider>().enabled = i == 1;
			GameObject hint = Make("Hint", item, i == 1);
			if(i == 1)
				firstHint = hint;
			Move(item, 0.5f, V(0, 0), V(0, 80), false);
			// Each shrink that arrives calls UpdateIndicator on the tool.
			Scale(item, 0.5f, V(1, 1), V(0, 0), false, tool, "UpdateIndicator");
		}
		return firstHint;
	}

	/// <summary>
	/// The done popup, outside the gameplay panel that it hides; gives the Done button that opens it.
	/// </summary>
	static GameObject Popup(GameObject root, GameObject gamePlay)
	{
		// The popup starts hidden; the Done button opens it.
		PopupPanel popup = Make("Popup", root, false).AddComponent<PopupPanel>();
		popup.gamePlayPanel = gamePlay;
		Scale(popup.gameObject, 0.5f, V(0, 0), V(1, 1), true, null, null);
		// Yes and No call the popup itself, not the screen.
		Button("Yes", popup.gameObject, popup.gameObject, "OnYesButtonClicked");
		Button("No", popup.gameObject, popup.gameObject, "OnNoButtonClicked");
		// Done starts hidden inside Gameplay, and UIButtonActivate opens the popup from it.
		GameObject done = Make("Done", gamePlay, false);
		done.AddComponent<BoxCollider>();
		done.AddComponent<UIButtonActivate>().target = popup.gameObject;
		return done;
	}

	/// <summary>
	/// The row of tool buttons, each with the sprite that greys once its tool is used.
	/// </summary>
	static GameObject ToolButtons(GameObject gamePlay, GameObject root, params string[] tools)
	{
		GameObject buttons = Make("Buttons", gamePlay);
		foreach(string name in tools)
			Button(name + "Button", buttons, root, "On" + name + "ButtonClicked").AddComponent<UISprite>();
		return buttons;
	}

	/// <summary>
	/// A draggable tool, hidden until its button is tapped: the part that touches (child 0) and its
	/// hand hint (child 1). Its shrink arriving tells the screen.
	/// </summary>
	static GameObject Tool(string name, GameObject parent, GameObject receiver, string call)
	{
		GameObject tool = Make(name + "Tool", parent, false);
		Scale(tool, 0.5f, V(1, 1), V(0, 0), false, receiver, call);
		Make(name, tool).AddComponent<BoxCollider>();
		Make("Hand", tool).AddComponent<UITexture>();
		return tool;
	}

	/// <summary>
	/// A prefab: it stays inactive, and MenuManager shows copies of it.
	/// </summary>
	static T Screen<T>(string name, GameManager.GameState state) where T : BaseMenu, new()
	{
		// The generic new() constraint is what lets AddComponent<T> build the menu.
		T menu = Make(name, null, false).AddComponent<T>();
		menu.state = state;
		return menu;
	}

	static GameObject Make(string name, GameObject parent, bool active = true)
	{
		GameObject go = new GameObject(name);
		if(parent != null)
			go.transform.parent = parent.transform;
		// A new object starts active, so only a false value changes anything here.
		go.SetActive(active);
		return go;
	}

	static GameObject Child(GameObject go, int index)
	{
		// Throws where the object has fewer children than the index.
		return go.transform.GetChild(index).gameObject;
	}

	static GameObject Button(string name, GameObject parent, GameObject target, string functionName)
	{
		GameObject button = Make(name, parent);
		button.AddComponent<BoxCollider>();
		UIButtonMessage message = button.AddComponent<UIButtonMessage>();
		message.target = target;
		message.functionName = functionName;
		return button;
	}

	static GameObject Item(string name, GameObject parent, string tag)
	{
		GameObject item = Make(name, parent);
		item.tag = tag;
		item.AddComponent<BoxCollider>();
		return item;
	}

	static GameObject Slot(string name, GameObject parent)
	{
		GameObject slot = Make(name, parent);
		slot.AddComponent<UITexture>().enabled = false;
		return slot;
	}

	static T Named<T>(string name) where T : Object, new()
	{
		// The asset holds only its name; nothing is loaded.
		T asset = new T();
		asset.name = name;
		return asset;
	}

	static Vector3 V(float x, float y)
	{
		// z is always 0.
		return new Vector3(x, y, 0);
	}

	static void Move(GameObject go, float duration, Vector3 from, Vector3 to, bool play)
	{
		TweenPosition tween = go.AddComponent<TweenPosition>();
		tween.duration = duration;
		tween.from = from;
		tween.to = to;
		// A tween that does not play here waits for a script to start it.
		tween.enabled = play;
	}

	static void Turn(GameObject go, float duration, Vector3 from, Vector3 to)
	{
		TweenRotation tween = go.AddComponent<TweenRotation>();
		tween.duration = duration;
		tween.from = from;
		tween.to = to;
		tween.enabled = false;
	}

	static void Fade(GameObject go)
	{
		TweenAlpha tween = go.AddComponent<TweenAlpha>();
		// Only the target alpha is set; duration and start keep the tween's defaults.
		tween.to = 0f;
		tween.enabled = false;
	}

	static GameObject Scale(GameObject go, float duration, Vector3 from, Vector3 to, bool play, GameObject receiver, string call)
	{
		TweenScale tween = go.AddComponent<TweenScale>();
		tween.duration = duration;
		tween.from = from;
		tween.to = to;
		tween.enabled = play;
		// With a receiver, the method named in call runs on it when the tween arrives.
		tween.eventReceiver = receiver;
		tween.callWhenFinished = call;
		return go;
	}
}
