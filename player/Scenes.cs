// What the game's scene files would hold: the five scenes' objects, wired as the scripts expect.
// Art is blank: a SpriteRenderer with no picture where a renderer is needed. A template is an
// inactive root object that scripts clone.
using UnityEngine;

/// <summary>
/// Every builder runs inside Engine.Load while Engine.Sync is muted, so no Awake or OnEnable
/// reaches a script until the whole scene exists. Fields set after AddComponent, as throughout this
/// class, are therefore in place by Awake.
/// </summary>
public static class Scenes {
	/// <summary>
	/// Each name is the key that Engine.Load and Application.LoadLevel take. Engine.Load indexes
	/// the dictionary directly, so loading any other name throws KeyNotFoundException. Game.Start
	/// runs this before it loads loader.
	/// </summary>
	public static void Register() {
		Engine.Register("loader", Loader);
		Engine.Register("menu", Menu);
		Engine.Register("map", Map);
		Engine.Register("shop", Shop);
		Engine.Register("level", Level);
	}

	static void Loader() {
		MainCamera();
		new GameObject("Loader").AddComponent<Loader>();
	}

	static void Menu() {
		MainCamera();
		GameObject menu = new GameObject("Menu");
		Mainmenu mainmenu = menu.AddComponent<Mainmenu>();
		menu.AddComponent<AudioSource>().clip = Clip("music");
		mainmenu.buttonSound = Clip("click");
		MenuButton("PlayBtn", 0, 1.5f);
		MenuButton("RankBtn", 0, 0);
		MenuButton("MapBtn", -1.5f, -1.5f);
		MenuButton("FacebookBtn", 1.5f, -1.5f);
		mainmenu.soundBtn = Clickable("SoundBtn", -3, 4.3f, 1, 1, null);
		Blank("normal", 0, 0, mainmenu.soundBtn.transform);
		Blank("pressed", 0, 0, mainmenu.soundBtn.transform);
	}

	static void MenuButton(string name, float x, float y) {
		GameObject button = Clickable(name, x, y, 2.5f, 1, null);
		Blank("normal", 0, 0, button.transform);
		Blank("pressed", 0, 0, button.transform);
		button.AddComponent<Button>().name = name;
	}

	static void Map() {
		MainCamera();
		GameObject map = new GameObject("Map");
		MapController controller = map.AddComponent<MapController>();
		map.AddComponent<AudioSource>();
		map.AddComponent<Director>();
		controller.buttonSound = Clip("click");
		// Road is an inactive template, so Raycast ignores its 7.5 by 7.91 collider. Engine.Clone
		// copies activeSelf and public fields, so a clone keeps that size but stays inactive until
		// a script activates it.
		controller.road = Template("Road");
		controller.road.AddComponent<BoxCollider>().size = new Vector3(7.5f, 7.91f, 1);
		RoadController road = controller.road.AddComponent<RoadController>();
		// The node is its own inactive root, not a child of Road, so a Road clone's anode still
		// points at this one node. Its Node tag lets the player target it by tag once it is
		// active.
		road.anode = Clickable("Node", 0, 0, 1, 1, null);
		road.anode.tag = "Node";
		road.anode.SetActive(false);
		NodeController node = road.anode.AddComponent<NodeController>();
		node.avatar1 = Blank("avatar1", 0, 0, road.anode.transform);
		node.avatar2 = Blank("avatar2", 0, 0, road.anode.transform);
		foreach (string star in new string[] {"avatar_star", "avatar_1star", "avatar_2star", "avatar_3star"}) {
			Blank(star, 0, -0.5f, road.anode.transform);
		}
		controller.selector = Template("Selector");
		controller.selector.AddComponent<Selected>();
		controller.menuBtn = Clickable("MenuBtn", 0, 0, 1, 1, null);
		controller.menuBtn.AddComponent<MapMenu>();
		node.number = Number();
	}

