using UnityEngine;

/// <summary>
/// A popup above the frame; its close button closes it.
/// </summary>
public class Node : Frame
{
    public GameObject closeBtn;

    public override void Open()
    {
        base.Open();
        UIEventListener.Get(closeBtn).onClick = Close;
    }
}
