// Replacement for the UIToolkit GUI library, written from the game's calls: bitmap-font text over a toolkit.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public enum UITextAlignMode { Left, Center }

// Where the position sits on the text block: Top at its top, Middle/Center at its middle, Bottom/Baseline at its bottom.
public enum UITextVerticalAlignMode { Top, Middle, Bottom, Baseline, Center }

// ByWord, Word and Wrap break lines between words at lineWrapWidth, WrapChars anywhere; the rest keep one line
// per line of the text.
public enum UITextLineWrapMode { None, ByWord, ClipText, NoWrap, Normal, OneLine, Word, Wrap, WrapChars }

public class UIText
{
    // The font's art is absent: a line is this many pixels high at scale 1, a character half as wide.
    public const float lineHeight = 64f;

    readonly UIToolkit manager;
    public UITextLineWrapMode wrapMode;
    public float lineWrapWidth;

    public UIText(UIToolkit manager, string fontFilename, string textureFilename)
    {
        this.manager = manager;
    }

    public UITextInstance addTextInstance(string text, float xPos, float yPos, float scale)
    {
        return addTextInstance(text, xPos, yPos, scale, 1, Color.white, UITextAlignMode.Left, UITextVerticalAlignMode.Top);
    }

    public UITextInstance addTextInstance(string text, float xPos, float yPos, float scale, int depth, Color color)
    {
        return addTextInstance(text, xPos, yPos, scale, depth, color, UITextAlignMode.Left, UITextVerticalAlignMode.Top);
    }

    public UITextInstance addTextInstance(string text, float xPos, float yPos, float scale, int depth, Color color, UITextAlignMode alignMode)
    {
        return addTextInstance(text, xPos, yPos, scale, depth, color, alignMode, UITextVerticalAlignMode.Top);
    }

    // xPos/yPos: pixels from the top-left corner (of the parent, once one is set). The wrap settings in force now
    // apply to the instance.
    public UITextInstance addTextInstance(string text, float xPos, float yPos, float scale, int depth, Color color, UITextAlignMode alignMode, UITextVerticalAlignMode verticalAlignMode)
    {
        UITextInstance t = new UITextInstance(manager, scale, depth, wrapMode, lineWrapWidth);
        t.alignMode = alignMode;
        t.verticalAlignMode = verticalAlignMode;
        t.color = color;
        t.position = new Vector3(xPos, -yPos, 0f);
        t.text = text;
        if (manager != null)
            manager.addElement(t);
        return t;
    }
}

public class UITextInstance : UIObject, IPositionable
{
    readonly UISpriteManager manager;
    readonly float textScale;
    readonly UITextLineWrapMode wrapMode;
    readonly float wrapWidth;
    internal readonly int depth;
    string _text = "";
    List<string> lines = new List<string>();
    internal bool destroyed;

    // One entry per drawn character.
    public List<UISprite> textSprites = new List<UISprite>();

    public UITextAlignMode alignMode { get; set; }
    public UITextVerticalAlignMode verticalAlignMode { get; set; }

    internal UITextInstance(UISpriteManager manager, float scale, int depth, UITextLineWrapMode wrapMode, float wrapWidth)
    {
        this.manager = manager;
        textScale = scale;
        this.depth = depth;
        this.wrapMode = wrapMode;
        this.wrapWidth = wrapWidth;
    }

    public string text
    {
        get { return _text; }
        set
        {
            _text = value ?? "";
            lines = breakLines(_text);
            textSprites.Clear();
            foreach (char c in _text)
                if (!char.IsWhiteSpace(c))
                    textSprites.Add(new UISprite());
        }
    }

    float charWidth { get { return UIText.lineHeight * textScale * Mathf.Abs(_scale.x) / 2f; } }
    float lineHeightPx { get { return UIText.lineHeight * textScale * Mathf.Abs(_scale.y); } }

    public override float width
    {
        get
        {
            int n = 0;
            foreach (string l in lines)
                n = Math.Max(n, l.Length);
            return n * charWidth;
        }
    }

    public override float height { get { return lines.Count * lineHeightPx; } }

    internal override Vector2 anchor
    {
        get
        {
            float x = alignMode == UITextAlignMode.Center ? width / 2f : 0f;
            float y;
            switch (verticalAlignMode)
            {
                case UITextVerticalAlignMode.Top: y = 0f; break;
                case UITextVerticalAlignMode.Middle:
                case UITextVerticalAlignMode.Center: y = height / 2f; break;
                default: y = height; break;
            }
            return new Vector2(x, y);
        }
    }

    internal override bool removed { get { return destroyed; } }

    // Empties the text (nothing is drawn until it is set again).
    public void clear()
    {
        text = "";
    }

    // Takes the text off the screen for good; calling it again does nothing.
    public void destroy()
    {
        if (destroyed)
            return;
        clear();
        destroyed = true;
        if (manager != null)
            manager.removeElement(this);
    }

    List<string> breakLines(string s)
    {
        List<string> result = new List<string>();
        bool words = wrapMode == UITextLineWrapMode.ByWord || wrapMode == UITextLineWrapMode.Word || wrapMode == UITextLineWrapMode.Wrap;
        bool chars = wrapMode == UITextLineWrapMode.WrapChars;
        int max = int.MaxValue;
        if ((words || chars) && wrapWidth > 0f)
            max = Math.Max(1, (int)(wrapWidth / (UIText.lineHeight * textScale / 2f)));
        foreach (string raw in s.Replace("\r", "").Split('\n'))
        {
            if (chars)
            {
                string l = raw;
                while (l.Length > max)
                {
                    result.Add(l.Substring(0, max));
                    l = l.Substring(max);
                }
                result.Add(l);
            }
            else if (words && raw.Length > max)
            {
                StringBuilder line = new StringBuilder();
                foreach (string w in raw.Split(' '))
                {
                    if (line.Length > 0 && line.Length + 1 + w.Length > max)
                    {
                        result.Add(line.ToString());
                        line.Length = 0;
                    }
                    if (line.Length > 0)
                        line.Append(' ');
                    line.Append(w);
                }
                result.Add(line.ToString());
            }
            else
                result.Add(raw);
        }
        if (s.Length == 0)
            result.Clear();
        return result;
    }
}