	static void Shop() {
		MainCamera();
		GameObject number = Number();
		GameObject shop = Blank("Shop", 0, 3.2f, null);
		YourScore score = shop.AddComponent<YourScore>();
		shop.AddComponent<AudioSource>();
		// One Number object serves the score and all three items, so they share its ten digit
		// templates.
		score.number = number;
		score.buttonSound = Clip("click");
		score.Bombitem = Blank("BombItem", -2.5f, 2, null);
		score.Bombitem.AddComponent<BombItem>().number = number;
		score.Electricitem = Blank("ElectricItem", -0.5f, 2, null);
		score.Electricitem.AddComponent<ElectricItem>().number = number;
		score.Sprayitem = Blank("SprayItem", 1.5f, 2, null);
		score.Sprayitem.AddComponent<SprayItem>().number = number;
		score.BombBtn = Clickable("BuyBombBtn", -2, 1, 1.5f, 0.8f, null);
		score.ElectricBtn = Clickable("BuyElectricBtn", 0, 1, 1.5f, 0.8f, null);
		Clickable("BuySprayBtn", 2, 1, 1.5f, 0.8f, null);
		Clickable("NextBtn", 0, -4, 2, 0.8f, null);
		score.Confirm = Panel("Confirm", 0, -1.5f);
		// ConfirmBtn lies under the inactive Confirm panel, so Raycast skips it until Confirm is
		// active in the hierarchy.
		Clickable("ConfirmBtn", 0, 0, 2, 0.8f, score.Confirm.transform);
		score.notEnough = Panel("NotEnough", 0, -1.5f);
		score.tip = Blank("Tip", 0, -2.5f, null);
		// Logo is the only object in these scenes given a sprite, a 64 by 64 texture; all other
		// renderers stay empty.
		Blank("Logo", 0, 4.2f, null).GetComponent<SpriteRenderer>().sprite = new Sprite {texture = new Texture2D(64, 64)};
	}

