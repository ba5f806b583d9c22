// Replacement for the UIToolkit GUI library, written from the game's calls: touchable sprites (buttons, toggles,
// state buttons, the joystick). UI.instance feeds them the device's touches.
using System;
using UnityEngine;

public abstract class UITouchableSprite : UISprite, ITouchable
{
    bool _disabled;
    internal bool highlighted;                      // a finger is down on it
    public AudioClip touchDownSound;                // played through UI's audio source when a finger comes down on it

    // How far a held touch may stray outside the frame and still count as inside.
    public UIEdgeOffsets highlightedTouchOffsets { get; set; }

    public virtual bool disabled
    {
        get { return _disabled; }
        set { _disabled = value; if (value) setHighlighted(false); }
    }

    public override bool hidden
    {
        get { return base.hidden; }
        set { base.hidden = value; if (value) setHighlighted(false); }
    }

    public override void centerize()
    {
        base.centerize();
    }

    // Where a touch takes it (screen pixels, origin top-left); wider by highlightedTouchOffsets while held.
    public virtual Rect touchFrame { get { return highlighted ? heldFrame : frame; } }

    Rect heldFrame
    {
        get
        {
            Rect f = frame;
            UIEdgeOffsets o = highlightedTouchOffsets;
            return new Rect(f.x - o.left, f.y - o.top, f.width + o.left + o.right, f.height + o.top + o.bottom);
        }
    }

    internal bool touchable { get { return !disabled && shown(); } }

    internal void setHighlighted(bool on)
    {
        if (highlighted == on)
            return;
        highlighted = on;
        refreshImage();
    }

    internal virtual void refreshImage() { }

    internal virtual void touchBegan(int fingerId, Vector2 p) { setHighlighted(true); }

    internal virtual void touchMoved(Vector2 p) { setHighlighted(heldFrame.Contains(p)); }

    // True when the touch ends on the sprite: UI then calls tapped().
    internal virtual bool touchEnded(Vector2 p)
    {
        bool inside = heldFrame.Contains(p);
        setHighlighted(false);
        return inside;
    }

    internal virtual void touchCancelled() { setHighlighted(false); }

    internal virtual void tapped() { }
}

public class UIButton : UITouchableSprite
{
    protected string normalImage, highlightedImage;

    public event Action<UIButton> onTouchUpInside;

    public static UIButton create(UIToolkit manager, string filename, string highlightedFilename)
    {
        return create(manager, filename, highlightedFilename, 0, 0, 1);
    }

    public static UIButton create(UIToolkit manager, string filename, string highlightedFilename, int xPos, int yPos)
    {
        return create(manager, filename, highlightedFilename, xPos, yPos, 1);
    }

    public static UIButton create(UIToolkit manager, string filename, string highlightedFilename, int xPos, int yPos, int depth)
    {
        UIButton b = new UIButton();
        b.normalImage = filename;
        b.highlightedImage = highlightedFilename;
        manager.register(b, filename, xPos, yPos, depth);
        return b;
    }

    internal override void refreshImage()
    {
        imageName = highlighted && highlightedImage != null ? highlightedImage : normalImage;
    }

    protected void fireTouchUpInside()
    {
        if (onTouchUpInside != null)
            onTouchUpInside(this);
    }

    internal override void tapped()
    {
        fireTouchUpInside();
    }

    public override void destroy()
    {
        base.destroy();
    }
}

public class UIToggleButton : UITouchableSprite
{
    public delegate void UIToggleButtonChanged(UIToggleButton sender, bool selected);

    string normalImage, selectedImage, highlightedImage;
    bool _selected;

    public event UIToggleButtonChanged onToggle;

    public static UIToggleButton create(UIToolkit manager, string filename, string selectedFilename, string highlightedFilename, int xPos, int yPos, int depth)
    {
        UIToggleButton b = new UIToggleButton();
        b.normalImage = filename;
        b.selectedImage = selectedFilename;
        b.highlightedImage = highlightedFilename;
        manager.register(b, filename, xPos, yPos, depth);
        return b;
    }

    // Setting it changes the look only; onToggle fires on taps (and FiringOnToggle).
    public bool selected
    {
        get { return _selected; }
        set { _selected = value; refreshImage(); }
    }

    public override bool disabled
    {
        get { return base.disabled; }
        set { base.disabled = value; }
    }

    // Fires onToggle with the given value, as a tap would, without changing `selected`.
    public void FiringOnToggle(bool selected)
    {
        if (onToggle != null)
            onToggle(this, selected);
    }

    internal override void refreshImage()
    {
        imageName = highlighted ? highlightedImage : (_selected ? selectedImage : normalImage);
    }

    // A tap flips `selected`, then onToggle gets the new value.
    internal override void tapped()
    {
        selected = !_selected;
        if (onToggle != null)
            onToggle(this, _selected);
    }
}

