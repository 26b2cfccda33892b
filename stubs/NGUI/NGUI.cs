// Stand-in for the NGUI types the scripts use (global namespace, as NGUI has them): labels, sprites,
// buttons, panels, progress bars, tweens, grids, event listeners and the UI camera's touch state.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    public int manualHeight = 720;
}

public class UIWidget : MonoBehaviour { }

public class UILabel : UIWidget
{
    public string text = "";
}

public class UISprite : UIWidget
{
    public string spriteName = "";
    public float fillAmount = 1f;
}

/// <summary>A button: a tap runs the On Click delegates set on it.</summary>
public class UIButton : MonoBehaviour
{
    public List<EventDelegate> onClick = new List<EventDelegate>();

    void OnClick() { if (enabled) foreach (var d in onClick) d.Execute(); }
}

/// <summary>A method of a script with the parameters set in the Inspector.</summary>
public class EventDelegate
{
    public MonoBehaviour target;
    public string methodName;
    public object[] parameters;

    public EventDelegate(MonoBehaviour target, string methodName, params object[] parameters)
    {
        this.target = target;
        this.methodName = methodName;
        this.parameters = parameters;
    }

    public void Execute() { target.GetType().GetMethod(methodName).Invoke(target, parameters.Length == 0 ? null : parameters); }
}

public class UIPanel : MonoBehaviour { }

public class UIProgressBar : MonoBehaviour
{
    public float value;
}

/// <summary>A tween: Play runs it forward from where it stands to the end over its duration, then it turns itself off.</summary>
public class UITweener : MonoBehaviour
{
    public float duration = 1f;
    public float tweenFactor;
    public bool forward = true;

    public void Play() { Play(true); }

    public void Play(bool playForward)
    {
        forward = playForward;
        enabled = true;
    }

    public void ResetToBeginning() { tweenFactor = forward ? 0f : 1f; }

    void Update()
    {
        float step = duration > 0f ? Time.deltaTime / duration : 1f;
        tweenFactor = Mathf.Clamp01(tweenFactor + (forward ? step : -step));
        if (tweenFactor == (forward ? 1f : 0f)) enabled = false;
    }
}

/// <summary>Plays the tweens of its target (its own object when none is set) in the direction asked.</summary>
public class UIPlayTween : MonoBehaviour
{
    public GameObject tweenTarget;

    public void Play(bool forward)
    {
        var target = tweenTarget ? tweenTarget : gameObject;
        foreach (var t in target.GetComponentsInChildren<UITweener>(true)) t.Play(forward);
    }
}

/// <summary>Lays out its active children in a row or a column of cells, in name order, or in the
/// order of their places (top first) when sorted vertically.</summary>
public class UIGrid : MonoBehaviour
{
    public enum Arrangement { Horizontal, Vertical }
    public enum Sorting { Alphabetic, Vertical }

    public Arrangement arrangement = Arrangement.Horizontal;
    public Sorting sorting = Sorting.Alphabetic;
    public float cellWidth = 200f;
    public float cellHeight = 200f;

    public void Reposition()
    {
        int i = 0;
        var children = transform.Cast<Transform>().Where(c => c.gameObject.activeSelf);
        children = sorting == Sorting.Vertical ? children.OrderByDescending(c => c.localPosition.y) : children.OrderBy(c => c.name, System.StringComparer.Ordinal);
        foreach (var child in children.ToList())
        {
            child.localPosition = arrangement == Arrangement.Horizontal ? new Vector3(cellWidth * i, 0f, 0f) : new Vector3(0f, -cellHeight * i, 0f);
            i++;
        }
    }
}

/// <summary>Passes NGUI's messages of its object (OnClick, OnPress, OnDrag) to the delegates set on it.</summary>
public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);

    public VoidDelegate onClick;
    public BoolDelegate onPress;
    public VectorDelegate onDrag;

    void OnClick() { if (onClick != null) onClick(gameObject); }
    void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }
    void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }

    public static UIEventListener Get(GameObject go)
    {
        var listener = go.GetComponent<UIEventListener>();
        return listener ? listener : go.AddComponent<UIEventListener>();
    }
}

/// <summary>The UI camera's touch state, which the host sets for each tap or drag.</summary>
public class UICamera : MonoBehaviour
{
    public enum ClickNotification { None, Always, BasedOnDelta }

    public class MouseOrTouch
    {
        public ClickNotification clickNotification = ClickNotification.Always;
    }

    public static GameObject hoveredObject;
    public static MouseOrTouch currentTouch = new MouseOrTouch();
}
