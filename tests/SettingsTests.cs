/*
 * Tests the UISet55 settings screen's sound, music and language (zd) toggles, its recovery, help
 * and close buttons, and the UISkinRules55 rules popup. The constructor resets the engine, loads
 * UI config, clears Cfg and sets Chinese as the local language. It offers two supported languages,
 * Chinese at UTC+08:00 and "jp" at UTC+09:00. Switches persist through Cfg into the PlayerPrefs
 * string "Cfg", which the tests read directly. Dispose restores Chinese on LocalizationManager,
 * because the zd test changes that shared CurrentLanguage.
 */
using System.Collections.Generic;
using DarkTonic.MasterAudio;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SettingsTests : System.IDisposable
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
            new SupportLanguage { Code = "jp", Timezone = "UTC+09:00" }
        };
        // Each toggle gets two children; child 1 marks the off state, or a non-Chinese language
        // for zdBtn, and Off reads exactly that child.
        var ui = Prefab.Make<UISet55>("soundBtn/on", "soundBtn/off", "musicBtn/on", "musicBtn/off", "zdBtn/zh", "zdBtn/other");
        ui.soundBtn = ui.transform.Find("soundBtn");
        ui.musicBtn = ui.transform.Find("musicBtn");
        ui.zdBtn = ui.transform.Find("zdBtn");
        foreach (var name in new[] { "sound", "music", "zd", "recovery", "help", "bt_close" }) Prefab.Add<Button>(ui, name);
        Prefab.Place(ui);
        Prefab.Place(Prefab.Make<UIGift55>());
    }

    public void Dispose() => LocalizationManager.Instance.CurrentLanguage = new ChineseLanguage();

    private static UISet55 Open()
    {
        var ui = (UISet55)UISystem.Instance.Open("UISet55");
        // Every test reads toggle children only after this 0.02 s step following Open.
        Engine.Run(0.02f);
        return ui;
    }

    private static bool Off(Transform btn) => btn.GetChild(1).gameObject.activeSelf;

    /// <summary>
    /// Opens and closes the Gift UI and returns the last sound played. With sound muted nothing new
    /// plays and the bgm name stays last; with sound on it is "guide".
    /// </summary>
    private static string GiftSound()
    {
        UIManager.GetInstance().ShowUI("Gift");
        UIManager.GetInstance().CloseUI("Gift");
        return MasterAudio.lastSound;
    }

    [Fact]
    public void EnterShowsLanguageAndSavedSwitches()
    {
        // A saved hasMusic of 0 makes music show off on entry and keeps PlayBgm from changing
        // lastSound.
        Cfg.I.SetInt("hasMusic", 0);
        var ui = Open();
        Assert.True(ui.zdBtn.GetChild(0).gameObject.activeSelf);
        Assert.False(Off(ui.zdBtn));
        Assert.True(Off(ui.musicBtn));
        Assert.False(Off(ui.soundBtn));
        AudioManager.Instance.PlayBgm("restart");
        Assert.NotEqual("restart", MasterAudio.lastSound);

        ui.Close();
        // With only Chinese left the zd button is destroyed on entry, so the reopened screen's
        // zdBtn compares false.
        UserInfo.mySelf.gameAddress.supportLanguages.RemoveAt(1);
        Assert.False(Open().zdBtn);
    }

    [Fact]
    public void SoundAndMusicToggleAndSave()
    {
        var ui = Open();
        // The first click turns music off and the second turns it back on. That plays
        // "bgm_as_exchange", records it as club bgm and saves hasMusic "1".
        Prefab.Click(ui, "music");
        Assert.True(Off(ui.musicBtn));
        Prefab.Click(ui, "music");
        Assert.False(Off(ui.musicBtn));
        Assert.Equal("bgm_as_exchange", MasterAudio.lastSound);
        Assert.Equal("bgm_as_exchange", AudioManager.Instance.clubBgmName);
        Assert.Contains("\"hasMusic\":\"1\"", PlayerPrefs.GetString("Cfg"));

        // Turning sound off is saved as hasVoice "0" and mutes the Gift sound; turning it back on
        // restores "guide".
        Prefab.Click(ui, "sound");
        Assert.Equal("bgm_as_exchange", GiftSound());
        Assert.True(Off(ui.soundBtn));
        Assert.Contains("\"hasVoice\":\"0\"", PlayerPrefs.GetString("Cfg"));
        Prefab.Click(ui, "sound");
        Assert.Equal("guide", GiftSound());
        Assert.False(Off(ui.soundBtn));
    }

    [Fact]
    public void ZdSwitchesToFirstOtherLanguage()
    {
        var ui = Open();
        // zd picks the first supported language that is not Chinese, here "jp". It saves the code
        // under LAN_KEY, sets the time zone to UTC+09:00 and switches lookups to the Japanese
        // table.
        Prefab.Click(ui, "zd");
        Assert.True(Off(ui.zdBtn));
        Assert.Equal("jp", Cfg.I.GetString(GameDefine.LAN_KEY));
        Assert.Equal("UTC+09:00", NetTime.Instance.tz);
        Assert.Equal("ピースを集めてスキンと交換しよう。", ui.Language("SkinChipContent"));
    }

    [Fact]
    public void RecoveryResetsAndKeepsChinese()
    {
        var ui = Open();
        Prefab.Click(ui, "sound");
        Prefab.Click(ui, "music");
        NetTime.Instance.tz = "UTC+00:00";
        // Recovery turns sound and music back on and restores Chinese with its UTC+08:00 zone,
        // replacing the UTC+00:00 set just before.
        Prefab.Click(ui, "recovery");
        Assert.False(Off(ui.soundBtn));
        Assert.False(Off(ui.musicBtn));
        AudioManager.Instance.PlayBgm("back");
        Assert.Equal("guide", GiftSound());
        Assert.Equal(ChineseLanguage.LANG_CODE, Cfg.I.GetString(GameDefine.LAN_KEY));
        Assert.Equal("UTC+08:00", NetTime.Instance.tz);

        // After a switch to "jp", recovery stores an empty LAN_KEY and leaves zd on its off child.
        Prefab.Click(ui, "zd");
        Prefab.Click(ui, "recovery");
        Assert.Equal("", Cfg.I.GetString(GameDefine.LAN_KEY));
        Assert.True(Off(ui.zdBtn));
    }

    [Fact]
    public void HelpOpensWindowAndCloseDestroys()
    {
        var help = Prefab.Make<UIBase>();
        help.name = "UIHelp55";
        Prefab.Place(help);
        var ui = Open();
        // help opens a window keyed "Help55" in UIWindowController; bt_close destroys the screen
        // and removes it from the registry.
        Prefab.Click(ui, "help");
        Assert.True(UIWindowController.instance.myWindowDic.ContainsKey("Help55"));
        Prefab.Click(ui, "bt_close");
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
        // hiddenHomeTime is stamped only when the rules popup closes while UIInlayInGame55 is
        // open. Otherwise it stays 0; when stamped, it lies within 2 of the current NetTime.
        UIPageColtroller.Instance.hiddenHomeTime = 0;
        var ui = UISystem.Instance.Open("UISkinRules55");
        Assert.Equal("Collect pieces to exchange skins.", ((UISkinRules55)ui).contentText.text);
        Engine.Run(0.02f);
        Prefab.Click(ui, "close");
        Assert.Equal(0, UIPageColtroller.Instance.hiddenHomeTime);
        Assert.False(ui);

        var inlay = Prefab.Make<UIBase>();
        inlay.name = "UIInlayInGame55";
        Prefab.Place(inlay);
        UISystem.Instance.Open("UIInlayInGame55");
        ui = UISystem.Instance.Open("UISkinRules55");
        Engine.Run(0.02f);
        Prefab.Click(ui, "close");
        Assert.InRange(NetTime.Instance.GetNowTimeByDateTime() - UIPageColtroller.Instance.hiddenHomeTime, 0, 2);
    }
}
