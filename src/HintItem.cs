/*
 * Shows one hint by loading its TipImg sprite under UtilPath.hint and setting text localized by
 * its Id.
 */
using UnityEngine;
using UnityEngine.UI;

public class HintItem : MonoBehaviour
{
    public Image image;
    public Text text;

    public void Init(HintData hint)
    {
        GameTool.SetImageSprite(image, UtilPath.hint + hint.TipImg, false);
        text.text = LTLocalization.GetText(hint.Id.ToString());
    }
}
