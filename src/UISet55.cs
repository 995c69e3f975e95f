/*
 * Drives the settings popup: sound and music toggles stored as flags in Cfg, a language switch,
 * help, and a reset of saved settings. RefreshBtn redraws the toggles from the stored flags and
 * runs after each change, so the icons read back what was saved.
 */
using UnityEngine;
using UnityEngine.UI;

public class UISet55 : UIBaseAni55
{
    public Transform soundBtn;
    public Transform musicBtn;
    public Transform zdBtn;
    
    public override void OnEnter()
    {
        RefreshBtn();
        
        // With one supported language or none, the language button is removed entirely.
        if (LanguageManager.Instance().SupportLanguages.Count <= 1)
        {
            Destroy(zdBtn.gameObject);
        }
    }

    private void RefreshBtn()
    {
        // Guarded by the same count as OnEnter, which destroys zdBtn when the count is 1 or less.
        if (LanguageManager.Instance().SupportLanguages.Count > 1)
        {
            bool isChinese = LocalizationManager.Instance.CurrentLanguage is ChineseLanguage;
            // Child 0 shows while Chinese is active, child 1 otherwise.
            zdBtn.GetChild(0).gameObject.SetActive(isChinese);
            zdBtn.GetChild(1).gameObject.SetActive(!isChinese);
        }

        // Child 1 shows whenever the flag is not 1. Muting writes 0, so this child marks the muted
        // state.
        musicBtn.GetChild(1).gameObject.SetActive(Cfg.I.GetInt("hasMusic") != 1);

        soundBtn.GetChild(1).gameObject.SetActive(Cfg.I.GetInt("hasVoice") != 1);
    }

    protected override void MyClick(string btnTag, GameObject obj)
    {
        switch (btnTag)
        {
            case "bt_close":
                DestroySelf();
                break;

            case "help":
                UIWindowController.instance.OpenWindow(UIWindowName.UIHelp55);
                break;

            case "sound":
                // The flag flips between 1 (on) and 0 (muted), and each change is saved at once.
                if (Cfg.I.GetInt("hasVoice") == 1)
                {
                    AudioManager.Instance.Mute(true);
                    Cfg.I.SetInt("hasVoice", 0);
                    Cfg.I.DataSave();
                }
                else
                {
                    AudioManager.Instance.Mute(false);
                    Cfg.I.SetInt("hasVoice", 1);
                    Cfg.I.DataSave();
                }

                RefreshBtn();
                break;

            case "music":
                if (Cfg.I.GetInt("hasMusic") == 1)
                {
                    AudioManager.Instance.MuteBGM(true);
                    Cfg.I.SetInt("hasMusic", 0);
                    Cfg.I.DataSave();

                    RefreshBtn();
                }
                else
                {
                    // Turning music back on also restarts the bgm_as_exchange track.
                    AudioManager.Instance.MuteBGM(false);
                    Cfg.I.SetInt("hasMusic", 1);
                    Cfg.I.DataSave();

                    RefreshBtn();

                    AudioManager.Instance.PlayBgm("bgm_as_exchange");
                    AudioManager.Instance.SetClubBgmName();
                }

                break;
            case "zd":
                // Picks the first supported language that is not Chinese. It stores that
                // language's code, timezone and saved language key, then refreshes user data.
                var data = UserInfo.mySelf.gameAddress.supportLanguages.Find(t => t.Code != ChineseLanguage.LANG_CODE);

                UserInfo.mySelf.localLanguage = data.Code;

                NetTime.Instance.tz = data.Timezone;

                Cfg.I.SetString(GameDefine.LAN_KEY, data.Code);

                Cfg.I.DataSave();

                RefreshBtn();

                UserInfo.mySelf.RefreshRb(true);

                break;
            case "recovery":
                // After clearing saved settings, Chinese is written back with the UTC+08:00 zone
                // if it is the language in use, so the reset keeps it; user data is then
                // refreshed.
                Cfg.I.DataReset();
                
                bool isChinese = LocalizationManager.Instance.CurrentLanguage is ChineseLanguage;
                
                if (isChinese)
                {
                    UserInfo.mySelf.localLanguage = ChineseLanguage.LANG_CODE;
                    NetTime.Instance.tz = "UTC+08:00";
                    Cfg.I.SetString(GameDefine.LAN_KEY, ChineseLanguage.LANG_CODE);
                    Cfg.I.DataSave();
                }
                
                UserInfo.mySelf.RefreshRb(true);
                

                break;
        }
    }
}