	static void Level() {
		MainCamera();
		GameObject background = new GameObject("Background");
		background.AddComponent<Director>();
		GameObject gm = new GameObject("GameManager");
		GameManager manager = gm.AddComponent<GameManager>();
		gm.AddComponent<AudioSource>().clip = Clip("music");
		manager.bgs = new GameObject[6];
		for (int i = 0; i < 6; i++) {
			manager.bgs[i] = Blank("bg" + i, 0, 0, background.transform);
		}
		GameObject number = Number();
		manager.pool = new GameObject("Pool");
		PoolManager pool = manager.pool.AddComponent<PoolManager>();

		// Voltaire, Bomb, Spray and PauseBtn all start at the origin with 0.8 square colliders.
		// When such colliders overlap at one depth, Raycast keeps the one later in Engine.All().
		manager.electric = Clickable("Voltaire", 0, 0, 0.8f, 0.8f, null);
		Voltaire voltaire = manager.electric.AddComponent<Voltaire>();
		manager.electric.AddComponent<AudioSource>();
		IngameButton(manager.electric, IngameMenu.MenuButton.ELECTRIC, gm);
		voltaire.lightsound = Clip("electric");
		voltaire.number = number;
		Blank("anim", 0, 0, manager.electric.transform).AddComponent<Animator>();
		Blank("tiadien", 0, 0, manager.electric.transform).SetActive(false);

		manager.bomb = Clickable("Bomb", 0, 0, 0.8f, 0.8f, null);
		Bomb bomb = manager.bomb.AddComponent<Bomb>();
		manager.bomb.AddComponent<AudioSource>();
		IngameButton(manager.bomb, IngameMenu.MenuButton.BOMB, gm);
		bomb.bombsound = Clip("bomb");
		bomb.number = number;
		Blank("anim", 0, 0, manager.bomb.transform).SetActive(false);
		Blank("bomb", 0, 0, manager.bomb.transform);
		Blank("effect", 0, 0, manager.bomb.transform).SetActive(false);
		Blank("disable", 0, 0, manager.bomb.transform);

		manager.spray = Clickable("Spray", 0, 0, 0.8f, 0.8f, null);
		Spray spray = manager.spray.AddComponent<Spray>();
		manager.spray.AddComponent<AudioSource>();
		spray.spraysound = Clip("spray");
		spray.number = number;
		Blank("anim", 0, 0, manager.spray.transform).SetActive(false);
		Blank("spray", 0, 0, manager.spray.transform);
		Blank("disable", 0, 0, manager.spray.transform);

		// Zombies copy manager.electric, bomb and spray, so they must be built after those three;
		// if they were made earlier, those fields would hold null.
		pool.zombie1 = Zombie("Zombie1", manager);
		pool.zombie2 = Zombie("Zombie2", manager);
		pool.zombie3 = Zombie("Zombie3", manager);
		// Like the zombies, Baby is an inactive root tagged for lookup, so it gets no Awake until
		// it, or a clone of it, is activated.
		pool.baby = Clickable("Baby", 0, 0, 0.8f, 1.2f, null);
		pool.baby.tag = "Baby";
		pool.baby.SetActive(false);
		BabyController baby = pool.baby.AddComponent<BabyController>();
		baby.anim = Blank("anim", 0, 0, pool.baby.transform);
		baby.anim.AddComponent<Animator>();
		baby.blood = Blank("blood", 0, 0, pool.baby.transform);
		baby.no = Blank("no", 0, 0, pool.baby.transform);
		baby.shadow = Blank("shadow", 0, 0, pool.baby.transform);
		baby.GM = gm;

		manager.levelnumber = new GameObject("LevelNumber");
		manager.levelnumber.AddComponent<LevelNumber>().number = number;
		manager.scorenumber = new GameObject("Score");
		manager.scorenumber.AddComponent<Score>().number = number;
		manager.numwave = new GameObject("NumWave");
		manager.numwave.AddComponent<NumWave>().number = number;
		manager.heart = Template("Heart");
		manager.heart.AddComponent<Heart>();
		manager.heart.AddComponent<Animator>();
		manager.xu = Template("Xu");
		manager.xu.AddComponent<XuController>().coin = Blank("coin", 0, 0, manager.xu.transform);
		manager.xu.GetComponent<XuController>().coin.SetActive(false);
		manager.fingerprint = Template("Fingerprint");
		manager.finalwave = Template("FinalWave");
		manager.pauseBtn = Clickable("PauseBtn", 0, 0, 0.8f, 0.8f, null);
		IngameButton(manager.pauseBtn, IngameMenu.MenuButton.PAUSE, gm);

		manager.pauseMenu = Panel("PauseMenu", 0, 0);
		// Playbtn and MainBtn sit inside the inactive PauseMenu panel, so they take clicks only
		// while it is shown.
		IngameButton(Clickable("Playbtn", 0, 0.6f, 2, 0.8f, manager.pauseMenu.transform), IngameMenu.MenuButton.PLAY, gm);
		IngameButton(Clickable("MainBtn", 0, -0.6f, 2, 0.8f, manager.pauseMenu.transform), IngameMenu.MenuButton.MAINMENU, gm);

		manager.win = Panel("Win", 0, 0);
		Winloose winloose = manager.win.AddComponent<Winloose>();
		winloose.GM = gm;
		winloose.star1 = Blank("star1", -1, 1, manager.win.transform);
		winloose.star2 = Blank("star2", 0, 1.2f, manager.win.transform);
		winloose.star3 = Blank("star3", 1, 1, manager.win.transform);
		winloose.sun = Blank("sun", 0, 2, manager.win.transform);
		// The stars and sun start hidden even though Win itself is inactive, so activating Win
		// shows only the panel and its buttons.
		foreach (GameObject hidden in new GameObject[] {winloose.star1, winloose.star2, winloose.star3, winloose.sun}) {
			hidden.SetActive(false);
		}
		Clickable("Nextbtn", 1.5f, -1.5f, 1.2f, 0.8f, manager.win.transform);
		Clickable("Replaybtn", 0, -1.5f, 1.2f, 0.8f, manager.win.transform);
		Clickable("Mapbtn", -1.5f, -1.5f, 1.2f, 0.8f, manager.win.transform);
		Clickable("RateBtn", 0, -3, 1.2f, 0.8f, manager.win.transform);

		manager.loose = Panel("Loose", 0, 0);
		Clickable("RetryBtn", -1, -1.5f, 1.2f, 0.8f, manager.loose.transform).AddComponent<WinlooseMenu>().menuBtn = WinlooseMenu.WinLooseButton.RETRY;
		Clickable("HomeBtn", 1, -1.5f, 1.2f, 0.8f, manager.loose.transform).AddComponent<WinlooseMenu>().menuBtn = WinlooseMenu.WinLooseButton.MAINMENU;
		// A second RateBtn also sits under Win; the player's look command prints full paths, which
		// tell the two apart.
		Clickable("RateBtn", 0, -3, 1.2f, 0.8f, manager.loose.transform);

		manager.hitzombie1 = Clip("hitzombie1");
		manager.hitzombie2 = Clip("hitzombie2");
		manager.hitzombie3 = Clip("hitzombie3");
		manager.babyborn = Clip("babyborn");
		manager.zombieborn = Clip("zombieborn");
		manager.winsound = Clip("win");
		manager.lostsound = Clip("lost");
		manager.buttonsound = Clip("click");
		manager.hitbaby = Clip("hitbaby");
	}

