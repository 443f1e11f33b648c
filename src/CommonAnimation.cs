using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Moves the object through pointList (local positions) at speed, then runs pointEndAction.
/// </summary>
public class CommonAnimation : MonoBehaviour
{
    public List<Vector3> pointList;
    public float speed = 500;

    public CallBack pointEndAction;

    // The point being moved to; -1 while still.
    int index = -1;

    public void Play()
    {
        index = 0;
    }

    void Update()
    {
        if (index < 0)
        {
            return;
        }
        transform.localPosition = Vector3.MoveTowards(transform.localPosition, pointList[index], speed * Time.deltaTime);
        if (transform.localPosition == pointList[index] && ++index == pointList.Count)
        {
            index = -1;
            if (pointEndAction != null)
            {
                pointEndAction();
            }
        }
    }
}
