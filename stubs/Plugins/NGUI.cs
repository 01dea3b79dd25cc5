// Stand-in of the NGUI package (not the package itself): the widgets the scripts set (UILabel, UISprite,
// UIFilledSprite, UIAnchor) keep their state only; UICamera gives the host a tap as NGUI sends it.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public Color color = Color.white;
}

public class UIFilledSprite : UISprite
{
	public float fillAmount = 1;
}

public class UIAnchor : MonoBehaviour
{
	/// <summary>Offset from the anchored side, as a part of the screen.</summary>
	public Vector2 relativeOffset;
}

public class UICamera : MonoBehaviour
{
	/// <summary>A tap on the object: OnPress(true), OnPress(false), then OnClick, none requiring a receiver.</summary>
	public static void Tap(GameObject g)
	{
		g.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
		g.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
		g.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
	}
}
