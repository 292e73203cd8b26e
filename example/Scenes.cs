// The game's scenes, built in code in place of Unity's scene files (no art): each holds the objects that its
// scripts find by name or tag, and the objects wired into their public fields. UI objects are kept under "UI".
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// How far along z each section's "end" marker sits from the section's origin.
	/// </summary>
	const float sectionLength = 220;
	/// <summary>
	/// Objects built in the current scene, by name. Add wires a public field to the entry of the
	/// same name, so a script added later reuses what an earlier one or a Ui call made.
	/// </summary>
	static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();
	/// <summary>
	/// One prefab per field name for the scene, so every script asking for the same field gets the
	/// same object.
	/// </summary>
	static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
	// The names under which Enemys finds the sections that end a zone.
	static readonly Dictionary<string, string> prefabNames = new Dictionary<string, string>
	{
		{ "forest_guochang", "Forest_guochang" }, { "oldtemple_guochang", "OldTemple_guochang" },
		{ "forest_guochang2", "Forest_guochang2" }, { "bridgeend", "BridgeEnd" }, { "trainLand_guochang", "TrainLand_guochang" },
	};
	/// <summary>
	/// Fields of these names get a prefab even though they are not Transform or Rigidbody.
	/// </summary>
	static readonly string[] prefabObjects = { "fire", "down" };
	static readonly string[] plain = { "fire", "down", "boom", "missile", "explore1", "CFX2_BloodHeavy", "CFX2_SparkHit_DirectionalRed", "diaoChe" };

	public static void Register()
	{
		Scene("StartGame", StartGame);
		Scene("testDemo", TestDemo);
		Scene("Ranking", Ranking);
		Scene("MainGame", MainGame);
		Scene("GameSelectUI", GameSelectUI);
		Scene("CarChoose", CarChoose);
		Scene("MainPage", () => Lone<MainPage>());
		Scene("ReStart", () => Lone<ReStart>());
		Scene("UIMap", UIMap);
	}

	/// <summary>
	/// Clears the previous scene's names and prefabs before building, since Host.Load has marked
	/// those objects destroyed by the time it calls this.
	/// </summary>
	static void Scene(string name, Action build)
	{
		Host.Scene(name, () =>
		{
			named.Clear();
			prefabs.Clear();
			build();
		});
	}

	static void StartGame()
	{
		GameObject menu = Ui(Root(), "StartGame");
		Add<StartGame>(menu);
		Ui(menu, "MainPanelPlayClick", "MainPanelRankClick", "MainPanelExitClick", "GoodsClick", "RateClick", "MoreGameClick");
		// Center exists only because Add made it for a StartGame field of that name, so Add must
		// come first. The panel then starts hidden.
		Ui(named["Center"], "YesClick", "NoClick");
		named["Center"].SetActiveRecursively(false);
	}

	static void TestDemo()
	{
		// The buttons come before Add so the scripts' fields are wired to these objects instead of
		// new ones. Car 1 is the only one without a lock.
		GameObject ui = Root(), menu = Ui(ui, "TestDemo"), strip = Ui(menu, "ShowPanel1");
		for (int i = 1; i <= 6; i++)
		{
			Ui(ui, "PC_Tank" + i);
			GameObject car = Ui(strip, "car" + i);
			Ui(car, "Car" + i + "ButtonClick");
			if (i > 1)
				Ui(car, "Lock" + i);
		}
		// Change goes first: UI fields it lacks are made under the menu and registered, and
		// TestDemo's fields of the same names then reuse them.
		Add<Change>(menu);
		Add<TestDemo>(menu);
		Ui(menu, "Left", "Right", "BuyClick", "PlayClick", "BackClick", "Button1Click", "Button2Click");
	}

	static void Ranking()
	{
		GameObject menu = Ui(Root(), "Ranking");
		Add<Ranking>(menu);
		Ui(menu, "BankingPanelBackClick", "AgainClick");
	}

	static void MainGame()
	{
		GameObject hud = Ui(Root(), "MainGameUI");
		GameObject panel = Ui(hud, "Panel"), pause = Ui(hud, "PausePanel"), account = Ui(hud, "AccountPanel");
		Ui(panel, "PauseClick", "GiftClick");
		// Also registered as missileButton, so a field of that name gets this button.
		named["missileButton"] = Ui(panel, "MissileClick");
		Ui(pause, "GClick", "AgainButtonClick", "ExitClick");
		Ui(account, "AccountAgainClick", "AccountBackClick", "SettleAccountsPanelAgainClick", "SettleAccountsBackClick");
		Add<SettleAccount>(account);
		Add<MainGameUI>(hud);
		// Hidden before Host.Load wakes the scene, so scripts under these panels, SettleAccount
		// among them, get Awake only when a panel is first shown.
		pause.SetActiveRecursively(false);
		account.SetActiveRecursively(false);

		GameObject player = new GameObject("Player") { tag = "Player" };
		player.transform.position = new Vector3(0, 0, 26);
		player.AddComponent<CharacterController>();
		// Builds Player/User/car_01/car_01, the path AnimationManager looks up, with the body
		// raised 3 on y.
		GameObject user = Part("User", player), car = Part("car_01", user, 0, 3, 0), model = Part("car_01", car);
		car.tag = "PlayerCollider";
		// The body carries a box and a kinematic Rigidbody, so Host counts its overlaps with
		// obstacles as triggers.
		Box(car, 8, 6, 12);
		car.AddComponent<Rigidbody>().isKinematic = true;
		Add<TireRotate>(Part("tyre_front", model));
		Add<TireRotate2>(Part("tyre_back", model));
		Part("bump", car, 0, 2, 4).tag = "bump";
		Part("car_02", Part("car_02", user));
		Add<Show>(player);
		Add<UserMove>(player);
		Add<Shoot>(player);
		// A later script's field named target gets the player.
		named["target"] = player;
		Lone<SmoothFollow>();
		Lone<Map2>();
		Lone<Enemys>();
		Lone<RankAlgorithm>();
		Lone<MyDollarAlgorithm>();
		Lone<MissileMusic>();
		Lone<CoinMusic>();
		Lone<AnimationManager>();
		Lone<DropResSet>();
	}

	static void GameSelectUI()
	{
		GameObject menu = Ui(Root(), "GameSelectUI"), settle = Ui(menu, "SettleAccountsPanel");
		Ui(settle, "AccountScoreLabel", "AccountObstacleLabel", "AccountCoinsLabel", "SettleAccountsPanelAgainClick", "SettleAccountsBackClick");
		Add<GameSelectUI>(menu);
		// MainPanel, CarChoosePanel, Center and RankingPanel exist here only through GameSelectUI
		// fields that Add filled.
		Ui(named["MainPanel"], "MainPanelPlayClick", "MainPanelRankClick", "MainPanelExitClick");
		Ui(named["CarChoosePanel"], "CarChoosePanelPlayClick", "CarChoosePaneBackClick");
		Ui(named["Center"], "CenterExitClick");
		Ui(named["RankingPanel"], "BankingPanelBackClick");
		foreach (string panel in new[] { "MainPanel", "CarChoosePanel", "Center", "RankingPanel", "SettleAccountsPanel" })
			named[panel].SetActiveRecursively(false);
	}

	static void CarChoose()
	{
		GameObject menu = Ui(Root(), "CarChoose");
		Add<CarChoose>(menu);
		Ui(menu, "CarChooseRightClick", "CarChoosePanelPlayClick", "CarChoosePaneBackClick");
	}

	static void UIMap()
	{
		GameObject player = new GameObject("Player") { tag = "Player" };
		player.AddComponent<CharacterController>();
		Add<move>(player);
		Lone<UIMap>();
	}

	// NGUI's root: 2 / screen height world units a pixel.
	static GameObject Root()
	{
		GameObject ui = new GameObject("UI");
		// With the stubs' 480-pixel screen this is 2 / 480, about 0.0042 world units a pixel.
		ui.transform.localScale = new Vector3(1, 1, 1) * (2f / Screen.height);
		return ui;
	}

	/// <summary>
	/// Returns the last object made, or null when no names are given. A name already registered is
	/// taken over by the new object.
	/// </summary>
	static GameObject Ui(GameObject parent, params string[] names)
	{
		GameObject g = null;
		foreach (string name in names)
			named[name] = g = Part(name, parent);
		return g;
	}

	static GameObject Part(string name, GameObject parent, float x = 0, float y = 0, float z = 0)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	static void Box(GameObject g, float x, float y, float z)
	{
		g.AddComponent<BoxCollider>().size = new Vector3(x, y, z);
	}

	static T Lone<T>() where T : MonoBehaviour
	{
		return Add<T>(new GameObject(typeof(T).Name));
	}

	// Adds a script and fills each unset public field: an object named so in this scene, else a prefab
	// (Transform and Rigidbody fields, fire, down) or a new UI object under the script's own.
	static T Add<T>(GameObject go) where T : MonoBehaviour
	{
		T script = go.AddComponent<T>();
		// GetFields also returns public static fields, so a static one of a matched type is filled
		// too.
		foreach (FieldInfo f in typeof(T).GetFields())
		{
			Type type = f.FieldType;
			GameObject g;
			// A field the script already set, by an initializer for example, is left alone.
			if (f.GetValue(script) != null)
				continue;
			// A name registered in this scene wins over every rule below.
			if (named.TryGetValue(f.Name, out g))
			{
			}
			else if (type == typeof(Transform) || type == typeof(Rigidbody) || Array.IndexOf(prefabObjects, f.Name) >= 0)
				g = Prefab(f.Name);
			else if (type == typeof(GameObject) || type == typeof(UILabel))
				g = Ui(go, f.Name);
			else if (type == typeof(AudioSource))
				g = go;
			else
				continue;
			// A GameObject field takes the object, and a Transform field takes its transform.
			// Other component fields take a component of that type on it, added if missing, so an
			// AudioSource field gets one on the script's own object.
			f.SetValue(script, type == typeof(GameObject) ? g : type == typeof(Transform) ? g.transform : g.GetComponent(type) ?? g.AddComponent(type));
		}
		return script;
	}

	static GameObject Prefab(string field)
	{
		GameObject p;
		string name;
		if (prefabs.TryGetValue(field, out p))
			return p;
		// Registered before it is built, so a script on it asking for the same field gets this
		// object rather than starting another. For example, field bridgeend makes an object named
		// BridgeEnd.
		prefabs[field] = p = new GameObject(prefabNames.TryGetValue(field, out name) ? name : field);
		// Any field of Map2 or UIMap becomes a track section, ahead of the name rules below.
		if (typeof(Map2).GetField(field) != null || typeof(UIMap).GetField(field) != null)
			Section(p, field);
		else if (field.StartsWith("jump"))
		{
			Box(p, 12, 4, 12);
			Add<Jump>(p);
			Add<IsGuDing>(p);
		}
		else if (field.EndsWith("team"))
		{
			Box(p, 12, 10, 4);
			p.AddComponent<Animation>();
			// Registered as pelvis before RagdollControl is added, so a field of that name takes
			// this child with its body.
			named["pelvis"] = Part("pelvis", p, 0, 5, 0);
			named["pelvis"].AddComponent<Rigidbody>();
			Box(named["pelvis"], 1, 1, 1);
			Add<RagdollControl>(p);
		}
		else if (field == "enemy4")
		{
			// the old temple's zombie
			Box(p, 6, 12, 4);
			p.AddComponent<Animation>();
			Add<JiangshiTrigger>(p);
		}
		else if (field.StartsWith("mumen"))
			Door(p);
		else if (field.StartsWith("coin"))
			Add<GetCoin>(p);
		else if (field == "explore")
			Add<ExploreForce>(p);
		else if (field.StartsWith("bullet"))
		{
			Box(p, 1, 1, 4);
			p.AddComponent<Rigidbody>().useGravity = false;
		}
		else if (field == "jiZhuangXiangDrop")
		{
			// the container falls along its own forward once the crane lets it go
			Obstacle(Part("jizhuangxiang_red", p), "jizhuangxiangdrop").transform.localRotation = Quaternion.Euler(90, 0, 0);
			Part("diaosuo02", Part("diaosuo", p));
		}
		else if (Array.IndexOf(plain, field) < 0)
			Obstacle(p, field.StartsWith("dici") ? "dici" : field.StartsWith("big") ? "bigenemy" : field == "chexiang" ? "chexiang" : "Untagged");
		// Taken out of the scene once built, so its scripts run only in copies made by
		// Instantiate.
		Host.Prefab(p);
		return p;
	}

	// A section of track, "end" at its far end, with what its name says.
	static void Section(GameObject p, string field)
	{
		Part("end", p, 0, 0, sectionLength);
		if (field == "forest_youtong")
			Add<ForestEnemy>(p);
		else if (field == "oldtemple_guanzi")
			Add<OldTempleEnemy>(p);
		else if (field == "trainLand_enemy")
			Add<TrainLandEnemy>(p);
		else if (field == "forest_drop")
			Add<JiZhangXiangDrop>(p);
		else if (field.Contains("guochang"))
		{
			// Sections whose name holds guochang get a gate halfway along, at z 110, carrying
			// GuoChangExplore.
			GameObject gate = Part("gate", p, 0, 0, 110);
			Box(gate, 40, 30, 4);
			Add<GuoChangExplore>(gate);
		}
		else if (field == "trainLand_mumen")
			Door(Part("mumen", p, 0, 13, 189));
		else if (field == "bridge_polu")
			Obstacle(Part("polu", p, 0, 0, 110), "polublock");
		else if (field == "forest_red" || field == "forest_white" || field == "forest_blue")
			Obstacle(Part("jizhuangxiang", p, 10, 5, 110), "jizhuangxiang");
		else if (field.StartsWith("oldtemple_shizhu"))
			Obstacle(Part("shizhu", p, -10, 5, 110), "bigshizhu");
		else if (field.StartsWith("trainLand_chexiang"))
			Obstacle(Part("chexiang", p, field.EndsWith("R") ? 8.4f : -7.6f, 5, 131), "chexiang");
		else if (field == "oldtemple_kaichang" || field == "trainLand_kaichang")
		{
			GameObject wall = Part("wall", p, 0, 0, 10);
			Box(wall, 60, 40, 10);
			Add<RuinBullet>(wall);
		}
	}

	// A door falls as a whole: RuinMumen above the door's life.
	static void Door(GameObject p)
	{
		Add<RuinMumen>(p);
		Obstacle(Part("door", p), "mumen");
	}

	/// <summary>
	/// Every obstacle is a 12 by 20 by 12 box with its tag and an ObstacleLife.
	/// </summary>
	static GameObject Obstacle(GameObject g, string tag)
	{
		g.tag = tag;
		Box(g, 12, 20, 12);
		Add<ObstacleLife>(g);
		return g;
	}
}
