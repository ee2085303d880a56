using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part of the scenes: builds in code the objects that the Unity scenes would hold and
/// fills their inspector fields. Every object is a UI object under a canvas, placed by its
/// anchored position (pixels from the parent's centre) and size.
/// </summary>
public static class Ui
{
    /// <summary>Creates a UI object under parent (or at the root), centred on pos, of the given size.</summary>
    public static GameObject Make(string name, GameObject parent, float x = 0, float y = 0, float w = 100, float h = 100)
    {
        GameObject go = new GameObject(name);
        RectTransform rt = go.AddComponent<RectTransform>();
        if (parent != null)
        {
            rt.SetParent(parent.transform, false);
        }
        rt.anchoredPosition = new Vector2(x, y);
        rt.sizeDelta = new Vector2(w, h);
        return go;
    }

    /// <summary>A full-screen root with a Canvas, as each scene has.</summary>
    public static GameObject Canvas(string name)
    {
        GameObject go = Make(name, null, Screen.width / 2f, Screen.height / 2f, Screen.width, Screen.height);
        go.AddComponent<Canvas>();
        return go;
    }

    public static Text Label(string name, GameObject parent, string text = "", float x = 0, float y = 0)
    {
        Text t = Make(name, parent, x, y, 200, 40).AddComponent<Text>();
        t.text = text;
        return t;
    }

    public static Image Picture(string name, GameObject parent, float x = 0, float y = 0, float w = 100, float h = 100)
    {
        Image image = Make(name, parent, x, y, w, h).AddComponent<Image>();
        image.sprite = Blank(name);
        return image;
    }

    /// <summary>A button with an Image and a child Text; onClick calls the given method when not null.</summary>
    public static Button Button(string name, GameObject parent, Action onClick = null, float x = 0, float y = 0)
    {
        Image image = Picture(name, parent, x, y, 120, 60);
        Button button = image.gameObject.AddComponent<Button>();
        Label("Text", image.gameObject, name);
        if (onClick != null)
        {
            button.onClick.AddListener(() => onClick());
        }
        return button;
    }

    public static Sprite Blank(string name)
    {
        return new Sprite { name = name };
    }

    /// <summary>
    /// Fills every Sprite and AudioClip field of a component, arrays and lists included, with blank
    /// placeholders named after the field, as the missing art would.
    /// </summary>
    public static void FillArt(Component component)
    {
        foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type type = field.FieldType;
            if (type == typeof(Sprite))
            {
                field.SetValue(component, Blank(field.Name));
            }
            else if (type == typeof(AudioClip))
            {
                field.SetValue(component, Clip(field.Name));
            }
            else if (type == typeof(Sprite[]) || type == typeof(AudioClip[]))
            {
                Array items = Array.CreateInstance(type.GetElementType(), 3);
                for (int i = 0; i < 3; i++)
                {
                    items.SetValue(Art(type.GetElementType(), field.Name + i), i);
                }
                field.SetValue(component, items);
            }
            else if (type == typeof(List<Sprite>) || type == typeof(List<AudioClip>))
            {
                IList items = (IList)Activator.CreateInstance(type);
                for (int i = 0; i < 4; i++)
                {
                    items.Add(Art(type.GetGenericArguments()[0], field.Name + i));
                }
                field.SetValue(component, items);
            }
        }
    }

    private static object Art(Type type, string name)
    {
        return type == typeof(Sprite) ? Blank(name) : (object)Clip(name);
    }

    private static AudioClip Clip(string name)
    {
        return AudioClip.Create(name, 44100 * 2, 1, 44100, false);
    }
}
