// Replacement for the UIToolkit GUI library, written from the game's calls: UIObject, the base of everything on screen.
using System;
using System.Collections;
using UnityEngine;

public interface IPositionable { }

public interface ITouchable { }

public struct UIEdgeOffsets
{
    public int top, left, bottom, right;

    public UIEdgeOffsets(int offsetForAllSides)
    {
        top = left = bottom = right = offsetForAllSides;
    }
}

// Anything placed on screen. Coordinates: `position` is the local position in pixels relative to the parent's origin
// (or the screen's top-left corner) with x to the right and y UP, so a point below has a negative y (as the callers'
// tween targets assume). Frames (frame, touchFrame, UI.listShown) are screen pixels with the origin top-left, y down.
public class UIObject : IPositionable
{
    static int nextSeq;
    internal int seq = ++nextSeq;         // creation order: later objects draw on top of earlier ones at equal depth
    Vector3 _position;
    UIObject _parent;
    GameObject _client;
    ArrayList _children;
    protected Vector3 _scale = Vector3.one;
    protected Color _color = Color.white;
    protected bool _hidden;
    public object userData;

    public UIObject() { }

    public Vector3 position { get { return _position; } set { _position = value; } }
    public Vector3 localPosition { get { return _position; } set { _position = value; } }

    public virtual Vector3 scale { get { return _scale; } set { _scale = value; } }
    public virtual Color color { get { return _color; } set { _color = value; } }
    public virtual bool hidden { get { return _hidden; } set { _hidden = value; } }

    // Setting a parent keeps the local position: the object then moves with its parent.
    public UIObject parentUIObject { get { return _parent; } set { _parent = value == this ? null : value; } }

    // A GameObject standing for the object in the scene (made when first asked for).
    public GameObject client
    {
        get
        {
            if (_client == null)
                _client = new GameObject("UIObject");
            return _client;
        }
    }

    // Free list of the caller's (the game keeps related objects here); containers lay out what it holds.
    public virtual ArrayList children { get { return _children; } set { _children = value; } }

    public virtual float width { get { return 0f; } }
    public virtual float height { get { return 0f; } }

    // Offset in pixels from the frame's top-left corner to the object's origin (its position point).
    internal virtual Vector2 anchor { get { return Vector2.zero; } }

    // The origin in screen pixels (top-left origin, y down).
    internal Vector2 screenOrigin
    {
        get
        {
            float x = 0f, y = 0f;
            int guard = 0;
            for (UIObject o = this; o != null && guard < 64; o = o._parent, guard++)
            {
                x += o._position.x;
                y -= o._position.y;
            }
            return new Vector2(x, y);
        }
    }

    // Screen frame, origin top-left.
    public Rect frame
    {
        get
        {
            Vector2 o = screenOrigin;
            Vector2 a = anchor;
            return new Rect(o.x - a.x, o.y - a.y, width, height);
        }
    }

    // Moves the object so that its frame's top-left corner lands on the given screen point.
    internal void placeFrameAt(float left, float top)
    {
        Vector2 p = _parent != null ? _parent.screenOrigin : Vector2.zero;
        Vector2 a = anchor;
        _position = new Vector3(left + a.x - p.x, -(top + a.y - p.y), _position.z);
    }

    internal virtual bool removed { get { return false; } }

    // Shown: not destroyed or hidden, no hidden container above it, and inside the view of a scrolling container above it.
    internal bool shown()
    {
        if (removed || _hidden)
            return false;
        Rect f = frame;
        int guard = 0;
        for (UIObject p = _parent; p != null && guard < 64; p = p._parent, guard++)
        {
            UIAbstractContainer c = p as UIAbstractContainer;
            if (c == null)
                continue;
            if (c.hidden)
                return false;
            UIAbstractTouchableContainer s = c as UIAbstractTouchableContainer;
            if (s != null && !UI.overlaps(s.frame, f))
                return false;
        }
        return true;
    }

    // The view of the nearest scrolling container above (the whole screen if none): touches are clipped to it.
    internal Rect clipRect()
    {
        int guard = 0;
        for (UIObject p = _parent; p != null && guard < 64; p = p._parent, guard++)
        {
            UIAbstractTouchableContainer s = p as UIAbstractTouchableContainer;
            if (s != null)
                return s.frame;
        }
        return new Rect(-100000f, -100000f, 200000f, 200000f);
    }
}

// A container's children list: no duplicates or nulls, adding parents and lays out, and `foreach` runs over a copy,
// so children may be removed or destroyed inside the loop.
public class UIChildList : ArrayList
{
    readonly UIAbstractContainer owner;

    public UIChildList(UIAbstractContainer owner, ICollection items)
    {
        this.owner = owner;
        if (items != null)
            foreach (object o in items)
                Add(o);
    }

    public override int Add(object value)
    {
        if (value == null)
            return -1;
        int i = IndexOf(value);
        if (i >= 0)
            return i;
        i = base.Add(value);
        owner.adopt(value);
        return i;
    }

    public override void Insert(int index, object value)
    {
        if (value == null || Contains(value))
            return;
        base.Insert(index, value);
        owner.adopt(value);
    }

    public override void AddRange(ICollection c)
    {
        foreach (object o in c)
            Add(o);
    }

    public override void RemoveAt(int index)
    {
        base.RemoveAt(index);
        owner.layoutChildren();
    }

    public override void Clear()
    {
        base.Clear();
        owner.layoutChildren();
    }

    public override IEnumerator GetEnumerator()
    {
        return ToArray().GetEnumerator();
    }

    public override IEnumerator GetEnumerator(int index, int count)
    {
        return GetRange(index, count).ToArray().GetEnumerator();
    }
}
