/*
 * Loads localization.json lazily, on the first GetText call, and keeps it for the rest of the run.
 */
using System.Collections.Generic;

/// <summary>
/// Texts by language (GameController.gameLanguage), then by key.
/// </summary>
public static class LTLocalization
{
    static Dictionary<string, Dictionary<string, string>> textDic;

    public static string GetText(string key)
    {
        if (textDic == null)
        {
            textDic = DataManage.Load<Dictionary<string, Dictionary<string, string>>>("localization.json");
        }
        // An unknown language or key throws KeyNotFoundException rather than returning a default
        // text.
        return textDic[GameController.Instance.gameLanguage][key];
    }
}
