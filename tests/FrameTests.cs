using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FrameTests : GameTest
{
    static string[] Screen()
    {
        return OnCanvas().Select(p => p.name).ToArray();
    }

    [Theory]
    [InlineData(SystemLanguage.English, "en", "en_mz")]
    [InlineData(SystemLanguage.Korean, "en", "ko_mz")]
    [InlineData(SystemLanguage.Japanese, "jp", "jp_mz")]
    [InlineData(SystemLanguage.Chinese, "ch", "ch_mz")]
    [InlineData(SystemLanguage.ChineseTraditional, "ch", "ch1_mz")]
    public void StartOpensTheMainScreenWithTheTitleOfTheLanguageAndMusic(SystemLanguage language, string gameLanguage, string title)
    {
        Start(language);
        Assert.Equal(new[] { "MainFrame" }, Screen());
        Assert.Equal(gameLanguage, GameController.Instance.gameLanguage);
        Assert.Equal(UtilPath.lang + title, Find<Image>("title").sprite.name);
        Assert.Equal(new List<string> { "Audio/bg" }, AudioSource.played);
        Assert.False(Find<Toggle>("audioBtn").isOn);
    }

    [Fact]
    public void MuteToggleMutesAllSoundAndShowsTheSavedStateOnTheNextStart()
    {
        Click(Find<Toggle>("audioBtn"));
        Assert.True(AudioManager.Instance.GetComponent<AudioSource>().mute);
        Start(SystemLanguage.English);
        Assert.True(Find<Toggle>("audioBtn").isOn);
        Assert.True(AudioManager.Instance.MusicMute);
        Assert.True(AudioManager.Instance.GetComponent<AudioSource>().mute);
    }

    [Fact]
    public void MainScreenButtonsOpenTheStoreAndTheStory()
    {
        Click("dianZanBtn");
        Assert.Equal("market://details?id=" + Application.identifier, Application.openedURL);
        Click("moergameBtn");
        Assert.Equal("market://search?q=pub:" + Application.companyName, Application.openedURL);
        GameController.Instance.androidName = new List<string> { "a.b", "c.d" };
        GameController.Instance.OtherGame(new GameObject("1"));
        Assert.Equal("market://details?id=c.d", Application.openedURL);
        Click("openingBtn");
        Assert.Equal(new[] { "MainFrame", "BeginNode" }, Screen());
    }

    [Fact]
    public void FirstStartUnlocksLevelOneAndShowsTheStoryAboveTheLevelSelectOnce()
    {
        Click("startBtn");
        Assert.Equal(new[] { "MainFrame", "SelectNode", "BeginNode" }, Screen());
        Assert.True(DataManage.Instance.GetBarrierData().unlock);
        Click("closeBtn");
        Click("closeBtn");
        Click("startBtn");
        Assert.Equal(new[] { "MainFrame", "SelectNode" }, Screen());
    }

    [Fact]
    public void LevelSelectShowsLockedLevelsAndOpensOnlyUnlockedOnes()
    {
        PlayerPrefs.SetInt("unlock", 1);
        PlayerPrefs.SetInt("unlockLevel", 2);
        Click("startBtn");
        SelectItem item2 = Find<SelectItem>("Item2"), item12 = Find<SelectItem>("Item12");
        Assert.Equal("Com/num_2", item2.num.sprite.name);
        Assert.False(item2.num1.gameObject.activeSelf);
        Assert.Equal("locking", item12.icon.sprite.name);
        Assert.Equal("Com/num_lock_1", item12.num.sprite.name);
        Assert.Equal("Com/num_lock_2", item12.num1.sprite.name);
        Assert.NotNull(GameObject.Find("Item30"));
        Click(item12);
        Assert.IsType<MainFrame>(FrameManager.Instance.CurrentFrame);
        Click(item2);
        Assert.IsType<Lv_2>(FrameManager.Instance.CurrentFrame);
        Assert.Equal(new[] { "Lv_2" }, Screen());
        Assert.Equal(2, GameController.Instance.CurLevel);
    }

    [Fact]
    public void ResultOffersTheNextLevelOnlyAfterASuccessAndGoesBackToTheMainScreen()
    {
        Lv_1 lv = Play<Lv_1>();
        Click(lv.sw_yl);
        End(lv.ylAnim);
        Over(false, "sb");
        OverNode over = Find<OverNode>("OverNode");
        Assert.False(over.nextBtn.activeSelf);
        Assert.False(over.closeBtn.activeSelf);
        Click(over.homeBtn);
        Assert.Equal(new[] { "MainFrame" }, Screen());
        lv = Play<Lv_1>();
        Click(lv.sw_qian);
        End(lv.cgAnim);
        Click(Find<OverNode>("OverNode").nextBtn);
        Assert.Equal(new[] { "Lv_2" }, Screen());
        Assert.Equal(2, GameController.Instance.CurLevel);
    }

    [Fact]
    public void MenuGoesBackToTheLevelRestartsItOrGoesToTheMainScreen()
    {
        Lv_3 lv = Play<Lv_3>();
        Click(lv.d_ysy);
        Click(lv.menuFrame.menuBtn);
        Click(Find<MenuNode>("MenuNode").closeBtn);
        Assert.Equal(new[] { "Lv_3" }, Screen());
        Assert.True(MenuFrame.Instance.ContainsGoods("d3_ysy"));
        Click(lv.menuFrame.menuBtn);
        Click(Find<MenuNode>("MenuNode").restartBtn);
        Assert.NotSame(lv, FrameManager.Instance.CurrentFrame);
        Assert.Equal(new[] { "Lv_3" }, Screen());
        Assert.False(MenuFrame.Instance.ContainsGoods("d3_ysy"));
        Click(MenuFrame.Instance.menuBtn);
        Click(Find<MenuNode>("MenuNode").homeBtn);
        Assert.Equal(new[] { "MainFrame" }, Screen());
    }

    [Fact]
    public void HintShowsTheLevelsHintInTheGamesLanguageAndMarksItTaken()
    {
        Start(SystemLanguage.Japanese);
        Lv_4 lv = Play<Lv_4>();
        Assert.Equal("Com/btn_tishiwu", lv.menuFrame.tiShiBtn.GetComponent<Image>().sprite.name);
        Click(lv.menuFrame.tiShiBtn);
        HintItem hint = Find<GetHintNode>("GetHintNode").hintItem;
        Assert.Equal("Hint/tip_4", hint.image.sprite.name);
        Assert.Equal("必要な所にアイテムを使い（戻ってくる）、前へ進もう。", hint.text.text);
        Assert.Equal("Com/btn_tishiyou", lv.menuFrame.tiShiBtn.GetComponent<Image>().sprite.name);
        Start(SystemLanguage.Japanese);
        lv = Play<Lv_4>();
        Assert.Equal("Com/btn_tishiyou", lv.menuFrame.tiShiBtn.GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void LevelOneGuideOpensOnlyTheFirstTime()
    {
        Play<Lv_1>();
        Assert.Equal(new[] { "Lv_1", "GuideNode" }, Screen());
        Click("closeBtn");
        Click(MenuFrame.Instance.menuBtn);
        Click(Find<MenuNode>("MenuNode").restartBtn);
        Assert.Equal(new[] { "Lv_1" }, Screen());
    }
}
