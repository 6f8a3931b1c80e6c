// The host's layout of the game's two scenes, built in code as the engine would load them from its
// scene files: the objects, names, tags and children the scripts look up, their components, and
// each script's reference fields filled by name as a saved scene fills them. Art is not here: a
// clip or a sprite is only its name.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds a scene's objects in code when the host loads it; MainMenu and Scene1 are registered in
/// that order, so their indexes are 0 and 1. Each build makes its objects through Make and the
/// helpers over it, records with Name which object each script field name stands for, and ends with
/// Wire, which fills the fields from that table. The refs table is the only state shared between
/// the two steps and is started afresh at the top of each build.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Case-insensitive, so a field whose name differs from a recorded name only in case still
	/// matches; it holds only the scene last built.
	/// </summary>
	static Dictionary<string, GameObject> refs;

	public static void Register()
	{
		Host.Register("MainMenu", MainMenu);
		Host.Register("Scene1", Scene1);
	}

	static void MainMenu()
	{
		refs = new Dictionary<string, GameObject>(StringComparer.OrdinalIgnoreCase);
		GameObject camera = Make("Main Camera", null, 0, 1, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		GameObject gui = Make("GUI", null, 0, 0, 0);
		gui.AddComponent<MainMenuPanel>();

		dfPanel main = Panel("MainMenu", gui, true, "MainMenuPanel");
		main.gameObject.AddComponent<PlayButtonEvents>();
		foreach (string name in new[] { "PlayButton", "OptionsButton", "SettingsButton", "ExitButton", "QuitButton", "MoreGamesButton" })
			Button(name, main);

		dfPanel options = Panel("Options", gui, false, "OptionPanel", "settingsPanel");
		options.gameObject.AddComponent<VolumeEvents>();
		Button("BackButton", options);
		// The host marks the scene as being built and Send hears nothing then, so this
		// OnValueChanged reaches no script and the slider simply starts at 1.
		Control<dfSlider>("VolumeSlider", options.gameObject).Value = 1;

		dfPanel select = Panel("SelectMission", gui, false, "SelectMissionPanel");
		select.gameObject.AddComponent<LevelButtonEvents>();
		PlayerPreferences unlocked = select.gameObject.AddComponent<PlayerPreferences>();
		unlocked.missionButtons = new dfButton[4];
		// All four mission buttons start locked with the Lock sprite, and PlayerPreferences gets
		// them by index in missionButtons, Button1 at 0.
		for (int i = 0; i < 4; i++) {
			unlocked.missionButtons[i] = Button("Button" + (i + 1), select);
			unlocked.missionButtons[i].IsInteractive = false;
			unlocked.missionButtons[i].BackgroundSprite = "Lock";
		}

		dfPanel quit = Panel("Quit", gui, false, "QuitPanel");
		quit.gameObject.AddComponent<QuitPanelEvents>();
		foreach (string name in new[] { "YesButton", "NoButton", "RateUsButton" })
			Button(name, quit);
		Wire();
	}

	static void Scene1()
	{
		refs = new Dictionary<string, GameObject>(StringComparer.OrdinalIgnoreCase);
		// Host.Prefab takes the bullet and the ragdoll out of the scene's object list, so they get
		// no Start, Update or wiring, yet refs still names them: Gun's bullet field and a Hit
		// script's raggedSoldier field receive the prefabs themselves.
		Name(Host.Prefab(new GameObject("Bullet")), "bullet").AddComponent<AS_Bullet>();
		GameObject ragdoll = Bones(new GameObject("Ragdoll"));
		Make("Rope", ragdoll.transform, 0, 2, 0);
		Name(Host.Prefab(ragdoll), "raggedSoldier");

		// The player carries the only Gun in this scene, so Shoot fires from the player's
		// position, 1 above the origin.
		GameObject player = Name(Make("Player", null, 0, 1, 0), "gunhandle");
		player.tag = "Player";
		Box(player, 1);
		player.AddComponent<PlayerPosition>();
		player.AddComponent<Gun>();
		player.AddComponent<GunHanddle>().zoomed = true;
		Name(Make("Spawn1", null, 0, 1, 0), "obj1");
		Name(Make("Spawn2", null, 0, 6, 0), "obj2");
		Name(Make("Spawn3", null, 0, 1, 0), "obj3");
		Name(Make("Spawn4", null, 0, 10, 0), "obj4");
		GameObject fps = Name(Make("FPSCamera", player.transform, 0, 0.8f, 0), "FPSCam", "FPSCamera");
		fps.AddComponent<Camera>();
		// The FPS camera's object starts inactive, while the fly camera below keeps its object
		// active but its Camera disabled.
		fps.SetActive(false);
		Name(Make("LookingCamera", null, 0, 4, -6), "lookingCamera").AddComponent<Camera>();
		Make("AudioManager", null, 0, 0, 0).AddComponent<AudioSource>();
		GameObject fly = Make("FlyCamera", null, 0, 5, -5);
		fly.AddComponent<Camera>().enabled = false;
		fly.AddComponent<flycam>();

		GameObject gui = Make("GUI", null, 0, 0, 0);
		dfPanel hud = Panel("HUD", gui, true, "HUDPanel");
		// Several names may point at one object, so a field under either name gets it;
		// Hit_Soldier2LvL2's killedLabel receives the dfLabel component on KillLabel.
		Name(Label("KillLabel", hud, "0"), "killedLabel", "killedNumber");
		Name(Label("KillTargetLabel", hud, ""), "toKillLabel");
		Name(Control<dfRichTextLabel>("TimeLabel", hud.gameObject).gameObject, "timeLabel");
		dfButton pauseButton = Button("PauseButton", hud);
		// The brief label sits directly under GUI, not in the HUD panel, so hiding the HUD does
		// not hide it.
		GameObject brief = Name(Label("BriefLabel", gui.transform, ""), "briefLabel", "labeltowrite");
		brief.AddComponent<brieftyping>().speed = 0.05f;
		brief.AddComponent<AudioSource>();
		dfButton skip = Button("SkipButton", gui.transform);
		Name(skip.gameObject, "skipButton").AddComponent<SkipButtonEvents>();

		dfPanel pause = Panel("Pause", gui, false, "PausePanel");
		pause.gameObject.AddComponent<PausePanelEvents>();
		dfPanel passed = Panel("Passed", gui, false, "passedPanel", "MissionPassedPanel");
		passed.gameObject.AddComponent<LevelPassedEvents>();
		passed.gameObject.AddComponent<dfTweenFloat>();
		Name(Label("FinalKillLabel", passed, "0"), "finalKilled", "finalKilledLabel");
		Name(Label("FinalTimeLabel", passed, ""), "finalTimeLabel", "finalTime");
		dfPanel failed = Panel("Failed", gui, false, "FailedPanel");
		failed.gameObject.AddComponent<RestartButtonEvents>();
		failed.gameObject.AddComponent<dfTweenFloat>();
		// Pause, Passed and Failed each get their own MenuButton and RestartButton, so those names
		// repeat; Commands' Click picks the one under the visible panel.
		foreach (string name in new[] { "ResumeButton", "MenuButton", "RestartButton" })
			Button(name, pause);
		foreach (string name in new[] { "MenuButton", "RestartButton", "NextButton" })
			Button(name, passed);
		foreach (string name in new[] { "RestartButton", "MenuButton" })
			Button(name, failed);
		// The scene's event binding of the HUD's pause button.
		pauseButton.Click += (control, args) => {
			pause.IsVisible = true;
			hud.IsVisible = false;
			Time.timeScale = 0;
		};

		GameObject manager = Make("GameManager", null, 0, 0, 0);
		manager.AddComponent<OpenObjects>();
		manager.AddComponent<TimeEvents>();
		manager.AddComponent<SoldierCounter>();
		manager.AddComponent<gamemanager>();

		Mission1(Mission(1));
		Mission2(Mission(2));
		Mission3(Mission(3));
		Mission4(Mission(4));
		Wire();
	}

	/// <summary>
	/// Max stands between the soldiers' spot and the player, so the soldiers' shot at the player
	/// finds him first.
	/// </summary>
	static void Mission1(Transform root)
	{
		GameObject max = Name(Figure("Max", root, 0, 1, 10), "Max");
		// Widened from Box's 1 to 3 across, wider than the 2 between the soldiers' spots at x -1
		// and 1.
		max.GetComponent<BoxCollider>().size.x = 3;
		max.AddComponent<Hit_SoldiersLvL3>();
		max.AddComponent<MaxMovement>();
		for (int i = 1; i <= 2; i++) {
			float side = i == 1 ? -1 : 1;
			GameObject soldier = Figure("Soldier" + i, root, side, 1, 30);
			soldier.AddComponent<NavMeshAgent>().speed = 1.5f;
			Fires(soldier, 1);
			soldier.AddComponent<Hit_SoldiersofMenu>();
			SoldierMovingforMenu intro = soldier.AddComponent<SoldierMovingforMenu>();
			intro.soldOrigin = Make("Spot" + i, root, side, 1, 20).transform;
			intro.soldDest = Make("WalkOff" + i, root, side * 12, 1, 30).transform;
			// The patrol starts disabled and shares the intro's WalkOff transform as its first
			// destination.
			SoldierMoving patrol = soldier.AddComponent<SoldierMoving>();
			patrol.enabled = false;
			patrol.soldOrigin = Make("Patrol" + i, root, side * 12, 1, 40).transform;
			patrol.soldDestination = intro.soldDest;
			patrol.soldDestination2 = Make("LastSpot" + i, root, side * 4, 1, 25).transform;
			if (i == 1)
				soldier.AddComponent<SoldierScript>();
		}
	}

	static void Mission2(Transform root)
	{
		GameObject truck = Make("Truck", root, -30, 1, 40);
		truck.tag = "hilux";
		truck.transform.rotation = Quaternion.LookRotation(Vector3.right);
		truck.AddComponent<NavMeshAgent>();
		truck.AddComponent<Animation>().Play("WheelsAnim");
		PickUpMovement pickUp = truck.AddComponent<PickUpMovement>();
		pickUp.pickOrigin = Make("PickUpPoint", root, 0, 1, 40).transform;
		pickUp.pickDest = Make("PickUpEnd", root, 30, 1, 40).transform;
		Figure("Driver", truck.transform, 0, 0.5f, 1.5f).AddComponent<Hit_SoldiersLvL2>();
		GameObject cube = Make("Cube", truck.transform, 0, 1, -1);
		for (int i = 1; i <= 2; i++) {
			GameObject soldier = Figure("TruckSoldier" + i, cube.transform, 0, 1.5f, i == 1 ? 0.6f : -0.6f);
			Fires(soldier, 2);
			soldier.AddComponent<SoldierOnVehicle>();
			soldier.AddComponent<Hit_SoldiersLvL2>();
		}
		// The soldiers riding the truck sit under Cube, which starts inactive, so they and their
		// scripts stay off until Cube is activated.
		cube.SetActive(false);

		GameObject navigator = Make("Navigator", root, -20, 1, 60);
		navigator.AddComponent<NavMeshAgent>().speed = 2;
		NavigvatorMovement drive = navigator.AddComponent<NavigvatorMovement>();
		drive.chevyOrigin = Make("ChevyOrigin", root, 0, 1, 60).transform;
		drive.chevyDest = Make("ChevyDest", root, 20, 1, 60).transform;
		drive.chevyDest2 = Make("ChevyDest2", root, 20, 1, 90).transform;

		GameObject watcher = Make("Watcher", root, -25, 8, 45);
		watcher.AddComponent<LookingAtPlayer>();
		enemyfiring fire = watcher.AddComponent<enemyfiring>();
		fire.firingdelay = 2;
		fire.accuracy = 2;
		fire.firingpositionmain = Make("FiringMain", watcher.transform, 0, 0.5f, 0);
		// The watcher has enemyfiring, not the enemyfires that Fires adds, so its delay, accuracy
		// and firing points are set here by hand.
		fire.firingposition = Make("Firing", fire.firingpositionmain.transform, 0, 0, 0);
	}

	static void Mission3(Transform root)
	{
		GameObject first = Figure("Roof1", root, -15, 10, 35);
		// Roof1 fires from the start; every other soldier built through Fires starts disabled.
		Fires(first, 2).enabled = true;
		first.AddComponent<Hit_SoldiersLvL2>();
		Rooftop<Soldier2Moves, Soldier2Movement, Hit_Soldier2LvL2>(root, 2);
		Rooftop<Soldier3Moves, Soldier3Movement, Hit_SoldiersofMenu>(root, 3);
		Rooftop<Soldier4Moves, Soldier4Movement, Hit_SoldiersofMenu>(root, 4);
		Rooftop<Soldier5Moves, Soldier5Movement, Hit_Soldier5LvL2>(root, 5);
		Rooftop<Soldier6Moves, Soldier6Movement, Hit_Soldier6LvL2>(root, 6);
		Rooftop<Soldier7Moves, Soldier7Movement, Hit_Soldier7LvL2>(root, 7);
	}

	/// <summary>
	/// A rooftop soldier who waits, agent and movement off, until his flag sends him to his post.
	/// </summary>
	static void Rooftop<TMoves, TMovement, THit>(Transform root, int n) where TMoves : Component, new() where TMovement : Behaviour, new() where THit : Component, new()
	{
		// Spreads the posts 5 apart: n 2 gives x -10, n 4 gives 0, n 7 gives 15, with Roof1 at -15
		// continuing the line.
		float x = (n - 4) * 5;
		GameObject soldier = Figure("Roof" + n, root, x, 10, 40);
		soldier.AddComponent<NavMeshAgent>().enabled = false;
		Fires(soldier, 2);
		soldier.AddComponent<TMoves>();
		soldier.AddComponent<TMovement>().enabled = false;
		soldier.AddComponent<THit>();
		// The post is named soldNOrigin, Post2 as sold2Origin, so a field of that name on any
		// script is wired to it.
		Name(Make("Post" + n, root, x, 10, 32), "sold" + n + "Origin");
	}

	static void Mission4(Transform root)
	{
		Squad<LastLevelSoldiers>(root, 1);
		Squad<Soldier2Lvl4>(root, 2);
		Squad<Soldier3Lvl4>(root, 3);
		Squad<Soldier4Lvl4>(root, 4);
		Squad<Soldier5Lvl44>(root, 5);
		Squad<Soldier6Lvl44>(root, 6);
		Squad<Soldier7Lvl44>(root, 7);
		Squad<Soldier8Lvl44>(root, 8);
		Figure("Guard1", root, -20, 1, 70).AddComponent<Hit_SoldiersLvL4>();
		Figure("Guard2", root, -18, 1, 70).AddComponent<Hit_Soldier5LvL4>();
		Figure("Guard3", root, 18, 1, 70).AddComponent<Hit_Soldier6LvL4>();
		Figure("Guard4", root, 20, 1, 70).AddComponent<Hit_Soldier7LvL4>();
	}

	static void Squad<T>(Transform root, int n) where T : Component, new()
	{
		// Squad soldiers 1 to 8 stand 4 apart from x -14 to 14 at z 60, each with a post at z 30,
		// nearer the player.
		float x = n * 4 - 18;
		GameObject soldier = Figure("Squad" + n, root, x, 1, 60);
		soldier.AddComponent<NavMeshAgent>();
		Fires(soldier, 2);
		soldier.AddComponent<Hit_SoldierLastLevel>();
		T mover = soldier.AddComponent<T>();
		// The constraint knows T only as a Component, so the field is found by name; a type
		// without a public SoldiersDest field makes GetField return null and this line throw.
		typeof(T).GetField("SoldiersDest").SetValue(mover, Make("SquadPost" + n, root, x, 1, 30).transform);
	}

	static Transform Mission(int n)
	{
		GameObject root = Name(Make("Mission" + n, null, 0, 0, 0), "myObjects" + n);
		// Until the root is activated, nothing under it gets Start or Update from the host, and
		// Controls finds nothing under it.
		root.SetActive(false);
		return root.transform;
	}

	/// <summary>
	/// A figure that can be shot: a collider, an animation and the bones a ragdoll is posed by.
	/// </summary>
	static GameObject Figure(string name, Transform parent, float x, float y, float z)
	{
		GameObject figure = Bones(Make(name, parent, x, y, z));
		Box(figure, 1);
		figure.AddComponent<Animation>();
		return figure;
	}

	static GameObject Bones(GameObject figure)
	{
		// Hips at the figure's origin, Spine 0.4 above, Head 0.4 above that: the same three-bone
		// tree the ragdoll prefab gets, so figure and ragdoll have matching bone names.
		GameObject spine = Make("Spine", Make("Hips", figure.transform, 0, 0, 0).transform, 0, 0.4f, 0);
		Make("Head", spine.transform, 0, 0.4f, 0);
		return figure;
	}

	static enemyfires Fires(GameObject soldier, float accuracy)
	{
		enemyfires fire = soldier.AddComponent<enemyfires>();
		fire.enabled = false;
		fire.firingdelay = 1.5f;
		fire.accuracy = accuracy;
		fire.firingpositionmain = Make("FiringMain", soldier.transform, 0, 0.5f, 0);
		fire.firingposition = Make("Firing", fire.firingpositionmain.transform, 0, 0, 0);
		return fire;
	}

	static void Box(GameObject go, float width)
	{
		go.AddComponent<BoxCollider>().size = new Vector3(width, 2, 1);
	}

	static GameObject Make(string name, Transform parent, float x, float y, float z)
	{
		GameObject go = new GameObject(name);
		// The parent is set before the local position, so x, y and z are relative to the parent; a
		// null parent puts the object at those world coordinates.
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, z);
		go.transform.localRotation = Quaternion.identity;
		return go;
	}

	static T Control<T>(string name, GameObject parent) where T : dfControl, new()
	{
		return Make(name, parent.transform, 0, 0, 0).AddComponent<T>();
	}

	static dfPanel Panel(string name, GameObject parent, bool visible, params string[] names)
	{
		dfPanel panel = Control<dfPanel>(name, parent);
		panel.IsVisible = visible;
		Name(panel.gameObject, names);
		return panel;
	}

	static dfButton Button(string name, Component parent)
	{
		return Control<dfButton>(name, parent.gameObject);
	}

	static GameObject Label(string name, Component parent, string text)
	{
		dfLabel label = Control<dfLabel>(name, parent.gameObject);
		label.Text = text;
		return label.gameObject;
	}

	/// <summary>
	/// The object that the scripts' fields of these names refer to.
	/// </summary>
	static GameObject Name(GameObject go, params string[] names)
	{
		foreach (string name in names)
			refs[name] = go;
		return go;
	}

	/// <summary>
	/// Fills each script's empty public field whose name stands for an object: the object, its
	/// transform, or its component of the field's type.
	/// </summary>
	static void Wire()
	{
		foreach (GameObject go in Host.objects)
			foreach (Component c in go.components)
				foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
					GameObject target;
					// Only null fields are filled, so a reference set during the build is never
					// replaced; a value-type field boxes to non-null and is never touched.
					if (field.GetValue(c) != null || !refs.TryGetValue(field.Name, out target))
						continue;
					if (field.FieldType == typeof(GameObject))
						field.SetValue(c, target);
					else if (field.FieldType == typeof(Transform))
						field.SetValue(c, target.transform);
					else if (typeof(Component).IsAssignableFrom(field.FieldType))
						field.SetValue(c, target.components.Find(field.FieldType.IsInstanceOfType));
				}
	}
}
