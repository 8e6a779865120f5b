// Stand-in for NGUI: the widgets and the tween that the screens use, holding their state; nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour { public Color color = Color.white; }

public class UILabel : UIWidget { public string text = ""; }

public class UISprite : UIWidget { public string spriteName = ""; }

public class UIInput : MonoBehaviour { }

public class TweenScale : MonoBehaviour
{
    public void ResetToBeginning() { }
    public void PlayForward() => enabled = true;
    public void Play() => enabled = true;
}
