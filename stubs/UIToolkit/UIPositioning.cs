// Replacement for the UIToolkit GUI library, written from the game's calls: placing objects by fractions of their
// parent's frame (the screen when they have no parent). 1 is the parent's full width or height; values beyond 0..1
// place the object outside the parent (e.g. positionFromLeft(1f) puts it just right of the parent).
// The two-argument forms of positionFromTop/Bottom/Left take the other axis as an offset from the centre.
using System;
using UnityEngine;

public static class IPositionablePositioningExtensions
{
    static Rect parentFrame(UIObject o)
    {
        return o.parentUIObject != null ? o.parentUIObject.frame : new Rect(0f, 0f, Screen.width, Screen.height);
    }

    // Places the object's frame; fx/fy are where its left/top edge goes, as functions of the parent frame and its size.
    static void place(IPositionable sprite, Func<Rect, float, float> fx, Func<Rect, float, float> fy)
    {
        UIObject o = sprite as UIObject;
        if (o == null)
            return;
        Rect p = parentFrame(o);
        o.placeFrameAt(fx(p, o.width), fy(p, o.height));
    }

    static float fromStart(float start, float size, float percent) { return start + size * percent; }
    static float fromEnd(float start, float size, float percent, float own) { return start + size - size * percent - own; }
    static float centred(float start, float size, float percent, float own) { return start + (size - own) / 2f + size * percent; }

    public static void positionFromCenter(this IPositionable sprite, float percentFromTop, float percentFromLeft)
    {
        place(sprite, (p, w) => centred(p.x, p.width, percentFromLeft, w), (p, h) => centred(p.y, p.height, percentFromTop, h));
    }

    public static void positionCenter(this IPositionable sprite)
    {
        positionFromCenter(sprite, 0f, 0f);
    }

    public static void positionFromTopLeft(this IPositionable sprite, float percentFromTop, float percentFromLeft)
    {
        place(sprite, (p, w) => fromStart(p.x, p.width, percentFromLeft), (p, h) => fromStart(p.y, p.height, percentFromTop));
    }

    public static void positionFromTopRight(this IPositionable sprite, float percentFromTop, float percentFromRight)
    {
        place(sprite, (p, w) => fromEnd(p.x, p.width, percentFromRight, w), (p, h) => fromStart(p.y, p.height, percentFromTop));
    }

    public static void positionFromBottomLeft(this IPositionable sprite, float percentFromBottom, float percentFromLeft)
    {
        place(sprite, (p, w) => fromStart(p.x, p.width, percentFromLeft), (p, h) => fromEnd(p.y, p.height, percentFromBottom, h));
    }

    public static void positionFromBottomRight(this IPositionable sprite, float percentFromBottom, float percentFromRight)
    {
        place(sprite, (p, w) => fromEnd(p.x, p.width, percentFromRight, w), (p, h) => fromEnd(p.y, p.height, percentFromBottom, h));
    }

    public static void positionFromTop(this IPositionable sprite, float percentFromTop)
    {
        positionFromTop(sprite, percentFromTop, 0f);
    }

    public static void positionFromTop(this IPositionable sprite, float percentFromTop, float percentFromLeft)
    {
        place(sprite, (p, w) => centred(p.x, p.width, percentFromLeft, w), (p, h) => fromStart(p.y, p.height, percentFromTop));
    }

    public static void positionFromBottom(this IPositionable sprite, float percentFromBottom)
    {
        positionFromBottom(sprite, percentFromBottom, 0f);
    }

    public static void positionFromBottom(this IPositionable sprite, float percentFromBottom, float percentFromLeft)
    {
        place(sprite, (p, w) => centred(p.x, p.width, percentFromLeft, w), (p, h) => fromEnd(p.y, p.height, percentFromBottom, h));
    }

    public static void positionFromLeft(this IPositionable sprite, float percentFromLeft)
    {
        positionFromLeft(sprite, 0f, percentFromLeft);
    }

    public static void positionFromLeft(this IPositionable sprite, float percentFromTop, float percentFromLeft)
    {
        place(sprite, (p, w) => fromStart(p.x, p.width, percentFromLeft), (p, h) => centred(p.y, p.height, percentFromTop, h));
    }

    public static void positionFromRight(this IPositionable sprite, float percentFromRight)
    {
        place(sprite, (p, w) => fromEnd(p.x, p.width, percentFromRight, w), (p, h) => centred(p.y, p.height, 0f, h));
    }

    public static void pixelsFromTopLeft(this IPositionable sprite, int pixelsFromTop, int pixelsFromLeft)
    {
        place(sprite, (p, w) => p.x + pixelsFromLeft, (p, h) => p.y + pixelsFromTop);
    }
}