	/// <summary>
	/// Builds one inactive, Zombie-tagged root whose collider is 0.8 by 1.2. Under Engine.Clone,
	/// anim, blood and shadow map to the copy's own children, while GM, electric, bomb and spray
	/// lie outside the zombie and keep pointing at the scene's objects.
	/// </summary>
	static GameObject Zombie(string name, GameManager manager) {
		GameObject zombie = Clickable(name, 0, 0, 0.8f, 1.2f, null);
		zombie.tag = "Zombie";
		zombie.SetActive(false);
		ZombieController controller = zombie.AddComponent<ZombieController>();
		controller.anim = Blank("anim", 0, 0, zombie.transform);
		controller.anim.AddComponent<Animator>();
		controller.blood = Blank("blood", 0, 0, zombie.transform);
		controller.shadow = Blank("shadow", 0, 0, zombie.transform);
		controller.GM = manager.gameObject;
		controller.electric = manager.electric;
		controller.bomb = manager.bomb;
		controller.spray = manager.spray;
		return zombie;
	}

	static void IngameButton(GameObject button, IngameMenu.MenuButton action, GameObject gm) {
		IngameMenu menu = button.AddComponent<IngameMenu>();
		menu.menuBtn = action;
		menu.GM = gm;
	}

	static void MainCamera() {
		// Camera.main looks for an active object tagged MainCamera with a Camera. At z of -10 with
		// orthographic size 5 on a 768 by 1024 screen, world x from -3.75 to 3.75 and y from -5 to
		// 5 fill the screen, so the point (1.5, -1.5) lands at pixel 537.6, 358.4.
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.transform.localPosition = new Vector3(0, 0, -10);
	}

	/// <summary>
	/// The shared number labels: ten inactive digit templates "0".."9".
	/// </summary>
	static GameObject Number() {
		// Because the digits are children, Engine.Clone gives a copied Number a digits array that
		// points at the copy's own digits.
		GameObject number = new GameObject("Number");
		NumberController controller = number.AddComponent<NumberController>();
		controller.digits = new GameObject[10];
		for (int i = 0; i < 10; i++) {
			controller.digits[i] = Blank(i.ToString(), 0, 0, number.transform);
			controller.digits[i].SetActive(false);
		}
		return number;
	}

	static AudioClip Clip(string name) {
		return new AudioClip {name = name};
	}

	/// <summary>
	/// The parent is set before localPosition, so x and y are relative to the parent, or world
	/// coordinates when it is null.
	/// </summary>
	static GameObject Blank(string name, float x, float y, Transform parent) {
		GameObject go = new GameObject(name);
		go.AddComponent<SpriteRenderer>();
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	static GameObject Template(string name) {
		// Being inactive, a template gets no Awake or OnEnable and is skipped by Raycast and the
		// player's targeting. Its clones start inactive as well.
		GameObject go = Blank(name, 0, 0, null);
		go.SetActive(false);
		return go;
	}

	/// <summary>
	/// An inactive panel, nearer the camera than the play field.
	/// </summary>
	static GameObject Panel(string name, float x, float y) {
		// Keep the depth above -9.7, where Camera.ScreenPointToRay starts its ray, because Raycast
		// drops anything behind that start.
		GameObject go = Template(name);
		go.transform.localPosition = new Vector3(x, y, -1);
		return go;
	}

	static GameObject Clickable(string name, float x, float y, float width, float height, Transform parent) {
		GameObject go = Blank(name, x, y, parent);
		// Sizes are world units centred on the object: a 2.5 by 1 MenuButton at (0, 1.5) takes
		// clicks from screen x 256 to 512 and y 614.4 to 716.8.
		go.AddComponent<BoxCollider>().size = new Vector3(width, height, 1);
		return go;
	}
}
