/*
 * Tests popup screens opened through the UISystem registry. They cover ad-id loading from the two
 * config loaders, the UIGift255 scale-and-fade open and its delayed close, the hold while a guide
 * screen is open, and the CanvasGroup timeline of UIBaseAniFull55. Registry, timeline and config
 * are shared static state, so the assembly attribute turns off parallel test runs and the
 * constructor resets the engine before each test. Time moves only through Engine.Run, so every
 * assertion reads an animation at a fixed simulated moment.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScreenBaseTests
{
    /// <summary>
    /// xUnit builds a new instance per test, so this reset runs before every test.
    /// </summary>
    public ScreenBaseTests() => Engine.Reset();

    [Fact]
    public void ConfigLoadsAdIdsAndFirstKey()
    {
        // Clears the ad selection first, so the key checked next is the one left by MyJson.Init
        // alone.
        UIData.SetAdvertFun55(null);
        MyJson.Init();
        Assert.Equal("001", UIData.advertKey);
        Assert.Same(MyJson.config.AD_IDX, UIData.advertIds);
        // A second loader replaces advertIds with its own AD_IDX list; Assert.Same requires the
        // very list object, not an equal copy.
        MyUIJson.Init();
        Assert.Same(MyUIJson.config.AD_IDX, UIData.advertIds);
        Assert.Equal("002", UIData.advertIds[0].advertRandKey[1]);
    }

    /// <summary>
    /// Builds the smallest UIGift255 the animation touches: content and liZi children, a root
    /// Canvas at sortingOrder 3, and the mask, title and two button fields.
    /// </summary>
    private static UIGift255 PlacePopup()
    {
        var popup = Prefab.Make<UIGift255>("content", "liZi");
        popup.gameObject.AddComponent<Canvas>().sortingOrder = 3;
        Prefab.Child(popup.transform, "liZi").AddComponent<Canvas>();
        Prefab.Child(popup.transform, "liZi").AddComponent<Animator>();
        popup.content = popup.transform.Find("content");
        popup.liZi = popup.transform.Find("liZi").gameObject;
        popup.mask = Prefab.Add<Image>(popup, "mask");
        popup.title = Prefab.Add<Text>(popup, "title").transform;
        popup.doubleBtn = Prefab.Add<Image>(popup, "doubleBtn").transform;
        popup.nothanksBtn = Prefab.Add<Image>(popup, "nothanksBtn").transform;
        return Prefab.Place(popup);
    }

    [Fact]
    public void PopupAnimatesInThenClosesThroughRegistry()
    {
        PlacePopup();
        // Set beforehand so the next assertion shows that opening the popup clears it.
        Activity_WheelMonthData.instance.IsOpenUI = true;
        var ui = (UIGift255)UISystem.Instance.Open("UIGift255");
        Assert.False(Activity_WheelMonthData.instance.IsOpenUI);
        bool opened = false;
        ui.OpenAni(() => opened = true);
        // Traced timeline: scale 0.6 at start, 1.15 at 0.1 s, 1 at 0.2 s, buttons opaque at 0.3 s,
        // mask alpha 0.9 and callback at 0.5 s; liZi's canvas is raised from 3 to 8.
        Assert.Equal(0.6f, ui.content.localScale.x, 3);
        Assert.Equal(0f, ui.title.gameObject.GetAlpha());
        Assert.Equal(8, ui.liZi.GetComponent<Canvas>().sortingOrder);
        Engine.Run(0.1f);
        Assert.Equal(1.15f, ui.content.localScale.x, 2);
        Engine.Run(0.1f);
        Assert.Equal(1f, ui.content.localScale.x, 2);
        Engine.Run(0.1f);
        Assert.Equal(1f, ui.doubleBtn.gameObject.GetAlpha(), 2);
        Assert.False(opened);
        Engine.Run(0.2f);
        Assert.Equal(0.9f, ui.mask.color.a, 2);
        Assert.True(opened);

        // Hides the panel with gift id 7 so closing can be seen to show it again while keeping id
        // 7.
        UISystem.Instance.liuChu_Details.SetMianBanState(false, 7);
        ui.CloseAni();
        // The popup stays registered 0.2 s into closing and is gone by 0.3 s; Assert.False(ui)
        // relies on Unity's bool conversion of a destroyed object.
        Engine.Run(0.2f);
        Assert.Equal(1f, ui.title.gameObject.GetAlpha());
        Assert.NotNull(UISystem.Instance.Get("UIGift255"));
        Engine.Run(0.1f);
        Assert.Null(UISystem.Instance.Get("UIGift255"));
        Assert.False(ui);
        Assert.True(UISystem.Instance.liuChu_Details.isMianBanShow);
        Assert.Equal(7, UISystem.Instance.liuChu_Details.currGiftId);
    }

    [Fact]
    public void PopupWaitsWhileGuideShows()
    {
        PlacePopup();
        var guide = Prefab.Make<UIBase>();
        guide.name = "UIGuide55";
        Prefab.Place(guide);
        UISystem.Instance.Open("UIGuide55");
        var ui = (UIGift255)UISystem.Instance.Open("UIGift255");
        bool opened = false;
        ui.OpenAni(() => opened = true);
        // While UIGuide55 is open the open animation never starts: the callback stays pending and
        // content keeps scale 1.
        Engine.Run(1f);
        Assert.False(opened);
        Assert.Equal(1f, ui.content.localScale.x);
    }

    [Fact]
    public void FullPopupRunsOnActionTimeline()
    {
        var full = Prefab.Make<UIBaseAniFull55>("content");
        full.content = full.transform.Find("content");
        Prefab.Place(full);
        var ui = (UIBaseAniFull55)UISystem.Instance.Open("UIBaseAniFull55");
        bool opened = false;
        ui.OpenAni(() => opened = true);
        // The CanvasGroup on content drives the fade: 0 to 1 in 0.1 s, callback between 0.15 s and
        // 0.2 s; closing fades to 0 by 0.25 s and unregisters by 0.27 s.
        var group = ui.content.GetComponent<CanvasGroup>();
        Assert.Equal(0f, group.alpha);
        Engine.Run(0.1f);
        Assert.Equal(1f, group.alpha);
        Engine.Run(0.05f);
        Assert.False(opened);
        Engine.Run(0.05f);
        Assert.True(opened);
        Engine.Run(0.1f);
        Assert.Equal(1f, ui.content.localScale.x, 2);

        ui.CloseAni();
        Engine.Run(0.25f);
        Assert.NotNull(UISystem.Instance.Get("UIBaseAniFull55"));
        Assert.Equal(0f, group.alpha, 2);
        Engine.Run(0.02f);
        Assert.Null(UISystem.Instance.Get("UIBaseAniFull55"));
    }
}
