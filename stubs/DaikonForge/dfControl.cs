// Stand-in of Daikon Forge GUI (not its code): controls with a visible flag, buttons, labels, a
// slider and the fade-in tween. Clicks and value changes bubble from the control up through its
// parents to every script that has the handler, as the library sends its events.
using System;
using UnityEngine;

public class dfMouseEventArgs
{
}

public class dfControl : MonoBehaviour
{
	bool isVisible = true;

	public event Action<dfControl, dfMouseEventArgs> Click;

	public bool IsVisible
	{
		get { return isVisible; }
		set { isVisible = value; }
	}

	/// <summary>
	/// Visible itself and under visible controls only.
	/// </summary>
	internal bool Shown
	{
		get
		{
			for (Transform t = transform; t != null; t = t.parent) {
				dfControl control = t.gameObject.GetComponent<dfControl>();
				if (control != null && !control.IsVisible)
					return false;
			}
			return true;
		}
	}

	/// <summary>
	/// The host's click: refused on a hidden control or a locked button, else raises Click and
	/// sends OnClick to this object and each parent.
	/// </summary>
	public bool DoClick()
	{
		dfButton button = this as dfButton;
		if (!Shown || (button != null && !button.IsInteractive))
			return false;
		dfMouseEventArgs args = new dfMouseEventArgs();
		if (Click != null)
			Click(this, args);
		Bubble("OnClick", this, args);
		return true;
	}

	internal void Bubble(string method, params object[] args)
	{
		for (Transform t = transform; t != null; t = t.parent)
			Host.Send(t.gameObject, method, args);
	}
}

public class dfPanel : dfControl
{
}

public class dfButton : dfControl
{
	bool isInteractive = true;

	public bool IsInteractive
	{
		get { return isInteractive; }
		set { isInteractive = value; }
	}

	public string BackgroundSprite { get; set; }
}

public class dfLabel : dfControl
{
	public string Text { get; set; }
}

public class dfRichTextLabel : dfControl
{
	public string Text { get; set; }
}

public class dfSlider : dfControl
{
	float value;

	/// <summary>
	/// Setting it sends OnValueChanged up through the parents.
	/// </summary>
	public float Value
	{
		get { return value; }
		set
		{
			this.value = value;
			Bubble("OnValueChanged", this, value);
		}
	}
}

public class dfTweenFloat : MonoBehaviour
{
	/// <summary>
	/// The fade itself is art; playing it shows the control on this object.
	/// </summary>
	public void Play()
	{
		GetComponent<dfControl>().IsVisible = true;
	}
}
