/*
 * Holds the Resources folder prefixes that the managers join to asset names, the config folder
 * under StreamingAssets, and Android store addresses built from the app's company name and
 * identifier.
 */
using UnityEngine;

public static class UtilPath
{
    public const string lang = "Lang/";
    public const string hint = "Hint/";
    public const string goods = "Goods/";
    public const string com = "Com/";
    public const string over = "Over/";
    public const string audio = "Audio/";
    public const string frame = "Frame/";
    public const string node = "Node/";

    /// <summary>
    /// Recomputed on every read; DataManage appends a file name such as levels.json to it.
    /// </summary>
    public static string ConfigFolderPath
    {
        get { return Application.streamingAssetsPath + "/Config/"; }
    }

    // Store addresses; androidName entries in GameController are appended to androidOtherURL.
    public const string androidOtherURL = "market://details?id=";

    public static string androidMoreURL
    {
        // A store search for every app from the publisher named by Application.companyName.
        get { return "market://search?q=pub:" + Application.companyName; }
    }

    public static string androidFavoURL
    {
        // This app's own store page: the details prefix followed by Application.identifier.
        get { return androidOtherURL + Application.identifier; }
    }
}
