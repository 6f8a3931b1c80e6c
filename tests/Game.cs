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
		foreach (System.Type type in typeof(gamemanager).Assembly.GetTypes())
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly)
					field.SetValue(null, field.FieldType.IsValueType ? System.Activator.CreateInstance(field.FieldType) : null);
		Gun.hasShot = false;
		PlayerPrefs.DeleteAll();
		Host.Start(Host.scenes.FindIndex(s => s.Key == scene));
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
