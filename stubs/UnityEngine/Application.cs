// Stand-in for the Unity engine: Application, SystemLanguage and RectTransformUtility.
using System;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public enum SystemLanguage
    {
        Chinese,
        ChineseSimplified,
        ChineseTraditional,
        English,
        Japanese,
        Korean,
        Unknown,
    }

    public static class Application
    {
        /// <summary>The machine's language, as Unity reads it; the host may set another.</summary>
        public static SystemLanguage systemLanguage = Language(CultureInfo.CurrentUICulture.Name);
        public static int targetFrameRate;
        public static bool runInBackground;
        public static string identifier = "com.DefaultCompany.Game";
        public static string companyName = "DefaultCompany";

        public static string openedURL { get; private set; }

        public static string streamingAssetsPath
        {
            get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); }
        }

        /// <summary>
        /// Records and prints the URL without opening it, unlike Unity, which opens it.
        /// </summary>
        public static void OpenURL(string url)
        {
            openedURL = url;
            Console.WriteLine("OpenURL " + url);
        }

        static SystemLanguage Language(string culture)
        {
            if (culture.StartsWith("ja"))
                return SystemLanguage.Japanese;
            if (culture.StartsWith("ko"))
                return SystemLanguage.Korean;
            if (culture.StartsWith("zh"))
                return culture.Contains("Hant") || culture.EndsWith("TW") || culture.EndsWith("HK") ? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
            return SystemLanguage.English;
        }
    }

    public static class RectTransformUtility
    {
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            // Ignores cam and the rect's rotation and scale and always returns true, unlike Unity,
            // which projects the point through the camera.
            localPoint = screenPoint - (Vector2)rect.position;
            return true;
        }
    }
}
