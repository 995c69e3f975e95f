/*
 * Checks the bonus chest screen UIBonus55 on a prefab assembled in the constructor. The
 * constructor resets shared state, wires the screen's fields to named children, gives each of
 * three chest boxes a button, spine, count text and notice image, and places the bonus, main and
 * spin screens for UISystem. Each test stores chest records with Record, opens main and then
 * bonus, and advances time with Engine.Run before it checks texts, animations, positions and the
 * ads shown.
 */
using System.Collections.Generic;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BonusTests
{
    public BonusTests()
    {
        Engine.Reset();
        // AdSdk's flag and list are static and outlive each xUnit test instance, so they are
        // cleared before anything is built.
        AdSdk.fail = false;
        AdSdk.shown.Clear();
        var ui = Prefab.Make<UIBonus55>("content", "liZi", "openP", "baoXiangParent/old");
        ui.gameObject.AddComponent<Canvas>();
        Prefab.Child(ui.transform, "liZi").AddComponent<Canvas>();
        Prefab.Child(ui.transform, "liZi").AddComponent<Animator>();
        ui.liZi = ui.transform.Find("liZi").gameObject;
        ui.content = ui.transform.Find("content");
        ui.mask = Prefab.Add<Image>(ui, "mask");
        ui.title = Prefab.Add<Text>(ui, "title").transform;
        ui.doubleBtn = ui.btnContinue = Prefab.Add<Button>(ui, "continue").transform;
        ui.nothanksBtn = Prefab.Add<Button>(ui, "close").transform;
        ui.openP = ui.transform.Find("openP");
        // openP is where an opened chest should land; with its y at 300, box 3 rising past 200
        // after a click shows it moving there.
        ui.openP.localPosition = new Vector3(0f, 300f);
        ui.baoXiangParent = ui.transform.Find("baoXiangParent");
        ui.arrBaoXiang = new List<Transform>();
        for (int i = 1; i <= 3; i++)
        {
            var box = Prefab.Child(ui.transform, "boxes/" + i);
            // Box 3 starts at x 300, so still reading 300 means it was not moved.
            box.transform.localPosition = new Vector3(i * 100f, 0f);
            box.AddComponent<Image>();
            box.AddComponent<Button>();
            Prefab.Add<Button>(box.transform, "box" + i);
            Prefab.Add<SkeletonGraphic>(box.transform, "spine");
            Prefab.Add<Text>(box.transform, "conCnt/valuetxt");
            Prefab.Child(box.transform, "conCnt/noticeImg");
            ui.arrBaoXiang.Add(box.transform);
        }
        Prefab.Place(ui);
        Prefab.Place(Prefab.Make<UIMain55>());
        Prefab.Place(Prefab.Make<UISpin>());
    }

    /// <summary>
    /// Stores the record under NoticeBaoXiangData plus the id, with jewel always 30; Record(3, 2,
    /// 0, 2) gives box 3 max 2, cnt 0 and adtype 2.
    /// </summary>
    private static void Record(int id, int max, int cnt, int adtype) =>
        PlayerPrefs.SetString("NoticeBaoXiangData" + id, $"{{\"max\":{max},\"cnt\":{cnt},\"success\":true,\"adtype\":{adtype},\"jewel\":30}}");

    private static UIBonus55 Open()
    {
        UISystem.Instance.Open("UIMain55");
        var ui = (UIBonus55)UISystem.Instance.Open("UIBonus55");
        Engine.Run(1.5f);
        return ui;
    }

    private static Transform Box(UIBase ui, int i) => ui.transform.Find("boxes/" + i);
    /// <summary>
    /// Entries are in queue order: [0] is the first animation and [^1] the latest.
    /// </summary>
    private static List<Spine.TrackEntry> Anim(UIBase ui, int i) => Box(ui, i).Find("spine").GetComponent<SkeletonGraphic>().AnimationState.entries;

    [Fact]
    public void EnterShowsCountsBadgeAndOpensInactiveChests()
    {
        // Box 1 has used 3 of 3, box 2 has no record, and box 3 has used 0 of 2.
        Record(1, 3, 3, 1);
        Record(3, 2, 0, 1);
        var ui = Open();
        Assert.Equal("3", Box(ui, 1).Find("conCnt/valuetxt").GetComponent<Text>().text);
        Assert.Equal("∞", Box(ui, 2).Find("conCnt/valuetxt").GetComponent<Text>().text);
        Assert.Equal("neatDone", Box(ui, 1).GetChild(0).name);
        Assert.Null(Box(ui, 3).Find("neatDone"));
        Assert.Equal("idle8", Anim(ui, 1)[0].animationName);
        Assert.Equal(new[] { "animation", "idle8", "icon_turn" }, Anim(ui, 3).ConvertAll(e => e.animationName));
        Assert.False(Box(ui, 3).Find("conCnt/noticeImg").gameObject.activeSelf);
        Assert.Equal(300f, Box(ui, 3).localPosition.x, 2);
        Assert.False(Box(ui, 1).GetComponent<Image>().raycastTarget);
        Assert.True(Box(ui, 2).GetComponent<Image>().raycastTarget);
        Assert.True(ui.btnContinue.gameObject.activeSelf);
        Assert.Null(ui.transform.Find("baoXiangParent/old"));
        // The loaded prefab keeps no animations; only the opened copy changes.
        Assert.Empty(Anim(Resources.Load<GameObject>("UI/UIBonus55").GetComponent<UIBase>(), 3));
    }

    [Fact]
    public void ChestsOpenByAdType()
    {
        Record(1, 1, 1, 1);
        Record(2, 1, 1, 1);
        Record(3, 2, 0, 2);
        // With the ad failing, the adtype 2 chest is expected to be moved to openP on opening and
        // to stay clickable.
        AdSdk.fail = true;
        var ui = Open();
        Assert.Equal(("Baoxiang:3", ""), AdSdk.shown[0]);
        Assert.Equal("animation", Anim(ui, 3)[^1].animationName);
        Assert.Equal(ui.openP.localPosition, Box(ui, 3).localPosition);
        Assert.True(Box(ui, 3).GetComponent<Image>().raycastTarget);

        // Switching to adtype 3 after opening changes the ad shown on click from the Baoxiang one,
        // so the record is expected to be read again at click time.
        Record(3, 2, 0, 3);
        AdSdk.fail = false;
        Prefab.Click(Box(ui, 3), "box3");
        Engine.Run(0.15f);
        Assert.True(Box(ui, 3).localPosition.y > 200f);
        Engine.Run(1f);
        Assert.Equal(("Jewel:30", "抽钻石"), AdSdk.shown[1]);
        Assert.Equal("icon_turn", Anim(ui, 3)[^1].animationName);

        // With cnt equal to max, a click on the reopened screen shows no further ad.
        Record(3, 1, 1, 3);
        UISystem.Instance.Close(ui, false);
        ui = Open();
        Prefab.Click(Box(ui, 3), "box3");
        Engine.Run(1f);
        Assert.Equal(2, AdSdk.shown.Count);
    }

    [Fact]
    public void ContinueAndCloseReturnToMain()
    {
        var ui = Open();
        var main = UISystem.Instance.Get("UIMain55");
        main.gameObject.SetActive(false);
        // nowcount 4 should lead to UISpin after continuing; 5 below should not.
        Choice.Data.nowcount = 4;
        Prefab.Click(ui, "continue");
        Assert.Equal(("Bonus:50", "奖励UI继续获得"), AdSdk.shown[^1]);
        Engine.Run(0.4f);
        Assert.False(ui);
        Assert.Null(UISystem.Instance.Get("UIBonus55"));
        Assert.NotNull(UISystem.Instance.Get("UISpin"));
        Assert.True(main.gameObject.activeSelf);

        UISystem.Instance.ClostUI("UISpin", false);
        Choice.Data.nowcount = 5;
        Prefab.Click(ui = Open(), "continue");
        Engine.Run(0.4f);
        Assert.False(ui);
        Assert.Null(UISystem.Instance.Get("UISpin"));

        ui = Open();
        main.gameObject.SetActive(false);
        // This action fails the test if it runs, so closing must drop pending UIinAnother steps.
        ActionManager.UIinAnother.AddAction(0.1f, () => Assert.Fail("pending step ran"));
        Prefab.Click(ui, "close");
        Engine.Run(0.4f);
        Assert.False(ui);
        Assert.True(main.gameObject.activeSelf);
    }
}
