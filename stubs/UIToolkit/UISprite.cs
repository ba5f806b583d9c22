// Replacement for the UIToolkit GUI library, written from the game's calls: sprites, spacers and progress bars.
using System;
using UnityEngine;

public class UISprite : UIObject, IPositionable
{
    // Art is absent: a sprite is this big (before scaling) unless setSize gives it another size.
    public const float defaultWidth = 100f, defaultHeight = 40f;

    public UISpriteManager manager;
    internal string imageName;
    internal int depth;
    protected float baseWidth = defaultWidth, baseHeight = defaultHeight;
    internal bool centered;
    internal bool destroyed;

    public UISprite() { }

    public override float width { get { return baseWidth * Mathf.Abs(_scale.x); } }
    public override float height { get { return baseHeight * Mathf.Abs(_scale.y); } }

    internal override Vector2 anchor { get { return centered ? new Vector2(width / 2f, height / 2f) : Vector2.zero; } }

    internal override bool removed { get { return destroyed; } }

    public override Vector3 scale
    {
        get { return _scale; }
        set { _scale = value; relayoutParent(); }
    }

    public override Color color { get { return _color; } set { _color = value; } }

    public override bool hidden { get { return _hidden; } set { _hidden = value; } }

    // The image shown (the file name as the game passed it).
    public virtual void setSpriteImage(string filename)
    {
        imageName = filename;
    }

    public void setSize(float width, float height)
    {
        baseWidth = width;
        baseHeight = height;
        relayoutParent();
    }

    // The position now names the sprite's centre; the sprite stays where it was.
    public virtual void centerize()
    {
        if (centered)
            return;
        Vector3 p = position;
        position = new Vector3(p.x + width / 2f, p.y - height / 2f, p.z);
        centered = true;
    }

    // Takes the sprite off the screen for good; calling it again does nothing.
    public virtual void destroy()
    {
        if (destroyed)
            return;
        destroyed = true;
        if (manager != null)
            manager.removeElement(this);
        UIAbstractContainer c = parentUIObject as UIAbstractContainer;
        if (c != null)
            c.children.Remove(this);
    }

    protected void relayoutParent()
    {
        UIAbstractContainer c = parentUIObject as UIAbstractContainer;
        if (c != null)
            c.layoutChildren();
    }

    // The frame that is drawn (a progress bar draws only its filled part).
    internal virtual Rect drawnFrame { get { return frame; } }
}

// Empty room in a layout; never drawn.
public class UISpacer : UISprite
{
    public UISpacer(int width, int height)
    {
        setSize(width, height);
    }
}

public class UIProgressBar : UISprite
{
    float _value;
    bool rightToLeft;

    public bool resizeTextureOnChange { get; set; }

    public float value
    {
        get { return _value; }
        set { _value = Mathf.Clamp01(value); }
    }

    public static UIProgressBar create(UIToolkit manager, string barFilename, int xPos, int yPos, bool rightToLeft, int depth)
    {
        UIProgressBar bar = new UIProgressBar();
        bar.rightToLeft = rightToLeft;
        bar._value = 1f;
        manager.register(bar, barFilename, xPos, yPos, depth);
        return bar;
    }

    internal override Rect drawnFrame
    {
        get
        {
            Rect f = frame;
            float w = f.width * _value;
            return new Rect(rightToLeft ? f.x + f.width - w : f.x, f.y, w, f.height);
        }
    }
}
