/*
 * Tests UIWithdraw55, a paged set of five cost items with order badges, page dots, a game link and
 * ad-driven buttons. The constructor loads config, selects ad set "001", clears recorded ads and
 * deposits, and sets Chinese. It builds each UIWithdrawChild55 with its texts, hidden toggle
 * children and four buttons. It also registers stub UIGuide55, UIWithceangImg55 and
 * UIWithdrawImg55 screens so the buttons that open them succeed. State flows through PlayerPrefs
 * keys such as coin, diamond, DrawBar1, Cash and the Guide keys, which tests both seed and read
 * back.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WithdrawTests
{
    /// <summary>
    /// Item names in display order; the first group shows only the first two, leaving CostThr
    /// hidden.
    /// </summary>
    private static readonly string[] Costs = { "CostOne", "CostTwo", "CostThr", "CostFou", "CostFiv" };

    public WithdrawTests()
    {
        Engine.Reset();
        MyJson.Init();
        MyUIJson.Init();
        UIData.SetAdvertFun55("001");
        AdSdk.shown.Clear();
        UIData.runData.depositList.Clear();
        LocalizationManager.Instance.CurrentLanguage = new ChineseLanguage();
        var page = Prefab.Make<UIWithdraw55>();
        page.btnParent = page.transform;
        foreach (var cost in Costs)
        {
            var item = Prefab.Add<UIWithdrawChild55>(page, cost);
            Prefab.Fill(item);
            foreach (var path in new[] { "TopOne/SkinName", "CoinGaret/Need/NeedDia", "OrderNode/OrederRed/Der/DerTitle/Kaijiang", "OrderNode/OrederRed/Der/DerTimer/count" })
                Prefab.Add<Text>(item, path);
            foreach (var path in new[] { "TopZi/OneOn", "TopZi/TwoDi", "TopZi/TwoDiOn", "OrderNode/OrederYellow", "OrderNode/OrederGreen", "OrderNode/OrederGay", "OrderNode/boom" })
                Prefab.Child(item.transform, path).SetActive(false);
            foreach (var button in new[] { "btnQinQiu", "btnChange", "btnLingQu", "btnWillGet" }) Prefab.Add<Button>(item, button);
        }
        Prefab.Add<Image>(page, "GameBg");
        page.pageParent = Prefab.Child(page.transform, "pageParent").transform;
        // Three dots, each with On and Off children, are renamed PageDian and moved under
        // pageParent, so Find("PageDian/On") reaches the first dot.
        for (int i = 0; i < 3; i++) { var dot = Prefab.Child(page.transform, "dot" + i); Prefab.Child(dot.transform, "On"); Prefab.Child(dot.transform, "Off"); dot.name = "PageDian"; dot.transform.SetParent(page.pageParent); }
        page.jinBi = Prefab.Add<Text>(page, "jinBi");
        page.zuanShi = Prefab.Add<Text>(page, "zuanShi");
        foreach (var button in new[] { "去游戏", "close", "btnLeft", "btnRight" }) Prefab.Add<Button>(page, button);
        Prefab.Place(page);
        foreach (var name in new[] { "UIGuide55", "UIWithceangImg55", "UIWithdrawImg55" }) { var other = Prefab.Make<UIBase>(); other.name = name; Prefab.Place(other); }
    }

    private static UIWithdraw55 Open() => (UIWithdraw55)UISystem.Instance.Open("UIWithdraw55");
    private static bool Shown(Transform t, string path) => t.Find(path).gameObject.activeSelf;

    [Fact]
    public void EnterShowsMoneyItemsOrdersAndFirstGroup()
    {
        // After 0.3 s coin 12345 shows as "12,345" and diamond -1 as "-"; DrawBar1 "37" shows as
        // "18.50%" and, rounded, "19%".
        PlayerPrefs.SetInt("coin", 12345);
        PlayerPrefs.SetInt("diamond", -1);
        PlayerPrefs.SetString("DrawBar1", "37");
        var page = Open();
        var first = page.transform.Find("CostOne");
        var order = first.Find("OrderNode");
        Assert.Contains(order.Find("OrederRed/Der/DerTitle/Kaijiang").GetComponent<Text>().text, new[] { "x", "â" });
        // Entry fills the red badge's count with a single space and shows boom.
        Assert.Equal(" ", order.Find("OrederRed/Der/DerTimer/count").GetComponent<Text>().text);
        Assert.True(Shown(order, "boom"));
        // The item gains a second OrderNode clone whose only child is the yellow badge, which is
        // shown.
        Assert.True(Shown(first.Cast<Transform>().Last(t => t.name == "OrderNode"), "OrederYellow"));
        Engine.Run(0.3f);
        Assert.Equal("12,345", page.jinBi.text);
        Assert.Equal("-", page.zuanShi.text);
        Assert.Equal("红包", first.Find("TopOne/SkinName").GetComponent<Text>().text);
        Assert.Equal("0.3", first.Find("CoinGaret/Need/NeedDia").GetComponent<Text>().text);
        Assert.Equal("金币", page.transform.Find("CostTwo/TopOne/SkinName").GetComponent<Text>().text);
        Assert.True(Shown(first, "TopZi/OneOn"));
        Assert.False(Shown(page.transform, "CostThr"));
        var item = first.GetComponent<UIWithdrawChild55>();
        Assert.Equal("18.50%", item.progressText.text);
        Assert.Equal("19%", item.progressText_LV.text);
        Assert.Equal("红包", item.gameName.Key);
        Assert.True(item.tiXianNode_LV.activeSelf);
        Assert.True(item.coinBig.gameObject.activeSelf);
        Assert.Equal("10000000", item.costCoin.text);
        Assert.False(page.transform.Find("CostTwo").GetComponent<UIWithdrawChild55>().tiXianNode_LV.activeSelf);
        Assert.Equal(2, first.Cast<Transform>().Count(t => t.name == "OrderNode"));
        Assert.Single(first.Cast<Transform>().Last(t => t.name == "OrderNode").Cast<Transform>());
        Assert.True(Shown(page.pageParent, "PageDian/On"));
        // Dots 0 and 1 are active and dot 2 is not.
        Assert.Equal(new[] { true, true, false }, System.Array.ConvertAll(new[] { 0, 1, 2 }, i => page.pageParent.GetChild(i).gameObject.activeSelf));
        Assert.Same(page.transform.Find("CostFiv"), page.guidTarget5);
        Assert.Equal("shop1", page.transform.Find("GameBg").GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void PagingGameLinkAndClose()
    {
        var page = Open();
        Engine.Run(0.05f);
        // On the first group btnLeft sets no GuideMsg.
        Prefab.Click(page.transform, "btnLeft");
        Assert.False(PlayerPrefs.HasKey("GuideMsg"));
        // btnRight moves to the next group: the first item becomes "钻石", CostTwo is hidden, the
        // background becomes shop2 and Guide_GetSkinSelectQH is set to 1. A second click leaves
        // the first item as "钻石".
        Prefab.Click(page.transform, "btnRight");
        Assert.Equal("钻石", page.transform.Find("CostOne").GetComponent<UIWithdrawChild55>().gameName.Key);
        Assert.False(Shown(page.transform, "CostTwo"));
        Assert.Equal("shop2", page.transform.Find("GameBg").GetComponent<Image>().sprite.name);
        Assert.Equal(1, PlayerPrefs.GetInt("Guide_GetSkinSelectQH"));
        Assert.False(GuideManager.CheckGuide(true));
        Prefab.Click(page.transform, "btnRight");
        Assert.Equal("钻石", page.transform.Find("CostOne").GetComponent<UIWithdrawChild55>().gameName.Key);

        // The game link opens the /skin/getByGame URL, sets GuideCount 5 and GuideMsg "GuideGH",
        // and hides every OrderNode under CostOne.
        Prefab.Click(page.transform, "去游戏");
        Assert.Equal(NetAddress.Url("/skin/getByGame"), Application.lastOpenedUrl);
        Assert.Equal(5, PlayerPrefs.GetInt("GuideCount"));
        Assert.Equal("GuideGH", PlayerPrefs.GetString("GuideMsg"));
        Assert.DoesNotContain(page.transform.Find("CostOne").Cast<Transform>(), t => t.name == "OrderNode" && t.gameObject.activeSelf);
        Prefab.Click(page.transform, "close");
        Assert.Null(UISystem.Instance.Get("UIWithdraw55"));
    }

    [Fact]
    public void ItemButtonsFillBarAndPlayOrders()
    {
        PlayerPrefs.SetString("DrawBar1", "37");
        var item = Open().transform.Find("CostOne");
        Engine.Run(0.05f);
        var child = item.GetComponent<UIWithdrawChild55>();
        Assert.False(child.arrYellow[0].activeSelf);
        child.arrGray[0].SetActive(true);
        child.arrYellow[0].SetActive(true);
        // The ad shown is placement "001_001" in set "001". It moves DrawBar1 from 37 to 157,
        // writes Cash "120" and clears hasQingQiuAd.
        Prefab.Click(item, "btnQinQiu");
        Engine.Run(0.3f);
        Assert.Equal("157", PlayerPrefs.GetString("DrawBar1"));
        Assert.Equal("120", PlayerPrefs.GetString("Cash"));
        Assert.Equal(("001_001", "001"), AdSdk.shown[0]);
        Assert.False(item.parent.GetComponent<UIWithdraw55>().hasQingQiuAd);
        PlayerPrefs.SetString("LevelExchange", "1");
        // With LevelExchange "1", btnChange shows placement "001_003".
        Prefab.Click(item, "btnChange");
        Engine.Run(0.3f);
        Assert.Equal("001_003", AdSdk.shown[1].placement);

        // With no deposits btnLingQu opens UIWithceangImg55; with two deposits it opens the
        // order/addNum URL instead.
        Prefab.Click(item, "btnLingQu");
        Assert.NotNull(UISystem.Instance.Get("UIWithceangImg55"));
        Assert.False(GuideManager.CheckGuide(true));
        UIData.runData.depositList.AddRange(new[] { new insertData(), new insertData() });
        Prefab.Click(item, "btnLingQu");
        Assert.Equal(NetAddress.Url("order/addNum"), Application.lastOpenedUrl);
        Prefab.Click(item, "btnWillGet");
        Assert.NotNull(UISystem.Instance.Get("UIWithdrawImg55"));
    }
}
