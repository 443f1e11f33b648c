/*
 * Declares parameterless and one-argument callback delegates, and a list that calls each added
 * handler in the order it was added.
 */
using System.Collections.Generic;

public delegate void CallBack();

public delegate void CallBack<T>(T t);

/// <summary>
/// Handlers that are all called with one value.
/// </summary>
public class CallBackList<T>
{
    List<CallBack<T>> list = new List<CallBack<T>>();

    public void Add(CallBack<T> callBack)
    {
        list.Add(callBack);
    }

    public void Rmv(CallBack<T> callBack)
    {
        list.Remove(callBack);
    }

    public void Call(T t)
    {
        // Looping over a copy lets a handler add or remove handlers during Call; those changes
        // take effect from the next call.
        foreach (CallBack<T> callBack in list.ToArray())
        {
            callBack(t);
        }
    }
}
