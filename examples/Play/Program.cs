using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part and starts the game: builds the scene's root objects, runs frames,
/// clicks each object named on standard input (one name a line), then prints the screen.
/// </summary>
public static class Program
{
    static readonly Dictionary<string, SystemLanguage> languages = new Dictionary<string, SystemLanguage>
    {
        { "en", SystemLanguage.English },
        { "ch", SystemLanguage.ChineseSimplified },
        { "jp", SystemLanguage.Japanese },
        { "ko", SystemLanguage.Korean },
    };

    public static void Main(string[] args)
    {
        if (args.Length > 0)
            Application.systemLanguage = languages[args[0]];
        GameObject canvas = new GameObject("Canvas", typeof(RectTransform), typeof(Canvas));
        new GameObject("Main Camera", typeof(Camera));
        new GameObject("GameController", typeof(GameController));
        Engine.Run(1);
        string name;
        while (Console.IsInputRedirected && (name = Console.ReadLine()) != null)
        {
            GameObject go = GameObject.Find(name.Trim());
            if (go == null)
            {
                Console.WriteLine("nothing active is named " + name);
                continue;
            }
            EventSystem.current.underPointer = new List<GameObject> { go };
            Input.mousePosition = go.transform.position;
            Input.buttonDown = true;
            ExecuteEvents.Execute(go, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
            Engine.Run(1);
        }
        Print(canvas.transform, "");
    }

    static void Print(Transform t, string indent)
    {
        Image image;
        Text text;
        string shown = t.gameObject.TryGetComponent(out image) && image.sprite != null ? " [" + image.sprite.name + "]"
            : t.gameObject.TryGetComponent(out text) ? " \"" + text.text + "\"" : "";
        Console.WriteLine(indent + t.gameObject.name + shown);
        for (int i = 0; i < t.childCount; i++)
        {
            if (t.GetChild(i).gameObject.activeSelf)
                Print(t.GetChild(i), indent + "  ");
        }
    }
}
