// Replacement for the UIToolkit GUI library, written from the game's calls: UI, the component on the scene's "UI"
// object. Each frame it runs the tweens and hands the device's touches to the touchable sprites.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UI : MonoBehaviour
{
    public static UI instance;

    // The game's pause factor (Time.timeScale while paused, else 1); the game scales its own waits by it.
    public static float timeScaleModifier = 1f;

    AudioSource audioSource;
    readonly List<UIAnimation> animations = new List<UIAnimation>();
    readonly Dictionary<int, TouchTrack> tracks = new Dictionary<int, TouchTrack>();

    // A finger that came down on a touchable sprite (or a scrolling container's child).
    class TouchTrack
    {
        public UITouchableSprite target;
        public UIAbstractTouchableContainer scroller;
        public Vector2 start, last;
        public bool scrolling;
    }

    // A drag over a scrolling container's child that goes this far (pixels) scrolls instead of tapping.
    const float dragThreshold = 10f;

    void Awake()
    {
        instance = this;
        if (Time.timeScale == 1f)
            timeScaleModifier = 1f;
    }

    // Where touchDownSound clips are played.
    public void SetAudioSource(AudioSource source)
    {
        audioSource = source;
    }

    internal void startAnimation(UIAnimation a)
    {
        animations.RemoveAll(x => x.target == a.target);
        animations.Add(a);
    }

    internal void stopScrolling(UIAbstractTouchableContainer c)
    {
        foreach (TouchTrack t in tracks.Values)
            if (t.scroller == c)
            {
                t.scroller = null;
                t.scrolling = false;
            }
    }

    void Update()
    {
        foreach (UIAnimation a in animations.ToArray())
            if (a.step(Time.deltaTime))
                animations.Remove(a);
        handleTouches();
    }

    // Touches in Unity's coordinates (origin bottom-left) become screen pixels with the origin top-left.
    void handleTouches()
    {
        List<UITouchableSprite> taps = new List<UITouchableSprite>();
        HashSet<int> present = new HashSet<int>();
        foreach (Touch touch in Input.touches)
        {
            int id = touch.fingerId;
            present.Add(id);
            Vector2 p = new Vector2(touch.position.x, Screen.height - touch.position.y);
            TouchTrack t;
            tracks.TryGetValue(id, out t);
            if (touch.phase == TouchPhase.Began || t == null)
            {
                if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                    continue;
                if (t != null && t.target != null)
                    t.target.touchCancelled();
                t = new TouchTrack();
                t.start = t.last = p;
                t.target = hit(p);
                tracks[id] = t;
                if (t.target != null)
                {
                    t.scroller = scrollerOf(t.target);
                    t.target.touchBegan(id, p);
                    if (t.target.touchDownSound != null && audioSource != null)
                        audioSource.PlayOneShot(t.target.touchDownSound);
                }
                continue;
            }
            if (t.target != null && !t.target.touchable)
            {
                t.target.touchCancelled();
                t.target = null;
            }
            if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
            {
                tracks.Remove(id);
                if (t.target != null && t.target.touchEnded(p) && touch.phase == TouchPhase.Ended)
                    taps.Add(t.target);
                continue;
            }
            if (t.scroller != null && !(t.target is UIJoystick))
            {
                if (!t.scrolling && Mathf.Abs(p.y - t.start.y) > dragThreshold)
                {
                    t.scrolling = true;
                    if (t.target != null)
                    {
                        t.target.touchCancelled();
                        t.target = null;
                    }
                }
                if (t.scrolling)
                    t.scroller.scrollBy(t.last.y - p.y);
            }
            if (t.target != null)
                t.target.touchMoved(p);
            t.last = p;
        }
        // Fingers that vanished without an Ended phase let go.
        foreach (int id in new List<int>(tracks.Keys))
            if (!present.Contains(id))
            {
                if (tracks[id].target != null)
                    tracks[id].target.touchCancelled();
                tracks.Remove(id);
            }
        foreach (UITouchableSprite s in taps)
            if (s.touchable)
                s.tapped();
    }

    // The top-most shown, enabled touchable sprite whose touchFrame holds the point: the lowest depth wins,
    // and among equal depths the one added last.
    static UITouchableSprite hit(Vector2 p)
    {
        UITouchableSprite best = null;
        foreach (UISpriteManager m in UISpriteManager.live())
            foreach (UIObject o in m.elements)
            {
                UITouchableSprite s = o as UITouchableSprite;
                if (s == null || !s.touchable || !s.touchFrame.Contains(p) || !s.clipRect().Contains(p))
                    continue;
                if (best == null || s.depth < best.depth || (s.depth == best.depth && s.seq > best.seq))
                    best = s;
            }
        return best;
    }

    static UIAbstractTouchableContainer scrollerOf(UIObject o)
    {
        int guard = 0;
        for (UIObject p = o.parentUIObject; p != null && guard < 64; p = p.parentUIObject, guard++)
        {
            UIAbstractTouchableContainer c = p as UIAbstractTouchableContainer;
            if (c != null)
                return c;
        }
        return null;
    }

    internal static bool overlaps(Rect a, Rect b)
    {
        return a.x < b.x + b.width && b.x < a.x + a.width && a.y < b.y + b.height && b.y < a.y + a.height;
    }

    // Every visible sprite (key = its image file name as the game passed it) and every visible, non-empty text
    // instance (key = its text), with its frame in screen pixels, origin top-left, in drawing order (back to front:
    // higher depth first, then order of creation). Visible: not destroyed or hidden, no hidden container above it,
    // inside the view of a scrolling container above it, and at least partly on the screen. Sprites of destroyed
    // toolkits (after a scene load) are gone.
    public static List<KeyValuePair<string, Rect>> listShown()
    {
        List<UIObject> shown = new List<UIObject>();
        Rect screen = new Rect(0f, 0f, Screen.width, Screen.height);
        foreach (UISpriteManager m in UISpriteManager.live())
            foreach (UIObject o in m.elements)
                if (o.shown() && overlaps(o.frame, screen))
                    shown.Add(o);
        shown.Sort((a, b) => depthOf(a) != depthOf(b) ? depthOf(b).CompareTo(depthOf(a)) : a.seq.CompareTo(b.seq));
        List<KeyValuePair<string, Rect>> result = new List<KeyValuePair<string, Rect>>();
        foreach (UIObject o in shown)
        {
            UISprite s = o as UISprite;
            UITextInstance t = o as UITextInstance;
            if (s != null && !string.IsNullOrEmpty(s.imageName))
                result.Add(new KeyValuePair<string, Rect>(s.imageName, s.drawnFrame));
            else if (t != null && t.text.Trim().Length > 0)
                result.Add(new KeyValuePair<string, Rect>(t.text, t.frame));
        }
        return result;
    }

    static int depthOf(UIObject o)
    {
        UISprite s = o as UISprite;
        if (s != null)
            return s.depth;
        UITextInstance t = o as UITextInstance;
        return t != null ? t.depth : 0;
    }
}
