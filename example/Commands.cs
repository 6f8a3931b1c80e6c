// The host's input: turns a typed command into a click, a slider move, a shot, keys held, mouse
// movement or time passing, and prints what the scene shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Maps each typed line to one action on the host: clicks, slider moves and shots hand their work
/// to Host.Frame as that frame's input, keys, mouse and wait advance the host by whole frames, and
/// the show forms only print. Controls is the shared lookup by name over the host's objects, and
/// State and Text turn component state into the printed words. A line that fits no form prints the
/// usage text.
/// </summary>
public static class Commands
{
	const string Usage = "usage: click NAME | slide NAME VALUE | shoot NAME | key KEY[+KEY] [SECONDS] | mouse DX DY | wait SECONDS | show [NAME]";

	public static void Run(string line)
	{
		string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		// The branch is picked by first word and word count together, so slide VolumeSlider with
		// no value is slide/2, matches no form and prints the usage.
		string command = words[0] + "/" + words.Length;
		float a = 1;
		float b = 0;
		List<KeyCode> keys = new List<KeyCode>();
		// The show/1 test comes before the bare show test, so a lone show lists the controls,
		// while show Main Camera rejoins its words with single spaces and looks up the object
		// named Main Camera.
		if (command == "click/2")
			Click(words[1]);
		else if (command == "slide/3" && Number(words[2], out a))
			Slide(words[1], a);
		else if (command == "shoot/2")
			Shoot(words[1]);
		else if ((command == "key/2" || command == "key/3" && Number(words[2], out a)) && Keys(words[1], keys)) {
			// Seconds become whole frames, rounded and at least one: key W 0.5 holds W for
			// round(0.5 / (1/30)) = 15 frames, key W 0.01 rounds to 0 and is raised to 1, and key
			// W alone holds it for one frame.
			int frames = words.Length == 3 ? Math.Max(1, (int)Math.Round(a / Host.FrameStep)) : 1;
			foreach (KeyCode key in keys)
				Host.Hold(key, frames);
			Host.Run(frames * Host.FrameStep);
		} else if (command == "mouse/3" && Number(words[1], out a) && Number(words[2], out b)) {
			Host.MoveMouse(a, b);
			// One frame, so the scripts' Update sees the movement; the host zeroes the mouse delta
			// at the end of that frame.
			Host.Frame(null);
		} else if (command == "wait/2" && Number(words[1], out a))
			Host.Run(a);
		else if (command == "show/1")
			Show();
		else if (words[0] == "show")
			Show(string.Join(" ", words, 1, words.Length - 1));
		else
			Host.Print(Usage);
	}

