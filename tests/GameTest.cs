using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// The engine's state is static: one test at a time, each on a fresh scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Does the engine's part for a test: builds the scene's root objects, starts the game, and
/// delivers clicks, drags, physics and animation ends as Unity would.
/// </summary>
public abstract class GameTest
{
    static int unlockAtStart;

    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        Start(SystemLanguage.English);
    }

    /// <summary>
    /// A fresh scene, the game started in the language; PlayerPrefs stay.
    /// </summary>
    protected static void Start(SystemLanguage language)
    {
        Engine.Reset();
        Application.systemLanguage = language;
        new GameObject("Canvas", typeof(RectTransform), typeof(Canvas));
        new GameObject("Main Camera", typeof(Camera));
        new GameObject("GameController", typeof(GameController));
        Engine.Frame();
    }

    /// <summary>
    /// What stands on the canvas, bottom first.
    /// </summary>
    protected static IEnumerable<Transform> OnCanvas()
    {
        Transform canvas = FrameManager.Instance.canvas.transform;
        return Enumerable.Range(0, canvas.childCount).Select(canvas.GetChild);
    }

    protected static T Find<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    /// <summary>
    /// A click reaches only what a raycast would hit: an active object whose collider is on.
    /// </summary>
    protected static void Click(Component c)
    {
        Click(c.gameObject);
    }

    protected static void Click(GameObject go)
    {
        Collider2D col;
        if (go.activeInHierarchy && (!go.TryGetComponent(out col) || col.enabled))
            ExecuteEvents.Execute(go, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
        Engine.Frame();
    }

    protected static void Click(string name)
    {
        Click(GameObject.Find(name));
    }

    /// <summary>
    /// Opens level T from the level select, with levels up to it unlocked.
    /// </summary>
    protected static T Play<T>() where T : LevelFrame
    {
        PlayerPrefs.SetInt("unlock", 1);
        PlayerPrefs.SetInt("unlockLevel", Id<T>());
        Click("startBtn");
        Click("Item" + Id<T>());
        return Scene<T>();
    }

    /// <summary>
    /// Plays level T again from its result.
    /// </summary>
    protected static T Retry<T>() where T : LevelFrame
    {
        Click(Find<OverNode>("OverNode").restartBtn);
        return Scene<T>();
    }

    static int Id<T>()
    {
        return int.Parse(typeof(T).Name.Substring(3));
    }

    /// <summary>
    /// Names the level's goods and zones as the scene does, as the host program does.
    /// </summary>
    static T Scene<T>() where T : LevelFrame
    {
        unlockAtStart = DataManage.Instance.GetBarrierData().unlockLevel;
        Program.Scene();
        return (T)FrameManager.Instance.CurrentFrame;
    }

    /// <summary>
    /// Drags the goods from the bar onto the zone named and drops it, as the host program does.
    /// </summary>
    protected static void Use(string goods, string zone)
    {
        Program.Drag(goods, zone);
        Engine.Frame();
    }

    /// <summary>
    /// The clip reaches its last frame, as it does only after Play.
    /// </summary>
    protected static void End(MyAnimEvent anim)
    {
        Assert.True(anim.MyAnim.played, anim.name + " was not played");
        anim.MyAnim.played = false;
        anim.OnEndEvent();
        Engine.Frame();
    }

    /// <summary>
    /// The level ended with the result node and image named; a success unlocked the next level,
    /// a failure nothing.
    /// </summary>
    protected static void Over(bool isSuccess, string img)
    {
        Assert.Equal(UtilPath.over + img, Find<OverNode>("OverNode").image.sprite.name);
        int unlock = isSuccess ? GameController.Instance.CurLevel + 1 : unlockAtStart;
        Assert.Equal(unlock, DataManage.Instance.GetBarrierData().unlockLevel);
    }
}
