/*
 * Bootstraps the game as a singleton: Awake configures the app and initializes FrameManager, and
 * Start picks a language code and opens MainFrame. After that, Update turns each press on a UI
 * element tagged "Effects" into a pooled click effect at the pointer's canvas position. The
 * remaining public methods open URLs built from UtilPath prefixes.
 */
using System.Collections.Generic;
using Util;
using UnityEngine;
using UnityEngine.UI;

public class GameController : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance to run Awake; later instances leave it unchanged.
    /// </summary>
    public static GameController Instance;

    public int CurLevel
    {
        get;
        set;
    }

    [HideInInspector]
    public string gameLanguage;

    public List<string> iosID;
    public List<string> androidName;

    public bool isInput = true;
    public bool isAds = true;

    List<ClickEffects> effectList = new List<ClickEffects>();

    void Awake()
    {
        if (Instance == null) Instance = this;
        Application.targetFrameRate = 60;
        Application.runInBackground = true;
        FrameManager.Instance.Init();
        Debug.Log(UtilPath.ConfigFolderPath);
    }

    void Start()
    {
        // Japanese maps to "jp", any Chinese variant to "ch", and every other language to "en";
        // MainFrame.SetTitleIcon refines these codes.
        switch (Application.systemLanguage)
        {
            case SystemLanguage.Japanese:
                gameLanguage = "jp";
                break;
            case SystemLanguage.ChineseSimplified:
            case SystemLanguage.ChineseTraditional:
            case SystemLanguage.Chinese:
                gameLanguage = "ch";
                break;
            default:
                gameLanguage = "en";
                break;
        }
        Input.multiTouchEnabled = false;
        FrameManager.Instance.OpenFrame<MainFrame>(false);
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (isInput)
            {
                string tag = InputUtils.PointerUITag();
                Vector2 mousePos;
                // Converts the screen point into the canvas's local space so it can be used
                // directly as the effect's localPosition; if the conversion fails, no effect is
                // spawned.
                if (RectTransformUtility.ScreenPointToLocalPointInRectangle(FrameManager.Instance.canvas.transform as RectTransform, Input.mousePosition, FrameManager.Instance.mainCamera, out mousePos))
                {
                    if ("Effects" == tag)
                    {
                        Create(mousePos);
                    }
                }
            }
        }
    }

    void Create(Vector2 mousePos)
    {
        // Reuses the first effect that isn't playing; only when all are busy is a new one loaded,
        // parented to the canvas and pooled, so the pool grows to the peak number of overlapping
        // clicks.
        ClickEffects eff = effectList.Find(p => p.isPlaying == false);
        if (eff == null)
        {
            GameObject go = ResourcesManager.Instance.GetGameObject("Effect/ClickEffects", "ClickEffects");
            go.AttachAndReset(FrameManager.Instance.canvas.transform);
            eff = go.GetCom<ClickEffects>();
            eff.Play();
            effectList.Add(eff);
        }
        else
        {
            eff.Play();
        }
        eff.transform.localPosition = mousePos;

    }

    public void OtherGame(GameObject go)
    {
        // The clicked object's name must be a decimal index into androidName: a non-numeric name
        // throws FormatException, and an out-of-range one throws ArgumentOutOfRangeException.
        int index = int.Parse(go.name);
        Application.OpenURL(UtilPath.androidOtherURL + androidName[index]);
    }

    // 游戏推荐
    public void MoerGame()
    {
        Application.OpenURL(UtilPath.androidMoreURL);
    }

    public void DianZan()
    {
        Application.OpenURL(UtilPath.androidFavoURL);
    }
}
