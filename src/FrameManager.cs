using System;
using Util;
using UnityEngine;

/// <summary>
/// Opens the frames (whole screens) under the canvas. The frame opened last is CurrentFrame.
/// </summary>
public class FrameManager
{
    public static readonly FrameManager Instance = new FrameManager();

    public Canvas canvas;
    public Camera mainCamera;

    public Frame CurrentFrame { get; private set; }

    public void Init()
    {
        canvas = GameObject.Find("Canvas").GetComponent<Canvas>();
        mainCamera = Camera.main;
    }

    public T OpenFrame<T>(bool isCloseCurrent) where T : Frame
    {
        return (T)OpenFrame(typeof(T).Name, isCloseCurrent);
    }

    public Frame OpenFrame(string frameName, bool isCloseCurrent)
    {
        if (isCloseCurrent && CurrentFrame != null)
        {
            CurrentFrame.Close();
        }
        GameObject go = ResourcesManager.Instance.GetGameObject(UtilPath.frame + frameName, frameName);
        go.AttachAndReset(canvas.transform);
        CurrentFrame = (Frame)go.GetComponent(Type.GetType(frameName));
        CurrentFrame.Open();
        return CurrentFrame;
    }

    /// <summary>
    /// Levels open by name, Lv_ + id, in place of the current frame.
    /// </summary>
    public LevelFrame OpenLevel(int id)
    {
        GameController.Instance.CurLevel = id;
        return (LevelFrame)OpenFrame("Lv_" + id, true);
    }
}
