using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as a fresh run of the program would: the scripts' static fields at their
/// defaults, no saved preferences, the engine's clock at zero.
/// </summary>
static class Game
{
	static Game()
	{
		Scenes.Register();
		Host.Register("Empty", () => { });
	}

	public static void Start(string scene)
	{
		PlayerPrefs.DeleteAll();
		Relaunch(scene);
	}

	/// <summary>
	/// The program started again: statics cleared, the preferences read again from their file.
	/// </summary>
	public static void Relaunch(string scene)
	{
		foreach (System.Type type in typeof(gamemanager).Assembly.GetTypes())
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly)
					field.SetValue(null, field.FieldType.IsValueType ? System.Activator.CreateInstance(field.FieldType) : null);
		Gun.hasShot = false;
		PlayerPrefs.values = null;
		Host.Start(Host.scenes.FindIndex(s => s.Key == scene));
	}

	/// <summary>
	/// Opens mission n from the menu of a player who has unlocked n missions.
	/// </summary>
	public static void Mission(int n)
	{
		Start("MainMenu");
		PlayerPrefs.SetInt("UnlockedMissions", n);
		PlayerPrefs.Save();
		Relaunch("MainMenu");
		Play("click PlayButton", "click Button" + n);
	}

	/// <summary>
	/// Mission 1 won: Max out of the line of fire, then both soldiers shot, and the two seconds of
	/// the pass.
	/// </summary>
	public static void PassMission1()
	{
		Play("wait 0.1", "shoot Max", "wait 0.1", "shoot Soldier1", "shoot Soldier2", "wait 2.1");
	}

	/// <summary>
	/// Types the commands into the example's loop.
	/// </summary>
	public static void Play(params string[] lines)
	{
		foreach (string line in lines)
			Commands.Run(line);
	}

	public static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	public static bool Shown(string name)
	{
		return GameObject.Find(name).GetComponent<dfControl>().Shown;
	}

	public static GameObject Make(string name, Transform parent, float x, float y, float z)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.position = new Vector3(x, y, z);
		return go;
	}
}
