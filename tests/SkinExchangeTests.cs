/*
 * Tests UISkinExchange55, a per-game skin page filled from a local GameServer over HTTP, and
 * UIMorePieces55, the popup that grants pieces. The constructor gets a free loopback port by
 * binding a TcpListener to port 0 and releasing it, then points GAME_SERVER_URL there. It seeds
 * four games with skins and registers local items 201 and 300, with 300 locked. It then builds
 * four game buttons and two slots per game. Opening shows a UILoading55_18 child until the server
 * replies, so Until steps the engine and sleeps to let the server thread answer. Dispose shuts the
 * server down.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ObviLia.Network.API.ILProtocol;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SkinExchangeTests : IDisposable
{
    private readonly GameServer server;

    public SkinExchangeTests()
    {
        Engine.Reset();
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", "http://127.0.0.1:" + port);
        server = new GameServer();
        // Games 3 and 4 must exist even when empty; one test removes game 4 to see the page fill
        // nothing.
        server.games[1] = new List<GameServer.Skin> { Skin(101, 5, 10), Skin(150, 12, 30), Skin(201, 40, 30) };
        server.games[2] = new List<GameServer.Skin> { Skin(300, 12, 10) };
        server.games[3] = new List<GameServer.Skin>();
        server.games[4] = new List<GameServer.Skin>();
        MyJson.Init();
        MyUIJson.Init();
        Controllers.itemController.skins.Clear();
        // Only skins 201 and 300 have local items, and 300 carries skinLock 1; claims and popups
        // below read these entries.
        Controllers.itemController.skins[201] = new SkinItem { skin = { key = "skin201" }, localData = new SkinChildData { skinNo = 201 } };
        Controllers.itemController.skins[300] = new SkinItem { skin = { key = "skin300" }, localData = new SkinChildData { skinNo = 300, skinLock = 1 } };
        UserInfo.mySelf.exchangedSkins.Clear();

        var page = Prefab.Make<UISkinExchange55>("pageParent");
        page.gameBg = Prefab.Add<Image>(page, "gameBg");
        page.btnParent = Prefab.Child(page.transform, "btnParent").transform;
        foreach (var (name, num) in new[] { ("NewGameBtn", "5"), ("HotGameBtn", "20"), ("PickGameBtn", "1"), ("ElseGameBtn", "7") })
        {
            var btn = Prefab.Add<Button>(page.btnParent, name).transform;
            for (int i = 0; i < 4; i++) Prefab.Add<Image>(btn, "i" + i);
            Prefab.Add<Text>(btn, "Num").text = num;
            Prefab.Add<Text>(btn, "Btn/Red/Num");
        }
        page.pageParent = page.transform.Find("pageParent");
        for (int game = 1; game <= 4; game++)
        {
            Prefab.Add<Image>(page.pageParent, "Game" + game + "/BgItem").sprite = new Sprite { name = "bg" + game };
            for (int slot = 0; slot < 2; slot++)
            {
                var item = Prefab.Add<UISkinExchangeChild55>(page.pageParent, "Game" + game + "/slot" + slot);
                Prefab.Fill(item);
                Prefab.Add<Button>(item, "btn_claim");
            }
        }
        Prefab.Add<Button>(page, "close");
        Prefab.Place(page);

        var pieces = Prefab.Make<UIMorePieces55>();
        Prefab.Fill(pieces);
        for (int i = 1; i < 10; i++) pieces.turnEffect.Add(Prefab.Child(pieces.transform, "effect" + i));
        foreach (var name in new[] { "reward_confirm_btn", "reward_close_btn" }) Prefab.Add<Button>(pieces, name);
        Prefab.Place(pieces);
        var unlock = Prefab.Make<UIBase>();
        unlock.name = "UISkinUnlock55";
        Prefab.Place(unlock);
    }

    public void Dispose() => server.Dispose();

    /// <summary>
    /// Maps to skinNo, num and curPro; Skin(150, 12, 30) shows as "12/30" with fill 12/30 = 0.4.
    /// </summary>
    private static GameServer.Skin Skin(int no, int num, int cost) => new GameServer.Skin { skinNo = no, num = num, curPro = cost };

    private static void Until(Func<bool> done)
    {
        // Runs at most 600 frames of 1/60 s, about ten simulated seconds, sleeping 5 ms each, then
        // asserts the condition finally held.
        for (int i = 0; i < 600 && !done(); i++) { Engine.Run(1f / 60f); Thread.Sleep(5); }
        Assert.True(done());
    }

    private static UISkinExchange55 Open()
    {
        var page = UISystem.Instance.Open("UISkinExchange55");
        // The loading child must exist right after Open and disappear once the reply is handled.
        Assert.NotNull(page.transform.Find("UILoading55_18"));
        Until(() => page.transform.Find("UILoading55_18") == null);
        Engine.Run(0.02f);
        return (UISkinExchange55)page;
    }

    private static UISkinExchangeChild55 Slot(UIBase page, int game, int slot) => page.transform.Find($"pageParent/Game{game}/slot{slot}").GetComponent<UISkinExchangeChild55>();

    [Fact]
    public void PageShowsItemsInTableOrderOrEmpty()
    {
        var page = Open();
        // Slot 0 shows skin 201 ("40/30") though it is third in the server list, and skin 101 gets
        // no slot, so display order follows the config table.
        Assert.Equal("40/30", Slot(page, 1, 0).progressText.text);
        Assert.Equal("Red coat", Slot(page, 1, 0).title.GetComponent<Text>().text);
        Assert.Equal("12/30", Slot(page, 1, 1).progressText.text);
        Assert.Equal(0.4f, Slot(page, 1, 1).progress.fillAmount, 3);
        Assert.Equal("12/10", Slot(page, 2, 0).progressText.text);
        Assert.Equal("bg1", page.gameBg.sprite.name);

        page.Close();
        // With game 4 missing from the server the page fills no slot, not even for game 1.
        server.games.Remove(4);
        page = Open();
        Assert.Equal("", Slot(page, 1, 0).progressText.text);

        page.Close();
        // A collection entry with no gameIds hides its Game1 page.
        MyJson.config.collection[1].gameId.Clear();
        Assert.False(Open().pageParent.Find("Game1").gameObject.activeSelf);
    }

    [Fact]
    public void GameButtonsRankAndClose()
    {
        var page = Open();
        Transform Btn(string name) => page.btnParent.Find(name);
        // Child order shows the ranking: ElseGameBtn starts with i1 using sprite "commonly", keeps
        // it after Pick, and gets i0 first after Hot.
        Assert.Equal("i1", Btn("ElseGameBtn").GetChild(0).name);
        Assert.Equal("commonly", Btn("ElseGameBtn").GetChild(0).GetComponent<Image>().sprite.name);
        Assert.Equal("New", Btn("NewGameBtn").Find("Btn/Red/Num").GetComponent<Text>().text);
        Assert.Equal("20", Btn("HotGameBtn").Find("Btn/Red/Num").GetComponent<Text>().text);
        Prefab.Click(page.btnParent, "PickGameBtn");
        Assert.Equal("i1", Btn("ElseGameBtn").GetChild(0).name);
        Prefab.Click(page.btnParent, "HotGameBtn");
        Assert.Equal("i0", Btn("ElseGameBtn").GetChild(0).name);

        object navbar = "none";
        // Close raises Navbar/RefreshView with a null argument and destroys the page.
        StableEvent.AddListener("Navbar/RefreshView", arg => navbar = arg);
        Prefab.Click(page.transform, "close");
        Assert.Null(navbar);
        Assert.False(page);
    }

    [Fact]
    public void ClaimJumpsUnlocksOrExchanges()
    {
        var page = Open();
        object jumped = null;
        StableEvent.AddListener("JumpEvent/JumpInWin", arg => jumped = arg);
        // Skin 150 has 12 of 30, so claiming jumps with "miniGameScene/0" and schedules a "skin"
        // local notification.
        Prefab.Click(Slot(page, 1, 1), "btn_claim");
        Assert.Equal("miniGameScene/0", jumped);
        Assert.Contains("skin", LocalNotificationController.Instance.scheduled);

        // Skin 201 has enough pieces but no unlockTime, so claiming opens UISkinUnlock55 rather
        // than the pieces popup.
        Prefab.Click(Slot(page, 1, 0), "btn_claim");
        Assert.NotNull(UISystem.Instance.Get("UISkinUnlock55"));
        Assert.Null(UISystem.Instance.Get("UIMorePieces55"));

        ((SkinChildData)Controllers.itemController.skins[201].localData).unlockTime = 1;
        // With unlockTime set, the claim exchanges on the server (num 40 to 10) and opens the
        // pieces popup with title and debris text.
        Prefab.Click(Slot(page, 1, 0), "btn_claim");
        Until(() => UISystem.Instance.Get("UIMorePieces55") != null);
        Assert.Equal(10, server.games[1][2].num);
        var popup = (UIMorePieces55)UISystem.Instance.Get("UIMorePieces55");
        Assert.Equal("2 pieces of Red coat", popup.titleText.text);
        Assert.Equal("5", popup.debrisText.text);
    }

    [Fact]
    public void TypeThreePiecesPopupGrantsTableCount()
    {
        var page = Open();
        // Skin 300 in game 2 grants the table's count: the popup offers 4 pieces and shows debris
        // 8.
        Prefab.Click(Slot(page, 2, 0), "btn_claim");
        Until(() => UISystem.Instance.Get("UIMorePieces55") != null);
        var popup = (UIMorePieces55)UISystem.Instance.Get("UIMorePieces55");
        Assert.Equal("4 pieces of Gold crown", popup.titleText.text);
        Assert.Equal("8", popup.debrisText.text);

        Engine.Run(0.02f);
        // After two confirm clicks the popup closes, the server count becomes 6, the slot shows
        // "6/10" and another pieces popup is open.
        Prefab.Click(popup, "reward_confirm_btn");
        Prefab.Click(popup, "reward_confirm_btn");
        Until(() => !popup);
        Thread.Sleep(100);
        Engine.Run(0.1f);
        Assert.Equal(6, server.games[2][0].num);
        Assert.Equal("6/10", Slot(page, 2, 0).progressText.text);
        Assert.NotNull(UISystem.Instance.Get("UIMorePieces55"));

        // Skin 999 has no local item, so confirm does nothing for 6 s. After close the popup
        // survives 4.8 s and is gone at 5 s.
        var nothing = (UIMorePieces55)UIWindowController.instance.OpenWindow(UIWindowName.UIMorePieces55, null, new SkinExchangeChild { skinNo = 999, type = 3 });
        Engine.Run(0.02f);
        Prefab.Click(nothing, "reward_confirm_btn");
        Engine.Run(6f);
        Assert.True(nothing);
        Prefab.Click(nothing, "reward_close_btn");
        Engine.Run(4.8f);
        Assert.True(nothing);
        Engine.Run(0.2f);
        Assert.False(nothing);
    }
}
