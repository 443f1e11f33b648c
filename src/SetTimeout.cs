using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Calls back once, after a delay in seconds of the frames' time.
/// </summary>
public class SetTimeout : MonoBehaviour
{
    class Timeout
    {
        public CallBack callBack;
        public float time;
    }

    static SetTimeout instance;

    List<Timeout> timeoutList = new List<Timeout>();

    static SetTimeout Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("SetTimeout").AddComponent<SetTimeout>();
            }
            return instance;
        }
    }

    /// <summary>
    /// isOnly replaces a pending call of the same callBack.
    /// </summary>
    public static void add(float delay, CallBack callBack, bool isOnly)
    {
        if (isOnly)
        {
            remove(callBack);
        }
        Instance.timeoutList.Add(new Timeout { callBack = callBack, time = Time.time + delay });
    }

    public static void remove(CallBack callBack)
    {
        Instance.timeoutList.RemoveAll(p => p.callBack == callBack);
    }

    void Update()
    {
        foreach (Timeout timeout in timeoutList.FindAll(p => p.time <= Time.time))
        {
            timeoutList.Remove(timeout);
            timeout.callBack();
        }
    }
}
