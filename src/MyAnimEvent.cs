using UnityEngine;

/// <summary>
/// Plays the object's animation. The clip's events call OnEvent1 and, on its last frame,
/// OnEndEvent.
/// </summary>
public class MyAnimEvent : MonoBehaviour
{
    public CallBack onEvent1;
    public CallBack onEndEvent;

    // Shown when the animation ends.
    public GameObject[] endShowGo;

    public Animator MyAnim
    {
        get { return GetComponent<Animator>(); }
    }

    public void Play()
    {
        gameObject.SetActive(true);
        MyAnim.enabled = true;
        MyAnim.Play(0, -1, 0);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    public void OnEvent1()
    {
        if (onEvent1 != null)
        {
            onEvent1();
        }
    }

    public void OnEndEvent()
    {
        foreach (GameObject go in endShowGo)
        {
            go.SetActive(true);
        }
        if (onEndEvent != null)
        {
            onEndEvent();
        }
    }
}
