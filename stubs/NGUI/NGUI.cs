// Stand-in for the NGUI plug-in: labels, sliders, checkboxes, sprites and the UI camera, with the
// state the scripts read and write. A label's text is shown to the player (printed) when it changes.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
}

public class UILabel : UIWidget
{
	string current = "";
	public string text
	{
		get { return current; }
		set { current = value; Engine.Show("label " + GetInstanceID(), name + ": " + value); }
	}
	internal override void Cloned() { if (current != "") text = current; }
}

public class UISprite : UIWidget { }

public class UISlider : MonoBehaviour
{
	public float sliderValue;
}

/// <summary>A checkbox; a click on its object toggles it, as NGUI's own OnClick does.</summary>
public class UICheckbox : MonoBehaviour
{
	public bool isChecked = true;
	void OnClick() { isChecked = !isChecked; }
}

public class UICamera : MonoBehaviour
{
	public static GameObject selectedObject;
}
