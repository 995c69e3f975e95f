/*
 * Runs a fixed seven-step guide that points a hand at one button per step and shows a localized
 * tip beside it. WZGuide1 starts the chain, and each step passes the next step to ShowGuide as its
 * click callback, so a step begins only after the previous target is clicked. ShowGuide moves the
 * target under tipNode and attaches a one-shot listener kept in clickLintener. When the target is
 * clicked, the listener puts the target back under its old parent, schedules the next step and
 * ends the current one through OverGuide. The last step passes no callback and moves
 * CommonGuideManager to its next state.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using FormulaBase;
using DG.Tweening;
using UnityEngine.Events;

public class UIGuide55 : UIBase
{
    public RectTransform mask;
    public Transform content;
    public Transform tipNode;
    public LocalizationText tipText;
    public Transform hand;
    private System.Action nextGuide;
    private UnityAction clickLintener;
    private Action maskAction;
    public override void OnEnter()
    {
     
    }

    //完整引导流程
    public void WZGuide1()
    {

        // Unity's bool check on gameObject is false once the panel is destroyed, so a callback
        // that fires after the 0.2 s delay does nothing on a destroyed panel.
        GameManager.DelayedCalllater(0.2f, (objs) =>
        {
            if (gameObject)
            {
                AudioControl.Instance().PlaySfx("GuideSound_Click");
                GameObject btnGuide = transform.parent.Find("dialog/bottomMenu/btnApple").gameObject;
                ShowGuide(btnGuide.transform, Language("applemenu"), WZGuide2);
                //记录领取过这次引导接下来领取将引导领奖
                ActiveManager.Instance().GetTask("new_guide1").guideHadGot = true;
                ActiveManager.Instance().UploadState();
            }
        });

    }

    private void WZGuide2()
    {
        GameManager.DelayedCalllater(0.2f, (objs) =>
        {
            // Steps 2 to 6 run only while content is active. SetActive(true) brings the panel back
            // if OverGuide popped it after the previous click.
            if (gameObject && content != null && content.gameObject.activeSelf)
            {
                gameObject.SetActive(true);
                AudioControl.Instance().PlaySfx("GuideSound_Slot");
                GameObject btnGuide = transform.Find("mask/content/centerUI/Viewport/Content/common_big01").gameObject;
                ShowGuide(btnGuide.transform, Language("slotmenu"), WZGuide3);
            }
        });
    }

    private void WZGuide3()
    {

        GameManager.DelayedCalllater(0.2f, (objs) =>
        {
            if (gameObject && content != null && content.gameObject.activeSelf)
            {
                gameObject.SetActive(true);
                AudioControl.Instance().PlaySfx("GuideSound_Rapid");
                GameObject btnGuide = transform.Find("mask/content/centerUI/Viewport/Content/common_big07").gameObject;
                ShowGuide(btnGuide.transform, Language("xsdmenu"), WZGuide4);
            }
        });
    }
    private void WZGuide4()
    {

        GameManager.DelayedCalllater(0.2f, (objs) =>
        {
            if (gameObject && content != null && content.gameObject.activeSelf)
            {
                gameObject.SetActive(true);
                AudioControl.Instance().PlaySfx("GuideSound_Techno");
                GameObject btnGuide = transform.Find("mask/content/centerUI/Viewport/Content/common_big08").gameObject;
                ShowGuide(btnGuide.transform, Language("jxsbmenu"), WZGuide5);
            }
        });

    }
    private void WZGuide5()
    {

        GameManager.DelayedCalllater(0.2f, (objs) =>
        {
            if (gameObject && content != null && content.gameObject.activeSelf)
            {
                gameObject.SetActive(true);
                AudioControl.Instance().PlaySfx("GuideSound_MegaRapid");
                GameObject btnGuide = transform.Find("mask/content/centerUI/Viewport/Content/common_big10").gameObject;
                ShowGuide(btnGuide.transform, Language("jzxsdmenu"), WZGuide6);
            }
        });
    }
    private void WZGuide6()
    {

        GameManager.DelayedCalllater(0.2f, (objs) =>
        {
            if (gameObject && content != null && content.gameObject.activeSelf)
            {
                gameObject.SetActive(true);
                AudioControl.Instance().PlaySfx("GuideSound_station");
                GameObject btnGuide = transform.Find("mask/content/centerUI/Viewport/Content/common_big09").gameObject;
                ShowGuide(btnGuide.transform, Language("zhanmenu"), WZGuide7);
            }
        });
    }
    private void WZGuide7()
    {

        GameManager.DelayedCalllater(0.2f, (objs) =>
        {
            if (gameObject && content != null && content.gameObject.activeSelf)
            {
                gameObject.SetActive(true);
                AudioControl.Instance().PlaySfx("GuideSound_Click");
                GameObject btnGuide = transform.parent.Find("dialog/bottomMenu/btnActivity").gameObject;
                ShowGuide(btnGuide.transform, Language("huodongmenu"), null);
                // WZGuide7 is the last step. It shows its tip with no follow-up and advances the
                // shared guide state immediately instead of waiting for the click.
                CommonGuideManager.Instance().NextState();
            }
        });
    }
    //高亮目标按钮并显示提示的引导
    private void ShowGuide(Transform target, string tipStr,Action cb=null, bool isDestory = false, float? tipNodeY = null)
    {
        //指引引导时中止按钮点击
        InputBlockerUI.Instance.ChangeState(true);
        //把引导箭头对准目标
        var maskY= (mask.rect.height / 1.9f + target.position.y);
        // maskY mixes half-ish of the mask height with the target's world y, and 3 is the split
        // between the two poses. For example, with a height of 5.7 and y = 0, maskY is exactly 3.
        // The hand then takes the 155.49° pose, because that needs maskY > 3 to be false, and the
        // tip goes below centre, because maskY < 3 is also false.
        Vector3 oldEul = maskY > 3 ?new Vector3(180, 0, -24.46f):new Vector3(0, 0, 155.49f) ;
        hand.eulerAngles = oldEul;
        // The hand starts stretched to (180, 90, 90) and tweens to a uniform 100 over 0.3 s.
        hand.localScale = new Vector3(180, 90, 90);
        hand.DOScale( new Vector3(100, 100, 100), .3f);
        this.clickLintener = null;
        var btnCom = target.GetComponent<Button>();
        if (btnCom == null)
        {
            btnCom = target.GetComponentInChildren<Button>();
        }
        if (btnCom == null)
        {
            // TutorialButton is stored in the Button variable, so it must derive from Button. If
            // no button is found at all, no listener is attached and the hand stays hidden.
            btnCom = target.GetComponentInChildren<TutorialButton>();
        }
        //拿到目标原来的父对象
        var oldParent = target.transform.parent;
        if (btnCom != null)
        {
            this.clickLintener = (() =>
            {
                // The listener removes itself first so that a repeated click cannot run the
                // callback twice. It then restores the parent before the next step looks up its
                // own target.
                btnCom.onClick.RemoveListener(this.clickLintener);
                target.SetParent(oldParent);
                if (cb != null)
                {
                    cb();
                }
                OverGuide(isDestory);
            });
            hand.gameObject.SetActive(true);
            btnCom.onClick.AddListener(this.clickLintener);
            if (maskY > 3)
            {
                hand.localPosition = new Vector3(80, 70, 0);
            }
            else
            {
                hand.localPosition = new Vector3(-100, -190, 0);
            }
        }
        target.transform.SetParent(tipNode);
        // As first child of tipNode, the target is drawn before tipNode's other children.
        target.SetAsFirstSibling();
        if (maskY < 3)
        {
            tipNode.localPosition = new Vector3(0, mask.rect.height / 2.2f);
        }
        else
        {
            tipNode.localPosition = new Vector3(0, -mask.rect.height / 2.5f);
        }

        if (tipStr == null)
        {
            tipStr = "";
        }
        tipText.SetText(tipStr);

        if (tipStr.Length < 8)
        {
            // Short tips are enlarged: scale = (15 − length) / 7. A 4-character tip gives 11/7 ≈
            // 1.57, and an empty tip gives 15/7 ≈ 2.14. Tips of 8 or more characters keep scale 1.
            tipNode.localScale = Vector3.one * (8 - tipStr.Length + 7) / 7;
        }
        else
        {
            tipNode.localScale = Vector3.one;
        }
        //显示提示文本
        GameManager.TweenShow(tipNode.gameObject, 0);
        ChangeGuideShow(true);
    }

    //引导点击完成时使用
    private void OverGuide(bool isDestory)
    {
        InputBlockerUI.Instance.ChangeState(false);
        // After OverGuide runs, the input blocker is off whichever way the panel closes.
        if (isDestory)
        {
            UnityEngine.Object.Destroy(gameObject);
        }
        else
        {
            UIManager.Instance.PopUI();
        }
    }

    //显示或者隐藏引导状态的遮罩
    private void ChangeGuideShow(bool isShow)
    {
        var root = transform.Find("mask/content/centerUI/Viewport/Content");
        if (isShow)
        {
            // Showing makes the content list opaque, but hiding only changes the bottom group, so
            // the content keeps whatever alpha it had.
            root.GetComponent<CanvasGroup>().alpha = 1f;
        }
        var bomCans = transform.Find("mask/content/bottom").GetComponent<CanvasGroup>();
        bomCans.alpha = isShow ? 1f : 0f;
    }

    private void LateUpdate()
    {
    }


    /// <summary>
    /// This guide reacts only to the listeners ShowGuide adds, not to button tags.
    /// </summary>
    protected override void MyClick(string btnTag, GameObject obj)
    {
    }
}