public class UIStateButton : UIButton
{
    public delegate void UIStateButtonStateChange(UIStateButton sender, int state);

    string[] images = new string[0], highlightedImages = new string[0];
    int _state;

    public event UIStateButtonStateChange onStateChange;

    // After the last state a tap goes back to state 0 when true, stays on the last state when false.
    public bool rollOverState { get; set; }

    public bool specialB;

    public static UIStateButton create(UIToolkit manager, string[] filenames, string[] highlightedFilenames, int xPos, int yPos, int depth)
    {
        UIStateButton b = new UIStateButton();
        b.images = filenames ?? new string[0];
        b.highlightedImages = highlightedFilenames ?? new string[0];
        b.rollOverState = true;
        manager.register(b, b.images.Length > 0 ? b.images[0] : null, xPos, yPos, depth);
        return b;
    }

    // Setting it changes the look only.
    public int state
    {
        get { return _state; }
        set { _state = images.Length == 0 ? 0 : Mathf.Clamp(value, 0, images.Length - 1); refreshImage(); }
    }

    internal override void refreshImage()
    {
        if (images.Length == 0)
            return;
        imageName = highlighted && _state < highlightedImages.Length ? highlightedImages[_state] : images[_state];
    }

    // A tap first fires onTouchUpInside (its handlers read the state the button had before the tap and set it
    // themselves); then, if onStateChange has handlers, the state advances and onStateChange gets the new state.
    internal override void tapped()
    {
        fireTouchUpInside();
        if (onStateChange == null || images.Length == 0)
            return;
        int next = _state + 1;
        if (next >= images.Length)
            next = rollOverState ? 0 : images.Length - 1;
        state = next;
        onStateChange(this, _state);
    }
}

public class UIJoystick : UITouchableSprite
{
    // Where the held thumb is: x to the right, y up, each -1..1; zero when no finger holds it.
    public Vector2 joystickPosition;
    // The finger holding the joystick, -1 when none.
    public int fingerId = -1;

    Rect hitArea;
    Vector2 center;      // rest point, screen pixels (top-left origin)
    float maxRadius;
    UISprite background;

    // hitAreaFrame: the square that catches touches (screen pixels, top-left origin); xPos/yPos: the rest point
    // relative to that square's top-left corner, y up (so a point inside has a negative yPos).
    public static UIJoystick create(UIToolkit manager, string joystickFilename, Rect hitAreaFrame, float xPos, float yPos)
    {
        UIJoystick j = new UIJoystick();
        j.hitArea = hitAreaFrame;
        j.center = new Vector2(hitAreaFrame.x + xPos, hitAreaFrame.y - yPos);
        j.maxRadius = Mathf.Max(1f, Mathf.Min(hitAreaFrame.width, hitAreaFrame.height) / 2f);
        manager.register(j, joystickFilename, 0, 0, 1);
        j.centered = true;
        j.place(0f, 0f);
        return j;
    }

    public void addBackgroundSprite(string filename)
    {
        addBackgroundSprite(filename, manager as UIToolkit);
    }

    // A base drawn behind the thumb at the rest point.
    public void addBackgroundSprite(string filename, UIToolkit manager)
    {
        if (background != null)
            background.destroy();
        background = manager.addSprite(filename, 0, 0, depth + 1);
        background.centered = true;
        background.position = new Vector3(center.x, -center.y, 0f);
        background.hidden = hidden;
    }

    public override Rect touchFrame { get { return hitArea; } }

    public override bool hidden
    {
        get { return base.hidden; }
        set
        {
            base.hidden = value;
            if (background != null)
                background.hidden = value;
            if (value)
                release();
        }
    }

    public override void destroy()
    {
        release();
        if (background != null)
            background.destroy();
        base.destroy();
    }

    void place(float dx, float dy)
    {
        position = new Vector3(center.x + dx, -(center.y + dy), 0f);
    }

    void follow(Vector2 p)
    {
        float dx = p.x - center.x, dy = p.y - center.y;
        float len = Mathf.Sqrt(dx * dx + dy * dy);
        if (len > maxRadius)
        {
            dx *= maxRadius / len;
            dy *= maxRadius / len;
        }
        place(dx, dy);
        joystickPosition = new Vector2(dx / maxRadius, -dy / maxRadius);
    }

    void release()
    {
        fingerId = -1;
        joystickPosition = Vector2.zero;
        place(0f, 0f);
    }

    internal override void touchBegan(int fingerId, Vector2 p)
    {
        this.fingerId = fingerId;
        follow(p);
    }

    internal override void touchMoved(Vector2 p) { follow(p); }

    internal override bool touchEnded(Vector2 p)
    {
        release();
        return false;
    }

    internal override void touchCancelled() { release(); }
}
