using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part and starts the game: builds the scene's root objects, runs frames,
/// plays each line of standard input (a click, a drag or a clip's event), then prints the screen.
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
        string line;
        while (Console.IsInputRedirected && (line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            string[] drag = line.Split(" > ");
            if (drag.Length == 2)
                Drag(drag[0], drag[1]);
            else if (line.StartsWith("!") || line.StartsWith("~"))
                ClipEvent(line.Substring(1), line[0] == '!');
            else
                Click(line);
            Engine.Run(1);
            Scene();
        }
        Print(canvas.transform, "");
    }

    static void Click(string name)
    {
        GameObject go = GameObject.Find(name);
        if (go == null)
        {
            Console.WriteLine("nothing active is named " + name);
            return;
        }
        EventSystem.current.underPointer = new List<GameObject> { go };
        Input.mousePosition = go.transform.position;
        Input.buttonDown = true;
        ExecuteEvents.Execute(go, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
    }

    /// <summary>
    /// Drags the goods from the bar and drops it over the zone named, which the level has or gets;
    /// the physics reports the overlap only while the zone's collider is on.
    /// </summary>
    public static void Drag(string goods, string zone)
    {
        MenuGoodsItem slot = MenuFrame.Instance == null ? null : MenuFrame.Instance.FindGoods(goods);
        if (slot == null)
        {
            Console.WriteLine("no goods in the bar is " + goods);
            return;
        }
        GameObject zoneGo = GameObject.Find(zone);
        if (zoneGo == null)
        {
            zoneGo = new GameObject(zone, typeof(BoxCollider2D));
            zoneGo.transform.SetParent(FrameManager.Instance.CurrentFrame.transform);
        }
        PointerEventData data = new PointerEventData(EventSystem.current);
        ExecuteEvents.Execute(slot.gameObject, data, ExecuteEvents.beginDragHandler);
        ExecuteEvents.Execute(slot.gameObject, data, ExecuteEvents.dragHandler);
        Collider2D col = zoneGo.GetComponent<Collider2D>();
        if (slot.goods.gameObject.activeInHierarchy && col.enabled)
            slot.goods.gameObject.SendMessage("OnTriggerEnter2D", col);
        ExecuteEvents.Execute(slot.gameObject, data, ExecuteEvents.endDragHandler);
    }

    /// <summary>
    /// The clip of the MyAnimEvent named reaches its end, or its middle event, once it was played.
    /// </summary>
    static void ClipEvent(string name, bool isEnd)
    {
        GameObject go = GameObject.Find(name);
        MyAnimEvent anim;
        if (go == null || !go.TryGetComponent(out anim) || !anim.MyAnim.played)
        {
            Console.WriteLine("no clip is playing on " + name);
            return;
        }
        if (isEnd)
        {
            anim.MyAnim.played = false;
            anim.OnEndEvent();
        }
        else
        {
            anim.OnEvent1();
        }
    }

    /// <summary>
    /// Names the open level's goods and zones as the scene does: d_x of Lv_N is dN_x, sw_x is swN_x.
    /// </summary>
    public static void Scene()
    {
        LevelFrame level = FrameManager.Instance.CurrentFrame as LevelFrame;
        if (level == null)
            return;
        string id = level.GetType().Name.Substring(3);
        foreach (FieldInfo f in level.GetType().GetFields())
        {
            if (!f.Name.StartsWith("d_") && !f.Name.StartsWith("sw_"))
                continue;
            object value = f.GetValue(level);
            GameObject go = value is Component c ? c.gameObject : value as GameObject;
            if (go != null)
                go.name = f.Name.Replace("_", id + "_");
        }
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
