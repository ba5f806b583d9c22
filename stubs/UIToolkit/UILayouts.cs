// Replacement for the UIToolkit GUI library, written from the game's calls: layout containers (vertical, horizontal,
// scrolling vertical). A container's origin is its top-left corner; it is never drawn itself.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public abstract class UIAbstractContainer : UIObject, IPositionable
{
    // Left: children flush to the start of the cross axis; BOTTOM_CENTER: centred in a vertical layout, flush to the
    // bottom in a horizontal one; the other values centre them.
    public enum UIContainerAlignMode { Left, Center, Centered, center, BOTTOM_CENTER }
    public enum UILayoutType { Horizontal, Vertical }
    public enum UILayoutOrientation { HORIZONTAL }

    protected UILayoutType layoutType;
    protected int spacing;
    public UIEdgeOffsets edgeInsets;
    UIContainerAlignMode _alignMode;
    protected float _width, _height;
    protected bool fixedSize;            // size set by setSize (scrolling view); otherwise it follows the content
    protected float scrollOffset;
    internal float contentHeight;
    UIChildList list;

    public UIAbstractContainer(UILayoutType layoutType)
    {
        this.layoutType = layoutType;
        list = new UIChildList(this, null);
    }

    public UIContainerAlignMode alignMode
    {
        get { return _alignMode; }
        set { _alignMode = value; layoutChildren(); }
    }

    // The laid-out children, in order. Adding (addChild or children.Add) parents the child to the container.
    public override ArrayList children
    {
        get { return list; }
        set
        {
            list = value as UIChildList ?? new UIChildList(this, value);
            layoutChildren();
        }
    }

    public override float width { get { return _width; } }
    public override float height { get { return _height; } }

    // Hiding a container hides its children (and whatever is added later stays hidden while it is).
    public override bool hidden
    {
        get { return _hidden; }
        set
        {
            _hidden = value;
            foreach (object o in list)
            {
                UIObject u = o as UIObject;
                if (u != null)
                    u.hidden = value;
            }
        }
    }

    public virtual void addChild(params UISprite[] children)
    {
        if (children == null)
            return;
        foreach (UISprite s in children)
            list.Add(s);
    }

    public void removeChild(UISprite child, bool removeFromManager)
    {
        if (child == null)
            return;
        list.Remove(child);
        if (removeFromManager)
            child.destroy();
        else if (child.parentUIObject == this)
            child.parentUIObject = null;
    }

    public void matchSizeToContentSize()
    {
        layoutChildren();
    }

    internal void adopt(object o)
    {
        UIObject u = o as UIObject;
        if (u != null)
            u.parentUIObject = this;
        layoutChildren();
    }

    // Places the children one after another with `spacing` between them, inside edgeInsets.
    public virtual void layoutChildren()
    {
        if (list == null)
            return;
        List<UISprite> items = new List<UISprite>();
        foreach (object o in list)
        {
            UISprite s = o as UISprite;
            if (s != null && !s.destroyed)
                items.Add(s);
        }
        bool vertical = layoutType == UILayoutType.Vertical;
        float maxW = 0f, maxH = 0f, sumW = 0f, sumH = 0f;
        foreach (UISprite s in items)
        {
            maxW = Mathf.Max(maxW, s.width);
            maxH = Mathf.Max(maxH, s.height);
            sumW += s.width;
            sumH += s.height;
        }
        float gaps = items.Count > 1 ? spacing * (items.Count - 1) : 0f;
        float contentWidth = edgeInsets.left + edgeInsets.right + (vertical ? maxW : sumW + gaps);
        contentHeight = edgeInsets.top + edgeInsets.bottom + (vertical ? sumH + gaps : maxH);
        if (!fixedSize)
        {
            _width = contentWidth;
            _height = contentHeight;
        }
        float innerW = _width - edgeInsets.left - edgeInsets.right;
        float innerH = _height - edgeInsets.top - edgeInsets.bottom;
        float along = 0f;
        foreach (UISprite s in items)
        {
            float x, y;
            if (vertical)
            {
                x = edgeInsets.left + cross(innerW, s.width, true);
                y = edgeInsets.top + along - scrollOffset;
                along += s.height + spacing;
            }
            else
            {
                x = edgeInsets.left + along;
                y = edgeInsets.top + cross(innerH, s.height, false);
                along += s.width + spacing;
            }
            Vector2 a = s.anchor;
            s.position = new Vector3(x + a.x, -(y + a.y), s.position.z);
        }
    }

    float cross(float room, float size, bool vertical)
    {
        switch (_alignMode)
        {
            case UIContainerAlignMode.Left:
                return 0f;
            case UIContainerAlignMode.BOTTOM_CENTER:
                return vertical ? (room - size) / 2f : room - size;
            default:
                return (room - size) / 2f;
        }
    }
}

public class UIVerticalLayout : UIAbstractContainer
{
    public UIVerticalLayout(int spacing) : base(UILayoutType.Vertical)
    {
        this.spacing = spacing;
    }

    // The game passes UILayoutOrientation.HORIZONTAL (0) where a spacing goes: a vertical layout with no spacing.
    public UIVerticalLayout(UILayoutOrientation orientation) : this((int)orientation) { }
}

public class UIHorizontalLayout : UIAbstractContainer
{
    public UIHorizontalLayout(int spacing) : base(UILayoutType.Horizontal)
    {
        this.spacing = spacing;
    }
}

// A container with a fixed view (setSize) whose content scrolls: children outside the view are not shown or
// touched, and a finger dragged over its children scrolls it.
public abstract class UIAbstractTouchableContainer : UIAbstractContainer, ITouchable
{
    public UIAbstractTouchableContainer(UILayoutType layoutType, int spacing) : base(layoutType)
    {
        this.spacing = spacing;
    }

    public void setSize(float width, float height)
    {
        fixedSize = true;
        _width = width;
        _height = height;
        layoutChildren();
    }

    float maxOffset { get { return Mathf.Max(0f, contentHeight - _height); } }

    // Scrolls so that the content starts `newOffset` pixels above the view's top (at once, also when animated).
    public void scrollTo(int newOffset, bool animated)
    {
        scrollOffset = Mathf.Clamp(newOffset, 0f, maxOffset);
        layoutChildren();
    }

    internal void scrollBy(float pixels)
    {
        scrollOffset = Mathf.Clamp(scrollOffset + pixels, 0f, maxOffset);
        layoutChildren();
    }

    public override void addChild(params UISprite[] children)
    {
        base.addChild(children);
    }

    // Takes every child off the screen (destroys them) and scrolls back to the top.
    public void Clear()
    {
        foreach (object o in children)
        {
            UISprite s = o as UISprite;
            if (s != null)
                s.destroy();
        }
        children.Clear();
        scrollOffset = 0f;
        layoutChildren();
    }

    // Lays the children out again (after the caller changed `children` directly), keeping the scroll in range.
    public void justALittleNudge()
    {
        layoutChildren();
        scrollOffset = Mathf.Clamp(scrollOffset, 0f, maxOffset);
        layoutChildren();
    }

    // Stops the scrolling under way (a drag in progress lets go of the container).
    public void StopAllCoroutinesOnFirstToolkit()
    {
        if (UI.instance != null)
            UI.instance.stopScrolling(this);
    }
}

public class UIScrollableVerticalLayout : UIAbstractTouchableContainer
{
    public UIScrollableVerticalLayout(int spacing) : base(UILayoutType.Vertical, spacing) { }
}
