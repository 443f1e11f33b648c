/*
 * Base of screens: Open is an empty hook, and Close destroys the whole GameObject.
 */
using UnityEngine;

public class Frame : MonoBehaviour
{
    public virtual void Open()
    {
    }

    public virtual void Close()
    {
        Destroy(gameObject);
    }
}
