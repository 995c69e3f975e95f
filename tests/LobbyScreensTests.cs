/*
 * Checks three lobby screens, each built per test on a reset Engine with the UI text config
 * loaded: the guide bird UIGuideNiao55, the instructions screen UIInstructions55 and the main
 * screen UIMain55.
 */
using System.Collections.Generic;
using FormulaBase;
using SocketCloud;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LobbyScreensTests
{
    public LobbyScreensTests()
    {
        Engine.Reset();
        MyUIJson.Init();
    }

    [Fact]
    public void GuideBirdFollowsNextTowerAndSkipsToGame()
    {
        var bird = Prefab.Make<UIGuideNiao55>("niaoNode");
        bird.GetComponent<RectTransform>().sizeDelta = new Vector2(540f, 960f);
        bird.hand = Prefab.Child(bird.transform, "hand");
        Prefab.Add<Button>(bird, "skipButton");
        Prefab.Add<Button>(bird, "closeButton");
        Prefab.Place(bird);
        // Two towers with lockNum 1 make t1, at (200, -300), the tower the hand and bird are
        // expected to point at.
        var field = GameManager.mainWorld.G_ZhanChang;
        field.towers = new List<GameObject> { new GameObject("t0"), new GameObject("t1") };
        field.towers[1].transform.position = new Vector3(200f, -300f, 0f);
        field.lockNum = 1;
        LogicSocket.Instance.sent.Clear();

        var ui = (UIGuideNiao55)UISystem.Instance.Open("UIGuideNiao55");
        // Opening sends one socket message, (9, 4, ""); closing adds none and skipping adds a
        // second.
        Assert.Equal((9, 4, ""), LogicSocket.Instance.sent[0]);
        Engine.Run(0.02f);
        // Positions are read after one short run, once the screen has placed the hand and the bird
        // for its 540 by 960 size.
        Assert.Equal(new Vector3(100f, -120f, 0f), ui.hand.transform.localPosition);
        Assert.Equal(-10.6f, ui.transform.Find("niaoNode").localPosition.x, 4);
        Assert.Equal(4.5f, ui.transform.Find("niaoNode").localPosition.y, 4);

        Prefab.Click(ui, "closeButton");
        Assert.Single(LogicSocket.Instance.sent);
        // The skip loads the scene named Slot plus currentSlotId, here Slot7.
        DefaultSlotList.currentSlotId = 7;
        Prefab.Click(ui, "skipButton");
        Assert.Equal(2, LogicSocket.Instance.sent.Count);
        Assert.Equal("Slot7", SceneManager.lastLoaded);
    }

    [Fact]
    public void InstructionsCloseByMode()
    {
        var ui = Prefab.Make<UIInstructions55>();
        Prefab.Add<Button>(ui, "closeButton");
        ui.gameObject.AddComponent<PassFightUI55>().luckyMatch = Prefab.Add<Text>(ui, "luckyMatch/rect/btnThird/Text").transform.parent.parent.parent;
        Prefab.Place(ui);

        // The mode is passed as the int 3 here and as the string "1" below. Mode 3 keeps the
        // screen open on close and labels btnThird Lucky match; mode 1 hides it but keeps it
        // registered.
        var third = UISystem.Instance.Open("UIInstructions55", 3);
        Engine.Run(0.02f);
        Prefab.Click(third, "closeButton");
        Assert.True(third.gameObject.activeSelf);
        Assert.Equal("Lucky match", third.transform.Find("luckyMatch/rect/btnThird/Text").GetComponent<Text>().text);

        UISystem.Instance.Close(third, false);
        var first = UISystem.Instance.Open("UIInstructions55", "1");
        Engine.Run(0.02f);
        Prefab.Click(first, "closeButton");
        Assert.False(first.gameObject.activeSelf);
        Assert.Same(first, UISystem.Instance.Get("UIInstructions55"));
    }

    [Fact]
    public void MainCloseShowsStartAndRestartsNodeAnimations()
    {
        var ui = Prefab.Make<UIMain55>();
        Prefab.Add<Button>(ui, "closeButton");
        ui.arrWZNode = new List<GameObject>();
        for (int i = 0; i < 2; i++)
        {
            var node = Prefab.Add<SpecialMysteryController>(ui, "wz" + i);
            node.arrAni.Add(Prefab.Child(node.transform, "ani"));
            node.arrAni[0].SetActive(false);
            ui.arrWZNode.Add(node.gameObject);
        }
        Prefab.Place(ui);
        LobbyController.Instance.btnStart = new GameObject("btnStart");
        LobbyController.Instance.btnStart.SetActive(false);
        // wzFlag 2 with two nodes should leave only wz1's animation turned back on after close,
        // with btnStart shown.
        LobbyController.Instance.wzFlag = 2;

        var main = UISystem.Instance.Open("UIMain55");
        Engine.Run(0.02f);
        Prefab.Click(main, "closeButton");
        Assert.True(LobbyController.Instance.btnStart.activeSelf);
        Assert.True(main.transform.Find("wz1/ani").gameObject.activeSelf);
        Assert.False(main.transform.Find("wz0/ani").gameObject.activeSelf);
    }
}
