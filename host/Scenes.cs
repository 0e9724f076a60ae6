// The scenes of the build list, made in code as the Unity editor would have saved them: objects,
// their scripts and the Inspector values. Every level has one layout (see README.md).
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	public static void Build (string name) {
		// Every scene starts with a camera at z = -10, before its own objects.
		new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
		if(name == "menu") Menu();
		else if(name == "map") Map();
		else Level(name);
	}

	/// <summary>
	/// Each object carries a Renderer, an Animator and an AudioSource; a BoxCollider2D is added
	/// unless collider is false.
	/// </summary>
	static GameObject Obj (string name, float x, float y, float z = 0, bool collider = true) {
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, z);
		g.AddComponent<Renderer>();
		g.AddComponent<Animator>();
		g.AddComponent<AudioSource>();
		if(collider) g.AddComponent<BoxCollider2D>();
		return g;
	}

	/// <summary>
	/// The template is built like any object and then taken out of Engine.scene, so it is not a
	/// live member of the scene and is only referenced through fields such as PointPrefab.
	/// </summary>
	static GameObject Prefab (string name) {
		GameObject g = Obj(name, 0, 0);
		Engine.scene.Remove(g);
		return g;
	}

	/// <summary>
	/// All levels and bonus levels share this layout; only level1 and most bonus levels add objects
	/// at the end.
	/// </summary>
	static void Level (string name) {
		GameObject point = Prefab("Point");
		point.tag = "Point";
		GameObject pc = Obj("PointController", 0, 0, 0, false);
		pc.AddComponent<GUIText>();
		pointControllerScript p = pc.AddComponent<pointControllerScript>();
		p.pointNUM = 5;
		p.PointPrefab = point.transform;
		p.PointsLeftPrefab = Prefab("PointsLeft").transform;
		// Room for 100 points, although pointNUM is 5.
		p.pointsCoord = new Vector3[100];
		p.pointEnable = new bool[100];

		Obj("PlayButton", 7, -4).AddComponent<PlayButtonScript>();
		Obj("CancelLast", 5, -4).AddComponent<CancelLastScript>();
		Obj("Quest", 3, -4).AddComponent<QuestScript>();
		// Set slightly toward the camera at z = -0.01 and at half size.
		GameObject path = Obj("PathPoint", -7, 3, -0.01f);
		path.tag = "PathPoint";
		path.transform.localScale = new Vector3(0.5f, 0.5f, 1);
		path.AddComponent<PathPointScript>();
		Obj("FinishPoint", 6, 3).AddComponent<FinishPointScript>();
		Obj("LevelEndWindow", 0, 1, 22, false).AddComponent<LevelEndWindowScript>();
		Obj("Restart", 0, -1, -1).AddComponent<RestartLevelButtonScript>();
		Obj("Excellent", 0, 2.5f, 0, false).AddComponent<ExcellentScript>();
		Obj("LevelText", 0, 0, 0, false).AddComponent<GUIText>().gameObject.AddComponent<CurLevelTextScript>();
		Obj("LevelPanel", 0, 0, 0, false).AddComponent<levelpanelscript>();

		// Each trigger is paired with a target built without a collider, handed over through a
		// script field.
		Obj("EnterPortal", -5, -1).AddComponent<EnterPortalScript>().ExitPortal = Obj("ExitPortal", -5, 1.5f, 0, false);
		Obj("Charge", -2, -1).AddComponent<ChargeScript>().Wall6 = Obj("Wall", -2, -2.5f, 0, false);
		Obj("ChargePlatformH", 1, -1).AddComponent<ChargePlatformHScript>().platform = Obj("PlatformH", 1, -2.5f, 0, false);
		Obj("ChargePlatformV", 4, -1).AddComponent<ChargePlatformVScript>().platform = Obj("PlatformV", 4, -2.5f, 0, false);

		if(name == "level1") {
			Obj("Study", 6, 3).AddComponent<PutThePointHereScript>();
			Obj("Arrow", 7, -2.8f, 0, false).AddComponent<ArrowTapThePlayScript>();
		}
		// This matches bonus1 to bonus6 and bonus9 to bonus11, so nine bonus levels get a diamond,
		// a cash box and sparkles.
		if(name.StartsWith("bonus") && name != "bonus7" && name != "bonus8") {
			Obj("Diamond", 0, 3).AddComponent<DmoneyLevelsScript>();
			Obj("CashBox", -7, 4.5f, 0, false);
			Obj("SparkleParticles", -7, 4.5f, 0, false).AddComponent<ParticleEmitter>();
		}
	}

	/// <summary>
	/// Buttons are drawn at 0.8 scale, and onClick runs the given action.
	/// </summary>
	static GameObject Button (string name, float x, float y, System.Action onClick) {
		GameObject g = Obj(name, x, y);
		g.transform.localScale = new Vector3(0.8f, 0.8f, 1);
		g.AddComponent<Button>().onClick.AddListener(onClick);
		return g;
	}

	static Text Label (string name, float x, float y) {
		return Obj(name, x, y, 0, false).AddComponent<Text>();
	}

	static void Menu () {
		GameObject logo = Obj("Logo", 0, 3.5f, 0, false);
		logo.AddComponent<logogogoScript>().anim2 = Obj("LogoText", 0, 2.5f, 0, false).GetComponent<Animator>();
		GameObject black = Obj("BlackScreen", 0, 0, -5, false);
		black.renderer.material.color = Color.black;
		black.AddComponent<BlackLOLScript>();

		VkladkiShopScript tabs = Obj("Vkladki", 0, 0, 0, false).AddComponent<VkladkiShopScript>();
		// Tab 2 starts on; TabTrails selects 2 and TabSkins selects 3, and SwitchOn turns off the
		// others.
		tabs.isOn[2] = true;
		Button("TabTrails", -7, 4, () => tabs.SwitchOn(2));
		Button("TabSkins", -5.5f, 4, () => tabs.SwitchOn(3));
		Label("ShopTitle", 0, 4).gameObject.AddComponent<CurVkladkaScript>();
		for(int n = 1; n <= 28; n++) {
			// Cells 1 to 15 sit on row y = 2 at x = -7 to 7, and cells 16 to 28 sit on row y = 1
			// at x = -7 to 5; for example, cell 16 is at (-7, 1).
			GameObject cell = Obj("Cell" + n, n <= 15 ? n - 8 : n - 23, n <= 15 ? 2 : 1);
			cell.transform.localScale = new Vector3(0.9f, 0.9f, 1);
			cell.AddComponent<Image>();
			CellScript c = cell.AddComponent<CellScript>();
			c.num = n;
			c.tappedC = Color.yellow;
		}
		CurrentSkinScript skin = Obj("CurrentSkin", 0, 0, -0.5f, false).AddComponent<CurrentSkinScript>();
		// Places the current skin at (-7, 1), over Cell16.
		skin.pos = new Vector3(-7, 1, -0.5f);
		skin.show = true;
		skin.normal = Color.white;
		skin.alph = new Color(1, 1, 1, 0);

		BuyScript buy = Obj("Buy", 6, -1).AddComponent<BuyScript>();
		buy.gcheck = Obj("GIcon", 2, -1.7f, 0, false);
		buy.gcheck.AddComponent<Image>();
		buy.dcheck = Obj("DIcon", 3.5f, -1.7f, 0, false);
		buy.dcheck.AddComponent<Image>();
		buy.buywin = Obj("BuyWindow", 3, -1, 1, false);
		buy.notenoughwin = Obj("NotEnough", 0, 0, -1, false);
		buy.black = Color.black;
		buy.alph = new Color(1, 1, 1, 0);
		GMoneyIconScript price = Label("GPrice", 2, -1).gameObject.AddComponent<GMoneyIconScript>();
		price.DIAMONDS = Label("DPrice", 3.5f, -1).gameObject;
		price.black = Color.black;
		Label("GMoney", -7, -1).gameObject.AddComponent<GMoneySumma>().dmoney = Label("DMoney", -5.5f, -1).gameObject;

		Obj("Facebook", -6, -3).AddComponent<Facebook>();
		Obj("HelpUs", -3, -3).AddComponent<HelpUsScript>();
		GameObject window = Obj("HelpUsWindow", 0, -3, 1, false);
		window.AddComponent<HelpUsWindowScript>();
		Obj("HelpUsClose", 1.5f, -3).AddComponent<ExitWIndowDonateScript>().win = window;
		ButtonControllerScript bc = Obj("ButtonController", 0, 0, 0, false).AddComponent<ButtonControllerScript>();
		Button("MapButton", 6, -3, () => bc.ChangeScene("map"));
	}

	static void Map () {
		Obj("MapLogo", 0, 4.5f, 0, false).AddComponent<logogoScript>();
		ButtonControllerScript bc = Obj("ButtonController", 0, 0, 0, false).AddComponent<ButtonControllerScript>();
		Obj("World22Init", 0, 0, 0, false).AddComponent<World22Init>();
		Obj("World31Init", 0, 0, 0, false).AddComponent<World31Init>();
		for(int n = 1; n <= 20; n++) {
			int level = 39 + n;
			// The local copy of level is captured per pass, because a lambda over n would see the
			// final loop value. Buttons 1 to 20 load build indices 40 to 59, which is level40 to
			// level59. Integer division puts buttons 1 to 10 at y = 3.5 and 11 to 20 at y = 2.5;
			// button 11 sits at (-7.2, 2.5).
			Button("W22_" + n, -7.2f + (n - 1) % 10 * 1.6f, 3.5f - (n - 1) / 10, () => bc.ChangeScene(level)).AddComponent<World22>().num = n;
		}
		for(int n = 1; n <= 24; n++) {
			int level = 59 + n;
			// Buttons 1 to 24 load indices 60 to 83, laid out in rows at y = 1, 0 and -1, with
			// buttons 21 to 24 on the last row.
			Button("W31_" + n, -7.2f + (n - 1) % 10 * 1.6f, 1 - (n - 1) / 10, () => bc.ChangeScene(level)).AddComponent<World31>().num = n;
		}
		for(int n = 1; n <= 11; n++) {
			string bonus = "bonus" + n;
			// Spaced 1.4 apart in one row, so Bonus11 ends at x = 6.8.
			Button("Bonus" + n, -7.2f + (n - 1) * 1.4f, -3, () => bc.ChangeScene(bonus)).AddComponent<BonusScript>().num = n;
		}
	}
}
