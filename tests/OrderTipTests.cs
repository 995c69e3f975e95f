/*
 * Checks the order tip UIOrderTip55, which is opened through UISystem with a SkinExchange order
 * and a flag for being shown from a level, then run briefly before each check.
 */
using System;
using FenvoVan.ConfigHub;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OrderTipTests
{
    public OrderTipTests()
    {
        Engine.Reset();
        MyUIJson.Init();
        var ui = Prefab.Make<UIOrderTip55>();
        ui.moneyIcon = Prefab.Add<Image>(ui, "moneyIcon");
        ui.willGetText = Prefab.Add<Text>(ui, "willGetText");
        ui.orderTime = Prefab.Add<Text>(ui, "orderTime");
        ui.ordetTip = Prefab.Add<Text>(ui, "ordetTip").gameObject.AddComponent<LocalizationText>();
        Prefab.Add<Button>(ui, "close");
        Prefab.Add<Button>(ui, "detail");
        Prefab.Place(ui);
    }

    private static UIOrderTip55 Open(string title, bool isLevel)
    {
        // 3725.5 s ahead is 1 h 2 min 5.5 s, so after the 0.05 s run the time shows -01:02:05; num
        // 1500 shows as +1.5K.
        var order = new SkinExchange
        {
            config = new OrderConfig { addOrderIcon = "coin", title = title },
            num = 1500,
            currentTime = DateTime.UtcNow.AddSeconds(3725.5)
        };
        var ui = (UIOrderTip55)UISystem.Instance.Open("UIOrderTip55", order, isLevel);
        Engine.Run(0.05f);
        return ui;
    }

    private static string Title(UIOrderTip55 ui) => ui.ordetTip.GetComponent<Text>().text;

    [Fact]
    public void InitShowsAmountTimeAndTitle()
    {
        var ui = Open("SkinChipContent", false);
        Assert.Equal("+1.5K", ui.willGetText.text);
        Assert.Equal("-01:02:05", ui.orderTime.text);
        Assert.Equal("coin", ui.moneyIcon.sprite.name);
        Assert.Equal("SkinChipContent", ui.ordetTip.dictText["0"]);
        Assert.Equal("Collect pieces to exchange skins.", Title(ui));
        // Unknown and empty title keys both fall back to the Beat the boss text.
        Assert.Equal("Beat the boss", Title(Open("noSuchKey", false)));
        Assert.Equal("Beat the boss", Title(Open("", false)));
    }

    [Fact]
    public void CloseFromLevelShowsAvgOnce()
    {
        var avg = Singleton<GameCore>.GetInstance().Avg;
        avg.text = "kept";
        // The first close from a level shows Avg with its text cleared; the second leaves kept, so
        // this happens only once.
        var ui = Open("SkinChipContent", true);
        // GetComponentInChildren takes the first Button, which relies on close being added before
        // detail.
        ui.GetComponentInChildren<Button>().onClick.Invoke();
        Assert.True(avg.IsActive());
        Assert.Equal("", avg.text);
        Assert.False(ui);

        avg.text = "kept";
        Open("SkinChipContent", true).GetComponentInChildren<Button>().onClick.Invoke();
        Assert.Equal("kept", avg.text);
    }

    [Fact]
    public void DetailJumpsToMegaOrders()
    {
        object jumped = null;
        // Captures the argument of the jump event that detail is expected to raise.
        StableEvent.AddListener("JumpEvent/JumpInWin", arg => jumped = arg);
        var ui = Open("SkinChipContent", false);
        Prefab.Click(ui, "detail");
        Assert.Equal("MegaUrgentOrders", jumped);
        Assert.False(ui);
        Assert.Null(UISystem.Instance.Get("UIOrderTip55"));
    }
}
