using System.Collections.Generic;
using DarkTonic.MasterAudio;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SettingsTests
{
    public SettingsTests()
    {
        Engine.Reset();
        MyUIJson.Init();
        Cfg.I.DataReset();
        UserInfo.mySelf.localLanguage = ChineseLanguage.LANG_CODE;
        UserInfo.mySelf.RefreshRb(true);
        UserInfo.mySelf.gameAddress.supportLanguages = new List<SupportLanguage>
        {
            new SupportLanguage { Code = ChineseLanguage.LANG_CODE, Timezone = "UTC+08:00" },
            new SupportLanguage { Code = "en", Timezone = "UTC+00:00" }
        };
        var ui = Prefab.Make<UISet55>("soundBtn/on", "soundBtn/off", "musicBtn/on", "musicBtn/off", "zdBtn/zh", "zdBtn/other");
        ui.soundBtn = ui.transform.Find("soundBtn");
        ui.musicBtn = ui.transform.Find("musicBtn");
        ui.zdBtn = ui.transform.Find("zdBtn");
        foreach (var name in new[] { "sound", "music", "zd", "recovery", "help", "bt_close" }) Prefab.Add<Button>(ui, name);
        Prefab.Place(ui);
    }

    private static UISet55 Open()
    {
        var ui = (UISet55)UISystem.Instance.Open("UISet55");
        Engine.Run(0.02f);
        return ui;
    }

    private static void Click(UIBase ui, string name) => ui.transform.Find(name).GetComponent<Button>().onClick.Invoke();

    private static bool Off(Transform btn) => btn.GetChild(1).gameObject.activeSelf;

    [Fact]
    public void EnterShowsLanguageAndSavedSwitches()
    {
        Cfg.I.SetInt("hasMusic", 0);
        var ui = Open();
        Assert.True(ui.zdBtn.GetChild(0).gameObject.activeSelf);
        Assert.False(ui.zdBtn.GetChild(1).gameObject.activeSelf);
        Assert.True(Off(ui.musicBtn));
        Assert.False(Off(ui.soundBtn));

        ui.Close();
        UserInfo.mySelf.gameAddress.supportLanguages.RemoveAt(1);
        Assert.False(Open().zdBtn);
    }

    [Fact]
    public void SoundAndMusicToggleAndSave()
    {
        var ui = Open();
        Click(ui, "sound");
        Assert.True(AudioManager.Instance.isMute);
        Assert.True(Off(ui.soundBtn));
        Assert.Contains("\"hasVoice\":\"0\"", PlayerPrefs.GetString("Cfg"));
        Click(ui, "sound");
        Assert.False(Off(ui.soundBtn));

        Click(ui, "music");
        Assert.True(AudioManager.Instance.isMuteBGM);
        Assert.True(Off(ui.musicBtn));
        Click(ui, "music");
        Assert.False(Off(ui.musicBtn));
        Assert.Equal("bgm_as_exchange", MasterAudio.lastSound);
        Assert.Equal("bgm_as_exchange", AudioManager.Instance.clubBgmName);
        Assert.Contains("\"hasMusic\":\"1\"", PlayerPrefs.GetString("Cfg"));
    }

    [Fact]
    public void ZdSwitchesToFirstOtherLanguage()
    {
        var ui = Open();
        Click(ui, "zd");
        Assert.Equal("en", UserInfo.mySelf.localLanguage);
        Assert.Equal("UTC+00:00", NetTime.Instance.tz);
        Assert.Equal("en", Cfg.I.GetString(GameDefine.LAN_KEY));
        Assert.False(LocalizationManager.Instance.CurrentLanguage is ChineseLanguage);
    }

    [Fact]
    public void RecoveryResetsAndKeepsChinese()
    {
        var ui = Open();
        Click(ui, "sound");
        NetTime.Instance.tz = "UTC+00:00";
        Click(ui, "recovery");
        Assert.Equal(1, Cfg.I.GetInt("hasVoice"));
        Assert.Equal(ChineseLanguage.LANG_CODE, Cfg.I.GetString(GameDefine.LAN_KEY));
        Assert.Equal("UTC+08:00", NetTime.Instance.tz);
        Assert.True(LocalizationManager.Instance.CurrentLanguage is ChineseLanguage);

        Click(ui, "zd");
        Click(ui, "recovery");
        Assert.Equal("", Cfg.I.GetString(GameDefine.LAN_KEY));
        Assert.Equal("en", UserInfo.mySelf.localLanguage);
    }

    [Fact]
    public void HelpOpensWindowAndCloseDestroys()
    {
        var help = Prefab.Make<UIBase>();
        help.name = "UIHelp55";
        Prefab.Place(help);
        var ui = Open();
        Click(ui, "help");
        Assert.True(UIWindowController.instance.myWindowDic.ContainsKey("Help55"));
        Click(ui, "bt_close");
        Assert.False(ui);
        Assert.Null(UISystem.Instance.Get("UISet55"));
    }

    [Fact]
    public void SkinRulesTranslatesAndRecordsHiddenTimeInGame()
    {
        var rules = Prefab.Make<UISkinRules55>();
        rules.contentText = Prefab.Add<Text>(rules, "contentText");
        Prefab.Add<Button>(rules, "close");
        Prefab.Place(rules);
        UIPageColtroller.Instance.hiddenHomeTime = 0;
        var ui = UISystem.Instance.Open("UISkinRules55");
        Assert.Equal("Collect pieces to exchange skins.", ((UISkinRules55)ui).contentText.text);
        Engine.Run(0.02f);
        Click(ui, "close");
        Assert.Equal(0, UIPageColtroller.Instance.hiddenHomeTime);
        Assert.False(ui);

        var inlay = Prefab.Make<UIBase>();
        inlay.name = "UIInlayInGame55";
        Prefab.Place(inlay);
        UISystem.Instance.Open("UIInlayInGame55");
        ui = UISystem.Instance.Open("UISkinRules55");
        Engine.Run(0.02f);
        Click(ui, "close");
        Assert.InRange(NetTime.Instance.GetNowTimeByDateTime() - UIPageColtroller.Instance.hiddenHomeTime, 0, 2);
    }
}
