/*
 * Checks the seven-step guide UIGuide55. Each step is expected to move its target button under
 * tipNode and show the hand and the input blocker; the button's click puts the target back, hides
 * both, and the next step starts after a short run. Open builds btnApple and btnActivity in the
 * bottom menu under the UISystem root, opens the guide and starts it with WZGuide1. Target finds
 * where each step's button normally sits.
 */
using FormulaBase;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GuideTests
{
    private const string Content = "mask/content/centerUI/Viewport/Content/";
    /// <summary>
    /// Buttons for steps 1 to 5, in the order the guide visits them; step 0 is btnApple and step 6
    /// is btnActivity.
    /// </summary>
    private static readonly string[] Steps = { "common_big01", "common_big07", "common_big08", "common_big10", "common_big09" };

    public GuideTests()
    {
        Engine.Reset();
        MyUIJson.Init();
        var ui = Prefab.Make<UIGuide55>("tipNode", "hand");
        ui.mask = Prefab.Child(ui.transform, "mask").GetComponent<RectTransform>();
        ui.mask.sizeDelta = new Vector2(1080f, 1920f);
        ui.content = Prefab.Child(ui.transform, "mask/content").transform;
        ui.tipNode = ui.transform.Find("tipNode");
        ui.tipText = Prefab.Add<Text>(ui, "tipNode/tip").gameObject.AddComponent<LocalizationText>();
        ui.hand = ui.transform.Find("hand");
        ui.hand.gameObject.SetActive(false);
        // The content group starts hidden, and step 0 is expected to fade it to alpha 1.
        Prefab.Add<CanvasGroup>(ui, Content.TrimEnd('/')).alpha = 0f;
        Prefab.Add<CanvasGroup>(ui, "mask/content/bottom");
        foreach (var step in Steps) Prefab.Add<Button>(ui, Content + step);
        Prefab.Place(ui);
    }

    private static UIGuide55 Open(bool appleHasButton = true)
    {
        var bottom = Prefab.Child(UISystem.Instance.root.transform, "dialog/bottomMenu");
        // Without appleHasButton, btnApple is a bare child with no Button, for
        // TargetWithoutButtonGetsNoHand.
        if (appleHasButton) Prefab.Add<Button>(bottom.transform, "btnApple"); else Prefab.Child(bottom.transform, "btnApple");
        Prefab.Add<Button>(bottom.transform, "btnActivity");
        var ui = (UIGuide55)UISystem.Instance.Open("UIGuide55");
        ui.WZGuide1();
        Engine.Run(0.25f);
        return ui;
    }

    /// <summary>
    /// Null from Target means the step's button has been moved out of its place and under tipNode.
    /// </summary>
    private static Transform Target(UIGuide55 ui, int step) => step == 0 || step == 6
        ? UISystem.Instance.root.transform.Find("dialog/bottomMenu/" + (step == 0 ? "btnApple" : "btnActivity"))
        : ui.transform.Find(Content + Steps[step - 1]);

    [Fact]
    public void SevenStepsMoveTargetsAndAdvance()
    {
        var ui = Open();
        int stateBefore = CommonGuideManager.Instance().state;
        for (int step = 0; step < 7; step++)
        {
            Transform target = ui.tipNode.GetChild(0);
            Assert.True(ui.gameObject.activeSelf);
            Assert.True(ui.hand.gameObject.activeSelf);
            Assert.True(InputBlockerUI.Instance.gameObject.activeSelf);
            if (step == 0)
            {
                Assert.Equal("Tap here for the menu.", ui.tipText.GetComponent<Text>().text);
                Assert.Contains("\"new_guide1\":{\"guideHadGot\":true}", PlayerPrefs.GetString("ActiveState"));
                Assert.Equal(1f, ui.transform.Find(Content.TrimEnd('/')).GetComponent<CanvasGroup>().alpha);
            }
            // The guide state is expected to rise by one when the last step starts and not again
            // after it.
            if (step == 6) Assert.Equal(stateBefore + 1, CommonGuideManager.Instance().state);
            Assert.Null(Target(ui, step));
            target.GetComponent<Button>().onClick.Invoke();
            Assert.Same(target, Target(ui, step));
            Assert.False(InputBlockerUI.Instance.gameObject.activeSelf);
            Assert.False(ui.gameObject.activeSelf);
            Engine.Run(0.25f);
        }
        Assert.Equal(stateBefore + 1, CommonGuideManager.Instance().state);
        Assert.False(ui.gameObject.activeSelf);
    }

    [Fact]
    public void ClosedContentStopsTheChain()
    {
        var ui = Open();
        ui.tipNode.GetChild(0).GetComponent<Button>().onClick.Invoke();
        // Hiding content after the first click should end the chain: the guide stays hidden and
        // step 1's button stays in place.
        ui.content.gameObject.SetActive(false);
        Engine.Run(0.25f);
        Assert.False(ui.gameObject.activeSelf);
        Assert.NotNull(Target(ui, 1));
    }

    [Fact]
    public void ShortTipsAreEnlarged()
    {
        // A one-word English tip is short, so tipNode is expected at scale 12/7, and back at 1 for
        // the longer next tip.
        MyUIJson.config.language["applemenu"] = new language { English = "Tap" };
        var ui = Open();
        Engine.Run(0.3f);
        Assert.Equal(12f / 7f, ui.tipNode.localScale.x, 4);
        ui.tipNode.GetChild(0).GetComponent<Button>().onClick.Invoke();
        Engine.Run(0.6f);
        Assert.Equal("Play the slots here.", ui.tipText.GetComponent<Text>().text);
        Assert.Equal(1f, ui.tipNode.localScale.x);
    }

    [Fact]
    public void TargetWithoutButtonGetsNoHand()
    {
        var ui = Open(appleHasButton: false);
        Assert.Equal("btnApple", ui.tipNode.GetChild(0).name);
        Assert.False(ui.hand.gameObject.activeSelf);
        Assert.True(InputBlockerUI.Instance.gameObject.activeSelf);
    }
}
