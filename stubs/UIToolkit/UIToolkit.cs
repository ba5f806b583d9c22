// Replacement for the UIToolkit GUI library, written from the game's calls: the sprite managers (one per texture atlas).
using System;
using System.Collections.Generic;
using UnityEngine;

public class UISpriteManager : MonoBehaviour
{
    // Managers that hold sprites; destroyed ones (after a scene load) drop out.
    internal static readonly List<UISpriteManager> all = new List<UISpriteManager>();

    public string texturePackerConfigName;
    Material _material;
    bool registered;

    // What this manager draws (sprites and text instances), in order of creation.
    internal readonly List<UIObject> elements = new List<UIObject>();

    // The atlas material; its texture stands for the atlas named by texturePackerConfigName.
    public Material material
    {
        get
        {
            if (_material == null)
            {
                _material = new Material((Shader)null);
                loadTextureAndPrepareForUse();
            }
            return _material;
        }
        set { _material = value; }
    }

    // Loads the atlas named by texturePackerConfigName. Art is absent, so a blank texture stands in when the
    // resource gives none of a usable size.
    public void loadTextureAndPrepareForUse()
    {
        if (_material == null)
            _material = new Material((Shader)null);
        string path = string.IsNullOrEmpty(texturePackerConfigName) ? "texture" : texturePackerConfigName;
        Texture2D t = Resources.Load(path, typeof(Texture2D)) as Texture2D;
        if (t == null || t.width < 512 || t.height < 512)
        {
            t = new Texture2D(512, 512);
            t.name = path.Substring(path.LastIndexOf('/') + 1);
        }
        _material.mainTexture = t;
    }

    public UISprite addSprite(string name)
    {
        return addSprite(name, 0, 0, 1);
    }

    public UISprite addSprite(string name, int xPos, int yPos)
    {
        return addSprite(name, xPos, yPos, 1);
    }

    // Lower depth draws in front.
    public UISprite addSprite(string name, int xPos, int yPos, int depth)
    {
        UISprite s = new UISprite();
        register(s, name, xPos, yPos, depth);
        return s;
    }

    // Frame sizes that the absent TexturePacker configs would give, by image name; the host names those a layout needs.
    public static readonly Dictionary<string, Vector2> frameSizes = new Dictionary<string, Vector2>();

    internal void register(UISprite s, string name, float xPos, float yPos, int depth)
    {
        Vector2 size;
        if (name != null && frameSizes.TryGetValue(name, out size))
            s.setSize(size.x, size.y);
        s.manager = this;
        s.imageName = name;
        s.depth = depth;
        s.position = new Vector3(xPos, -yPos, 0f);
        addElement(s);
    }

    internal void addElement(UIObject o)
    {
        if (!registered)
        {
            all.Add(this);
            registered = true;
        }
        elements.Add(o);
    }

    internal void removeElement(UIObject o)
    {
        elements.Remove(o);
    }

    // Live managers (destroyed ones are dropped).
    internal static List<UISpriteManager> live()
    {
        all.RemoveAll(m => m == null);
        return new List<UISpriteManager>(all);
    }
}

public class UIToolkit : UISpriteManager { }
