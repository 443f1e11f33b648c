/*
 * Sets an Image's sprite from Resources, optionally resizing the Image to the sprite's own pixel
 * size.
 */
using UnityEngine.UI;

public static class GameTool
{
    public static void SetImageSprite(this Image image, string path, bool isNativeSize)
    {
        image.sprite = ResourcesManager.Instance.GetSprite(path);
        if (isNativeSize)
        {
            image.SetNativeSize();
        }
    }
}