	static bool Number(string word, out float value)
	{
		return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	/// <summary>
	/// One key, or several held together joined by '+', such as LeftShift+W.
	/// </summary>
	static bool Keys(string word, List<KeyCode> keys)
	{
		foreach (string name in word.Split('+')) {
			KeyCode key;
			// The case-insensitive parse lets leftshift match LeftShift; IsDefined refuses a
			// number that names no key, which Enum.TryParse would accept. An empty part, as in W+,
			// fails the parse and the whole word is refused.
			if (!Enum.TryParse(name, true, out key) || !Enum.IsDefined(typeof(KeyCode), key))
				return false;
			keys.Add(key);
		}
		return true;
	}

	static List<T> Controls<T>(string name) where T : dfControl
	{
		List<T> found = new List<T>();
		// Only objects active in the hierarchy count, so nothing under an inactive mission root is
		// found; a hidden control on an active object still is, and the callers check Shown
		// themselves. A null name takes every object.
		foreach (GameObject go in Host.objects)
			if (go.activeInHierarchy && (name == null || go.name == name))
				foreach (Component c in go.components)
					if (c is T)
						found.Add((T)c);
		return found;
	}

	/// <summary>
	/// Clicks the visible control of that name, where several share it.
	/// </summary>
	static void Click(string name)
	{
		List<dfControl> found = Controls<dfControl>(name);
		// Scene1 has a MenuButton and a RestartButton under each of three panels; the first one
		// whose panels are all visible is chosen, and only when none is shown does the first match
		// stand, which then prints as hidden.
		dfControl control = found.Find(c => c.Shown) ?? (found.Count > 0 ? found[0] : null);
		dfButton button = control as dfButton;
		if (control == null)
			Host.Print("no control named " + name);
		else if (!control.Shown)
			Host.Print(name + " is hidden");
		else if (button != null && !button.IsInteractive)
			Host.Print(name + " is locked");
		else
			Host.Frame(() => control.DoClick());
	}

	static void Slide(string name, float value)
	{
		List<dfSlider> found = Controls<dfSlider>(name);
		// Only the first slider of the name is moved, and its Shown state is not checked.
		if (found.Count == 0)
			Host.Print("no slider named " + name);
		else
			Host.Frame(() => found[0].Value = value);
	}

	/// <summary>
	/// Aims the player's gun at the middle of the object's collider and fires.
	/// </summary>
	static void Shoot(string name)
	{
		GameObject target = GameObject.Find(name);
		BoxCollider box = target == null ? null : target.GetComponent<BoxCollider>();
		Gun[] guns = UnityEngine.Object.FindObjectsOfType<Gun>();
		if (box == null || !box.enabled || guns.Length == 0) {
			Host.Print("nothing to shoot named " + name);
			return;
		}
		Host.Frame(() => {
			// The gun's forward is turned toward the target's position plus the collider's center,
			// and the bullet spawns with that rotation and casts its ray along it.
			guns[0].transform.rotation = Quaternion.LookRotation(target.transform.position + box.center - guns[0].transform.position);
			guns[0].Shoot();
		});
		// The bullet's flight: its ray is cast when it starts, on the next frame.
		Host.Frame(null);
	}

	static void Show()
	{
		Host.Print("scene " + Host.scenes[Application.loadedLevel].Key);
		Host.Print("timeScale " + Text(Time.timeScale));
		foreach (dfControl c in Controls<dfControl>(null)) {
			if (!c.Shown)
				continue;
			if (c is dfPanel)
				Host.Print("panel " + c.name);
			else if (c is dfButton)
				Host.Print("button " + c.name + (((dfButton)c).IsInteractive ? "" : " locked"));
			else if (c is dfLabel || c is dfRichTextLabel)
				Host.Print("label " + c.name + ":" + State(c));
			else if (c is dfSlider)
				Host.Print("slider " + c.name + " " + Text(((dfSlider)c).Value));
		}
	}

	/// <summary>
	/// Every object of that name, active or not, with the state of each component.
	/// </summary>
	static void Show(string name)
	{
		bool any = false;
		foreach (GameObject go in Host.objects) {
			if (go.name != name)
				continue;
			any = true;
			Host.Print(name + " at " + go.transform.position + " facing " + go.transform.forward + (go.activeInHierarchy ? " active" : " inactive"));
			foreach (Component c in go.components) {
				Behaviour b = c as Behaviour;
				string state = b == null ? "" : b.enabled ? " enabled" : " disabled";
				if (c is BoxCollider)
					state = ((BoxCollider)c).enabled ? " enabled" : " disabled";
				Host.Print("  " + c.GetType().Name + state + State(c));
			}
		}
		if (!any)
			Host.Print("no object named " + name);
	}

	static string State(Component c)
	{
		if (c is Animation)
			return " playing " + (((Animation)c).playing ?? "nothing");
		if (c is NavMeshAgent)
			return " destination " + ((NavMeshAgent)c).destination + " speed " + Text(((NavMeshAgent)c).speed);
		if (c is AudioSource)
			return " volume " + Text(((AudioSource)c).volume) + (((AudioSource)c).isPlaying ? " playing" : "");
		if (c is Camera)
			return " depth " + Text(((Camera)c).depth);
		if (c is GunHanddle)
			return ((GunHanddle)c).zoomed ? " zoomed" : " not zoomed";
		if (c is dfLabel)
			return " " + (((dfLabel)c).Text ?? "").Replace("\n", " / ");
		if (c is dfRichTextLabel)
			return " " + ((dfRichTextLabel)c).Text;
		// The label cases come before this general one, so a label shows its text rather than its
		// visibility.
		if (c is dfControl)
			return ((dfControl)c).IsVisible ? " visible" : " hidden";
		return "";
	}

	static string Text(float value)
	{
		// At most two decimals, trailing zeros dropped, with a point in every culture: 0.5 prints
		// 0.5, 1 prints 1, 0.333 prints 0.33.
		return value.ToString("0.##", CultureInfo.InvariantCulture);
	}
}
