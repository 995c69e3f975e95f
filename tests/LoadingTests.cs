/*
 * Checks the loading screen UILoading55, reached by starting a GameStart object and running one
 * second, for full progress, the user-agreement box and the privacy link. Dispose restores the
 * Chinese language after each test, because xUnit disposes every test instance and
 * LocalizationManager.Instance is shared.
 */
using UnityEngine;
using UnityEngine.UI;
using WXB;
using Xunit;

public class LoadingTests : System.IDisposable
{
    public LoadingTests()
    {
        Engine.Reset();
        var ui = Prefab.Make<UILoading55>("agreeNode/agreeGou", "firstLogin");
        ui.progress = Prefab.Add<Image>(ui, "progress");
        ui.progressText = Prefab.Add<Text>(ui, "progressText");
        ui.agreeNode = Prefab.Add<Button>(ui, "agreeNode").gameObject;
        ui.agreeGou = ui.transform.Find("agreeNode/agreeGou").gameObject;
        ui.agreeGou.SetActive(false);
        ui.firstLogin = ui.transform.Find("firstLogin").gameObject;
        ui.xieYiText = Prefab.Add<SymbolText>(ui, "agreeNode/xieYi");
        ui.xieYiText2 = Prefab.Add<SymbolText>(ui, "agreeNode/xieYi2");
        Prefab.Place(ui);
    }

    public void Dispose() => LocalizationManager.Instance.CurrentLanguage = new ChineseLanguage();

    private static UILoading55 Start()
    {
        new GameObject("GameStart").AddComponent<GameStart>();
        Engine.Run(1f);
        return (UILoading55)UISystem.Instance.Get("UILoading55");
    }

    [Fact]
    public void StartOpensLoadingWithAgreementBox()
    {
        var ui = Start();
        Assert.NotNull(MyUIJson.config);
        Assert.True(ui.agreeNode.activeSelf);
        Assert.Equal("100%", ui.progressText.text);
        Assert.Equal(1f, ui.progress.fillAmount);
    }

    [Fact]
    public void AgreementIsSavedAndRemembered()
    {
        var ui = Start();
        var agree = ui.agreeNode.GetComponent<Button>();
        // isDone is cleared first, so the check below shows that the click sets it.
        UpdateDown.isDone = false;
        agree.onClick.Invoke();
        Assert.True(ui.agreeGou.activeSelf);
        Assert.True(UpdateDown.isChecked);
        Assert.True(UpdateDown.isDone);
        // The saved key joins the device id and softVersion2, so agreement is kept per device and
        // version.
        Assert.Equal(1, PlayerPrefs.GetInt("PlayGame_UserAgree" + SystemInfo.deviceUniqueIdentifier + UpdateDown.softVersion2));

        // A second click keeps the tick on rather than toggling it off.
        agree.onClick.Invoke();
        Assert.True(ui.agreeGou.activeSelf);

        ui.Close();
        // isChecked is cleared, so the box staying hidden on the next start comes from the saved
        // pref.
        UpdateDown.isChecked = false;
        Assert.False(Start().agreeNode.activeSelf);
    }

    [Theory]
    [InlineData(ChineseLanguage.LANG_CODE, "https://d1.policy-host.example/files/h5_policy_file/terms.html")]
    [InlineData("jp", "https://d1.policy-host.example/files/h5_policy_file/new_antisample.html?key=")]
    public void PrivacyLinkFollowsLanguageRegion(string language, string url)
    {
        var ui = Start();
        // The device language is fixed to zh-Hans so that only localLanguage differs between
        // cases: the Chinese code picks the terms page and jp picks the other page.
        MyUIJson.config.language["deviceLanguageCode"].English = "zh-Hans";
        UserInfo.mySelf.localLanguage = language;
        UserInfo.mySelf.RefreshRb(false);
        ui.xieYiText.OnClick(new Text_Node { Text = "{XieYi}" });
        Assert.Equal(url, Application.lastOpenedUrl);
    }
}
