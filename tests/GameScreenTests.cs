/*
 * Checks the level screen UIGame55, its top bar UIGameTop55 and the win screen, all on prefabs
 * built in the constructor, which also places bare UIBase screens named UIMenu55 and UIGame2 for
 * later opens to find. Enter sets the level on GameController's PlayData, shows Game through
 * UIManager and runs 0.6 s. Tests then click buttons or call stage methods and check texts,
 * sprites, positions, saved prefs and tracker events.
 */
using System.Collections.Generic;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameScreenTests
{
    public GameScreenTests()
    {
        Engine.Reset();
        var game = Prefab.Make<UIGame55>("bg", "menuBtn", "liHua", "guide");
        // Both texts start as ?, so a level string like 7/8 proves they were rewritten on entry.
        foreach (var name in new[] { "level", "levelNext" }) Prefab.Add<Text>(game, name).text = "?";
        game.level = game.transform.Find("level").gameObject.AddComponent<LocalizationText>();
        game.levelNext = game.transform.Find("levelNext").gameObject.AddComponent<LocalizationText>();
        game.menuBtn = game.transform.Find("menuBtn").gameObject;
        game.liHua = game.transform.Find("liHua").gameObject;
        game.firework = Prefab.Add<ParticleSystem>(game, "firework");
        game.firework.gameObject.SetActive(false);
        game.skipBtn = (RectTransform)Prefab.Add<Button>(game, "skipBtn").transform;
        // skipBtn starts at x 300; entering above level 1 is expected to bring it to 0, while
        // level 1 leaves it there.
        game.skipBtn.anchoredPosition = new Vector2(300f, 0f);
        game.topNode = Prefab.Child(game.transform, "topNode").transform;
        for (int i = 0; i < 3; i++) Prefab.Child(game.topNode, "star" + i + "/starOn").SetActive(false);
        game.arrImages = new List<Image>();
        foreach (var name in new[] { "img_wz", "img_wz2", "img_wz3", "img_wz4" }) game.arrImages.Add(Prefab.Add<Image>(game, name));
        Prefab.Add<Button>(game, "ClosenMenunBtn");
        Prefab.Add<Button>(game, "btnClaimNormal");
        Prefab.Place(game);

        var top = Prefab.Make<UIGameTop55>("topNode");
        top.topNode = top.transform.Find("topNode");
        // Starting at (500, 20) lets the top bar test see the node held at 500 after OnStartGame
        // and then slid to 0 with y kept.
        top.topNode.GetComponent<RectTransform>().anchoredPosition = new Vector2(500f, 20f);
        top.jinBi = Prefab.Add<Text>(top, "jinBi");
        top.zuanShi = Prefab.Add<Text>(top, "zuanShi");
        top.arrBtnAni = new List<Transform> { Prefab.Child(top.transform, "btn0").transform, Prefab.Child(top.transform, "btn1").transform };
        top.arrImages = new List<Image> { Prefab.Add<Image>(top, "bar") };
        top.arrImgUrl = new[] { "bar" };
        Prefab.Place(top);

        var win = Prefab.Make<UIWin55>("winChara555");
        win.winChara555 = win.transform.Find("winChara555").gameObject;
        Prefab.Place(win);
        foreach (var name in new[] { "UIMenu55", "UIGame2" }) { var other = Prefab.Make<UIBase>(); other.name = name; Prefab.Place(other); }
    }

    private static UIGame55 Enter(int level)
    {
        GameController.GetInstance().PlayData.level = level;
        var ui = (UIGame55)UIManager.GetInstance().ShowUI("Game");
        Engine.Run(0.6f);
        return ui;
    }

    /// <summary>
    /// Joins the current and next level texts, for example 7/8 after Enter(7).
    /// </summary>
    private static string Level(UIGame55 ui) => ui.level.GetComponent<Text>().text + "/" + ui.levelNext.GetComponent<Text>().text;

    [Fact]
    public void EnterShowsLevelThemeArtAndButtons()
    {
        PlayerPrefs.SetInt("coin", 40);
        var ui = Enter(7);
        Assert.Same(ui, UIGame55.Instance);
        Assert.Equal("7/8", Level(ui));
        // The prefab in Resources keeps an empty Content, so entry changes only the shown copy.
        Assert.Equal("", Resources.Load<GameObject>("UI/UIGame55").GetComponent<UIGame55>().level.Content);
        Assert.Equal(3, GameController.GetInstance().currentTheme);
        Assert.Equal("Role/mc/guoguan/bg/IMG_WZ_1", ui.arrImages[0].sprite.name);
        // The second image depends on the day, so the expected name is built from Util.GetDay() +
        // 1 rather than fixed.
        Assert.Equal("Role/mc/guoguan/bg/IMG_WZ_" + (Util.GetDay() + 1), ui.arrImages[1].sprite.name);
        // At level 7 the third image is hidden and the fourth gets no sprite; level 5 below fills
        // both.
        Assert.False(ui.arrImages[2].gameObject.activeSelf);
        Assert.Null(ui.arrImages[3].sprite);
        Assert.True(ui.menuBtn.activeSelf);
        Assert.False(ui.liHua.activeSelf);
        Assert.Equal(0f, ui.skipBtn.anchoredPosition.x, 3);
        Assert.Equal(1, PlayerPrefs.GetInt("Guide5"));
        var top = UIManager.GetInstance().GetUI<UIGameTop55>();
        Assert.False(top.gameObject.activeSelf);
        Assert.Equal("Role/mc/top/bar1", top.arrImages[0].sprite.name);

        ui.Close();
        ui = Enter(5);
        Assert.Equal(3, GameController.GetInstance().currentTheme);
        Assert.Equal("Role/mc/guoguan/bg/IMG_WZ_0", ui.arrImages[2].sprite.name);
        Assert.Equal("Role/mc/guoguan/bg/IMG_WZ_3", ui.arrImages[3].sprite.name);
        ui.Close();
        ui = Enter(1);
        Assert.False(ui.menuBtn.activeSelf);
        Assert.True(ui.liHua.activeSelf);
        Assert.Equal(300f, ui.skipBtn.anchoredPosition.x);
    }

    [Fact]
    public void ButtonsSkipCloseAndClaim()
    {
        var ui = Enter(4);
        // Skipping at level 4 is expected to destroy this screen, advance the top bar to bar2,
        // open a new Game screen and save level 5.
        Prefab.Click(ui, "skipBtn");
        Assert.False(ui);
        Assert.Equal("Role/mc/top/bar2", UIManager.GetInstance().GetUI<UIGameTop55>().arrImages[0].sprite.name);
        var next = (UIGame55)UISystem.Instance.Get("Game");
        Assert.Equal(5, PlayerPrefs.GetInt("level"));

        Engine.Run(0.02f);
        Assert.Equal("5/6", Level(next));
        int coins = PlayerProxy.GetCoin();
        // Claiming adds 13 coins, opens UIGame2 and flushes both tracker events checked below, one
        // tagged with level 5.
        Prefab.Click(next, "btnClaimNormal");
        Assert.Equal(coins + 13, PlayerProxy.GetCoin());
        Assert.NotNull(UISystem.Instance.Get("UIGame2"));
        Assert.Contains(("game.leave", "showInsert.end"), TTTrackerProxy.flushed);
        Assert.Contains(("money.coin", "level-5"), TTTrackerProxy.flushed);

        Prefab.Click(next, "ClosenMenunBtn");
        Assert.Null(UISystem.Instance.Get("Game"));
        Assert.NotNull(UISystem.Instance.Get("Menu"));
        Assert.StartsWith("[{\"zhuti\"", NetController.GetInstance().configs["guoguan.json"]);
    }

    [Fact]
    public void StageEndHuaKuaiMoveAndVictory()
    {
        var ui = Enter(1);
        int diamonds = PlayerProxy.GetDiamond();
        // The level is raised to 2 before OnOneMianOver, which is expected to pay 2 diamonds, load
        // shuaxin.json and light star2 at once.
        GameController.GetInstance().PlayData.level = 2;
        ui.OnOneMianOver();
        Assert.Equal(diamonds + 2, PlayerProxy.GetDiamond());
        Assert.True(NetController.GetInstance().configs.ContainsKey("shuaxin.json"));
        Assert.True(ui.topNode.Find("star2/starOn").gameObject.activeSelf);
        Engine.Run(1.2f);
        Assert.Equal("2/3", Level(ui));
        Assert.Equal(0f, ui.skipBtn.anchoredPosition.x, 3);
        Assert.Equal(1f, ui.topNode.Find("star2/starOn").localScale.x, 3);

        // skipBtn and star0 are reset by hand, so the checks after a level 3 stage end show that
        // it loads jilu.json but neither moves the button nor lights star0.
        ui.skipBtn.anchoredPosition = new Vector2(300f, 0f);
        ui.topNode.Find("star0/starOn").gameObject.SetActive(false);
        GameController.GetInstance().PlayData.level = 3;
        ui.OnOneMianOver();
        Assert.True(NetController.GetInstance().configs.ContainsKey("jilu.json"));
        Engine.Run(0.6f);
        Assert.Equal(300f, ui.skipBtn.anchoredPosition.x);
        Assert.False(ui.topNode.Find("star0/starOn").gameObject.activeSelf);

        // allStarNum stays at 3 halfway through and is cleared to 0 by 1 s, by which time the
        // screen has moved to x -2704.
        GameController.GetInstance().allStarNum = 3;
        ui.OnHuaKuaiMove();
        Engine.Run(0.5f);
        Assert.Equal(3, GameController.GetInstance().allStarNum);
        Engine.Run(0.5f);
        Assert.Equal(-2704f, ui.GetComponent<RectTransform>().anchoredPosition.x, 2);
        Assert.Equal(0, GameController.GetInstance().allStarNum);

        // OnVictory with scene index 2 is expected to show Win, place winChara555 at x 0.5 and
        // turn on the firework at x -100.
        GameManager.gameData.currentSceneIndex = 2;
        ui.OnVictory();
        var win = (UIWin55)UISystem.Instance.Get("Win");
        Assert.True(win.gameObject.activeSelf);
        Assert.Equal(0.5f, win.winChara555.GetComponent<RectTransform>().anchoredPosition.x);
        Assert.True(ui.firework.gameObject.activeSelf);
        Assert.Equal(-100f, ui.firework.transform.position.x);
    }

    [Fact]
    public void TopBarShowsMoneySlidesInAndOpensGift()
    {
        // Money is read when the top bar opens, and AddMoney below updates the coin text live to
        // 125.
        PlayerPrefs.SetInt("coin", 120);
        PlayerPrefs.SetInt("diamond", 8);
        var top = (UIGameTop55)UIManager.GetInstance().ShowUI("GameTop");
        Assert.Equal("120", top.jinBi.text);
        Assert.Equal("8", top.zuanShi.text);
        Assert.Equal("Role/mc/top/bar1", top.arrImages[0].sprite.name);
        // The buttons start at zero scale, are partly grown at 0.4 s and reach full size by 0.7 s.
        Assert.Equal(Vector3.zero, top.arrBtnAni[0].localScale);
        Engine.Run(0.4f);
        Assert.InRange(top.arrBtnAni[1].localScale.x, 0.01f, 0.9f);
        Engine.Run(0.3f);
        Assert.Equal(1f, top.arrBtnAni[1].localScale.x, 3);
        PlayerProxy.AddMoney(5, 1, "test", TDConstant.CURRENCY_TYPE.JINBI);
        Assert.Equal("125", top.jinBi.text);

        // OnStartGame holds topNode at x 500 for at least 1.5 s, then slides it to 0 by 2.5 s.
        top.OnStartGame();
        Engine.Run(1.5f);
        Assert.Equal(500f, top.topNode.GetComponent<RectTransform>().anchoredPosition.x, 1);
        Engine.Run(1f);
        Assert.Equal(0f, top.topNode.GetComponent<RectTransform>().anchoredPosition.x, 3);
        Assert.Equal(20f, top.topNode.GetComponent<RectTransform>().anchoredPosition.y);

        var gift = Prefab.Make<UIGift55>("niaoNode", "endP");
        gift.niaoSpine = Prefab.Add<SkeletonGraphic>(gift, "niaoNode/spine");
        gift.niaoNode = gift.transform.Find("niaoNode");
        gift.endP = gift.transform.Find("endP");
        Prefab.Place(gift);
        Prefab.Place(Prefab.Make<UIGift255>());
        top.ShowGift();
        Engine.Run(0.6f);
        Assert.Null(UISystem.Instance.Get("Gift2"));
        // Moving the bird spine is the only change between the two ShowGift calls, so its position
        // decides whether Gift2 opens.
        UIManager.GetInstance().GetUI<UIGift55>().niaoSpine.transform.localPosition = new Vector3(0f, 40f);
        top.ShowGift();
        Engine.Run(0.6f);
        Assert.NotNull(UISystem.Instance.Get("Gift2"));
    }
}
