/*
 * Title screen: Open initializes DataManage, sets the localized title image and syncs the audio
 * toggle with the mute state. It then wires the buttons and starts background music. The start
 * button opens SelectNode and, on the first start only, also records the unlock and opens
 * BeginNode.
 */
using Util;
using UnityEngine;
using UnityEngine.UI;

public class MainFrame : Frame
{
    public Toggle audioBtn;
    public Image title;

    public Image startBtn;

    public GameObject dianZanBtn;
    public GameObject openingBtn;
    public GameObject moergameBtn;

    public override void Open()
    {
        base.Open();
        DataManage.Instance.Init();
        SetTitleIcon();
        // Assigned before AddListener, so the initial value doesn't trigger AudioPlay.
        audioBtn.isOn = AudioManager.Instance.MusicMute;
        audioBtn.onValueChanged.AddListener(AudioPlay);
        UIEventListener.Get(startBtn.gameObject).onClick = () =>
        {
            ClickStart();
        };
        UIEventListener.Get(dianZanBtn).onClick = () => { GameController.Instance.DianZan(); };
        UIEventListener.Get(openingBtn).onClick = () => { NodeManager.OpenNode<BeginNode>(true); };
        UIEventListener.Get(moergameBtn).onClick = () =>
        {
            ClickMoerGame();
        };
        AudioManager.Instance.PlayMusic(AudioSoundType.bg);
        ShowHideBtn(true);
    }

    public void ShowCollect()
    {

    }

    void ClickMoerGame()
    {
        GameController.Instance.MoerGame();
    }

    void ClickStart()
    {
        NodeManager.OpenNode<SelectNode>(true);
        BarrierData data = DataManage.Instance.GetBarrierData();
        // True only on the first start: the unlock flag is saved through SetBarrierData, so
        // BeginNode opens from here just once.
        if (data.unlockLevel == 1 && data.unlock == false)
        {
            data.unlock = true;
            DataManage.Instance.SetBarrierData(data);
            NodeManager.OpenNode<BeginNode>(false);
        }
    }

    /// <summary>
    /// Refines the code from Start: "en" becomes "ko" on Korean systems, and "ch" stays "ch" only
    /// for SystemLanguage.Chinese, otherwise "ch1"; "jp" is unchanged. For example, Korean loads
    /// UtilPath.lang + "ko_mz".
    /// </summary>
    void SetTitleIcon()
    {
        string lang = GameController.Instance.gameLanguage;
        if (lang == "en")
        {
            lang = (Application.systemLanguage == SystemLanguage.Korean) ? "ko" : "en";
        }
        else if (lang == "ch")
        {
            lang = (Application.systemLanguage == SystemLanguage.Chinese) ? "ch" : "ch1";
        }
        title.SetImageSprite(UtilPath.lang + lang + "_mz", true);
    }

    void AudioPlay(bool isOn)
    {
        AudioManager.Instance.MuteAllSound(isOn);
    }

    void ShowHideBtn(bool bo)
    {
        // openingBtn and moergameBtn keep their current visibility.
        audioBtn.gameObject.SetActive(bo);
        startBtn.gameObject.SetActive(bo);
        dianZanBtn.gameObject.SetActive(bo);
    }
}
