// Stand-in for the NGUI widgets, which cannot be had here: only the members that the scripts and
// the example call. Nothing is drawn and there is no frame loop.
using UnityEngine;

public class UISprite : MonoBehaviour
{
    public string spriteName;
}

/// <summary>
/// A click arrives as the message OnClick on the button's object; it sends functionName to the
/// target (the button's own object when none is set) with the button's object as the value.
/// </summary>
public class UIButtonMessage : MonoBehaviour
{
    public GameObject target;
    public string functionName;

    void OnClick()
    {
        if (!string.IsNullOrEmpty(functionName))
            (target ? target : gameObject).SendMessage(functionName, gameObject);
    }
}

/// <summary>
/// Keeps the tween on its object with its duration and end position. With no frame loop here the
/// object is put at the end position at once.
/// </summary>
public class TweenPosition : MonoBehaviour
{
    public float duration;
    public Vector3 to;

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition tween = go.GetComponent<TweenPosition>() ?? go.AddComponent<TweenPosition>();
        tween.duration = duration;
        tween.to = pos;
        go.transform.localPosition = pos;
        return tween;
    }
}
