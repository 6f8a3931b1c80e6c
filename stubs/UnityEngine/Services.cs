// Stand-in of the Unity engine (not Unity's code): time, input, the console, saved preferences
// and the application calls. What the renderer, the store and the browser do is only printed.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;

		/// <summary>
		/// The host's frame step times the time scale, fixed for the frame.
		/// </summary>
		public static float deltaTime { get; internal set; }

		public static float time
		{
			get { return (float)Host.now; }
		}
	}

	public enum KeyCode
	{
		None, A, C, D, E, P, Q, S, W, End, LeftShift, RightShift, LeftControl, RightControl,
		UpArrow, DownArrow, LeftArrow, RightArrow
	}

	public static class Input
	{
		public static bool GetKey(KeyCode key)
		{
			return Host.held.ContainsKey(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return Host.pressed.Contains(key);
		}

		/// <summary>
		/// -1, 0 or 1 from the keys held, or the mouse movement of this frame.
		/// </summary>
		public static float GetAxisRaw(string axisName)
		{
			if (axisName == "Mouse X")
				return Host.mouseX;
			if (axisName == "Mouse Y")
				return Host.mouseY;
			if (axisName == "Horizontal")
				return Axis(KeyCode.D, KeyCode.RightArrow) - Axis(KeyCode.A, KeyCode.LeftArrow);
			return Axis(KeyCode.W, KeyCode.UpArrow) - Axis(KeyCode.S, KeyCode.DownArrow);
		}

		static float Axis(KeyCode key, KeyCode arrow)
		{
			return GetKey(key) || GetKey(arrow) ? 1 : 0;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Host.Print(message == null ? "Null" : message.ToString());
		}

		/// <summary>
		/// Drawing is the renderer's part: nothing is drawn.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration)
		{
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// Integers kept by key in the file PlayerPrefs.txt of the working folder, read on first use.
	/// </summary>
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		internal static Dictionary<string, int> values;

		static Dictionary<string, int> Values()
		{
			if (values == null) {
				values = new Dictionary<string, int>();
				if (File.Exists(FileName))
					foreach (string line in File.ReadAllLines(FileName)) {
						int cut = line.LastIndexOf('=');
						if (cut > 0)
							values[line.Substring(0, cut)] = int.Parse(line.Substring(cut + 1), CultureInfo.InvariantCulture);
					}
			}
			return values;
		}

		public static bool HasKey(string key)
		{
			return Values().ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			int value;
			return Values().TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Values()[key] = value;
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in Values())
				lines.Add(pair.Key + "=" + pair.Value.ToString(CultureInfo.InvariantCulture));
			File.WriteAllLines(FileName, lines);
		}

		public static void DeleteAll()
		{
			values = new Dictionary<string, int>();
			File.Delete(FileName);
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// The scene is swapped at the end of the current frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Host.pendingLevel = Host.scenes.FindIndex(s => s.Key == name);
		}

		public static void LoadLevel(int index)
		{
			Host.pendingLevel = index;
		}

		public static void Quit()
		{
			Host.quit = true;
			Host.Print("Application quit");
		}

		public static void OpenURL(string url)
		{
			Host.Print("Opened URL " + url);
		}

		/// <summary>
		/// Rendering is not rebuilt: the request is printed.
		/// </summary>
		public static void CaptureScreenshot(string filename, int superSize)
		{
			Host.Print("Screenshot " + filename + " (size x" + superSize + ")");
		}
	}
}
