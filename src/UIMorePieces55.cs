/*
 * Runs the piece reward popup. Init works out how many pieces the player gets and writes the
 * title; OnEnter and OpenAni play the entrance; DoAnction flies the turnEffect objects into
 * debrisTra while counting up debrisText. Init expects param[0] to be the close Action and
 * param[1] the SkinExchangeChild, which is the order UISkinExchangeChild55.ExchangeRequest passes
 * them in. Confirm or skip runs ShowDebrisEffect, which replays the flight, waits for the skin
 * picture to slide off and asks the server for the pieces through doGetDebris. On success it opens
 * a fresh MorePieces55 page with the updated entry and then destroys this one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using ObviLia.Network.API.ILProtocol;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 碎片领取弹窗
/// </summary>
public class UIMorePieces55 : UIBaseAni55
{
    /// <summary>
    /// The exchange slot posts to this same endpoint; here the request also carries a count (see
    /// doGetDebris).
    /// </summary>
    public readonly string skinUrl = NetAddress.Url("/skin/exchange");

    public Transform titleTra;
    public Text titleText;
    public Text antiTitleText;
    public Transform confirmBtn;
    public Transform cancelBtn;

    public List<GameObject> turnEffect;

    public Image ShowImg;
    public Transform debrisTra;
    public Text debrisText;
    
    /// <summary>
    /// Piece count decided in Init. It is sent to the server on confirm and also caps the counter
    /// shown during the fly animation.
    /// </summary>
    private float willGet;
    /// <summary>
    /// Set by the first confirm or skip and not reset anywhere in the class.
    /// </summary>
    private bool isGetting;
    /// <summary>
    /// The caller's callback from param[0]; it runs only after the server grants the pieces and the
    /// cached entry for the skin is found.
    /// </summary>
    private Action closeCb;
    
    private SkinExchangeChild data;

    public override void Init(params object[] param)
    {
        data = (SkinExchangeChild) param[1];
        ShowImg.sprite = data.iconSp;
        // A non-null item means the player already owns the skin, so the full pieceNum is granted;
        // otherwise a fifth of pieceNum_bo is granted.
        var skinItem = Controllers.itemController.GetSkin(data.skinNo);
        int getCount;
        string noticeKey;
        if (skinItem != null)
        {
            //已经拥有
            getCount = data.pieceNum;
            if (UserInfo.mySelf.HasSkinExchangeChild(data.skinNo))
            {
                noticeKey = "rewardNoticeGet";
            }
            else
            {
                noticeKey = "rewardNotice";
            }

            debrisText.text = data.pieceNum_bo.ToString();
        }
        else
        {
            //不拥有
            getCount = Convert.ToInt32(Mathf.Floor(data.pieceNum_bo * 0.2f));
            noticeKey = "backDebrisText";
            
            debrisText.text = getCount.ToString();
        }

        // Type 3 uses the notice key chosen above. Any other type always uses rewardNoticeExchange
        // and also fills the strChip placeholder.
        if (data.type == 3)
        {
            string replace = LocalizationManager.Instance.Translate(noticeKey);

            string skinName = skinItem != null ? LocalizationManager.Instance.Translate(skinItem.skin.key) : "";

            // The translated text carries the placeholders gainPiecesNum and skinName, which are
            // replaced by the count and the skin name; when the skin is not owned the name is
            // empty.
            titleText.text = replace.Replace("gainPiecesNum", getCount.ToString()).Replace("skinName", skinName);
            
            willGet = getCount;
        }
        else
        {
            string replace = LocalizationManager.Instance.Translate("rewardNoticeExchange");
            
            string skinName = skinItem != null ? LocalizationManager.Instance.Translate(skinItem.skin.key) : "";

            // The chip label key is built from the skin number; for example, skin 305 gives
            // MP_Chip_-305.
            var diffStr = LocalizationManager.Instance.Translate($"MP_Chip_-{data.skinNo}");

            titleText.text = replace.Replace("gainPiecesNum", getCount.ToString()).Replace("skinName", skinName).Replace("strChip", diffStr);
            
            willGet = getCount;
        }

        closeCb = (Action)param[0];
    }

    public override void OnEnter()
    {
        // Puts the confirm button back at its resting spot before the rotation tweens start from
        // it.
        confirmBtn.localPosition = new Vector3(58, -3);
        
        // turnEffect must hold at least ten objects; these ten are shown for the intro and hidden
        // again by DoAnction.
        for (int i = 0; i < 10; i++)
        {
            turnEffect[i].SetActive(true);
        }

        OpenAni();
    }
    
    public void OpenAni()
    {
        StartCoroutine(DoAnction());
        
        // 40/60 s is about two thirds of a second; the picture and the title arrive together.
        ShowImg.transform.DOLocalMoveY(160, 40 / 60f);
        titleTra.DOLocalMoveY(60, 40 / 60f).From(new Vector3(0, 380));
        
        // Three 40/60 s wobbles run one after another through OnComplete. After that, both buttons
        // sway for 158/60 s each way and repeat forever (loops -1, yoyo).
        confirmBtn.DOLocalRotate(new Vector3(0, 0, 0), 40 / 60f, RotateMode.LocalAxisAdd).From(new Vector3(15, 15, 0))
            .OnComplete(() =>
            {
                confirmBtn.DOLocalRotate(new Vector3(0, 0, 0), 40 / 60f, RotateMode.WorldAxisAdd)
                    .From(new Vector3(-15, -15, 0)).OnComplete(() =>
                    {
                        confirmBtn.DOLocalRotate(new Vector3(0, 0, 0), 40 / 60f, RotateMode.FastBeyond360)
                            .From(new Vector3(360, 360, 0)).OnComplete(() =>
                            {
                                confirmBtn.DOLocalRotate(new Vector3(0, 10, 10), 158 / 60f, RotateMode.LocalAxisAdd)
                                    .SetLoops(-1, LoopType.Yoyo);

                                cancelBtn.DOLocalRotate(new Vector3(0, 10, 10), 158 / 60f, RotateMode.LocalAxisAdd)
                                    .From(new Vector3(0, -10, -10)).SetLoops(-1, LoopType.Yoyo);
                            });
                    });
            });
    }

    private IEnumerator DoAnction()
    {
        // Holds the flight for 110/60 s, about 1.83 s, so the intro effects play first.
        yield return new WaitForSeconds(110/60f);
        
        for (int i = 0; i < 10; i++)
        {
            turnEffect[i].SetActive(false);
        }

        // Counter written into debrisText; it climbs by one per object and wraps to 0 once it
        // passes willGet.
        float shownCount = 0;
        foreach (var child in turnEffect)
        {
            // Moving to its own position acts as a 20/60 s pause. Then the object reappears and
            // flies to debrisTra over another 20/60 s.
            child.transform.DOMove(child.transform.position, 20f / 60).OnComplete(() =>
            {
                child.SetActive(true);

                child.transform.DOMove(debrisTra.position, 20 / 60f).OnComplete(() =>
                {
                    child.SetActive(false);
                    
                    // Keeps the plus sign if the label already has one, so a "+N" label stays in
                    // that form.
                    if (debrisText.text.StartsWith("+"))
                    {
                        // The lambda captures the variable shownCount, so the number shown is its
                        // value when this tween ends, not when it was scheduled.
                        debrisText.text = "+" + shownCount;
                    }
                    else
                    {
                        debrisText.text = shownCount.ToString();
                    }
                    
                    // Each arrival punches the label's scale and shakes debrisTra for one second.
                    debrisText.transform.DOPunchScale(
                        1.5f * debrisText.transform.localScale,0.5f);

                    debrisTra.transform.DOShakePosition(1, new Vector3(20, 0, 30), 30);

                    debrisTra.transform.DOShakeRotation(1, new Vector3(0, 20, 30), 50);
                });

                // While flying, the object also spins in three 31/60 s steps, then its local
                // position eases back to zero.
                child.transform.DORotate(new Vector3(18, -176, 137)*5, 31/60f, RotateMode.WorldAxisAdd).OnComplete(() =>
                {
                    child.transform.DORotate(new Vector3(18, -176, 137), 31/60f, RotateMode.WorldAxisAdd).OnComplete(() =>
                    {
                        child.transform.DORotate(new Vector3(18, -176, 137)*5, 31/60f, RotateMode.WorldAxisAdd).OnComplete(() =>
                        {
                            child.transform.DOLocalMove(Vector3.zero, 31 / 60f);
                        });
                    });
                });
            });

            shownCount += 1;
            // With willGet 2, the counter goes 1, then 2, then reaches 3. Since 3 is not below 3,
            // it resets to 0 and the cycle repeats.
            if (shownCount >= willGet + 1)
            {
                shownCount = 0;
            }
            
            // Objects launch 31/60 s apart, so their flights overlap.
            yield return new WaitForSeconds(31/60f);
        }

        yield return new WaitForSeconds(31/60f);
    }

    protected override void MyClick(string btnTag, GameObject obj)
    {
        switch (btnTag)
        {
            // Closing replays the flight. After 253/60 s (about 4.2 s) it slides the picture to y
            // 1167 and the title to y 380, and the page is destroyed when the title tween ends.
            case "reward_close_btn":
                StartCoroutine(DoAnction());
                StartCoroutine(ShowSP());
                ShowImg.transform.DOLocalMoveY(1167, 40 / 60f).SetDelay(253 / 60f);
                titleTra.DOLocalMoveY(380, 40 / 60f).SetDelay(253 / 60f)
                    .OnComplete((() =>
                    {
                        DestroySelf();
                    }));
                break;
            
            case "skip":
            case "reward_confirm_btn":
                // With nothing to grant, confirm and skip leave the page open; pieces are asked
                // for once per page.
                if (willGet > 0 && !isGetting)
                {
                    //发请求拿碎片，回调调皮肤兑换界面打开后请求刷新皮肤兑换界面
                    isGetting = true;
                    ShowDebrisEffect();
                }


                break;
        }
    }

    /// <summary>
    /// Asks the server to grant count pieces of the skin; cb gets whether it did and the new count.
    /// </summary>
    private void doGetDebris(int skinNo, int count, Action<bool, int> cb)
    {
        DictionaryData param = DictionaryData.FromContent("skinNo", skinNo);
        param.Add("count", count);
        HttpController.SendDataHttp(skinUrl, param.Serialize(), (isSucceed, result) =>
        {
            // Success needs both a delivered response and result code 0000; otherwise the callback
            // gets false and 0.
            bool isSuc = isSucceed && result.code.Equals("0000");
            cb(isSuc, isSuc ? result.data.num : 0);
        });
    }

    /// <summary>
    /// The skin's picture shows while the pieces fly and hides once it has slid away.
    /// </summary>
    private IEnumerator ShowSP()
    {
        ShowImg.gameObject.SetActive(true);
        // 293/60 s is the 253/60 s delay plus the 40/60 s slide used for ShowImg, so the picture
        // hides just as that slide ends.
        yield return new WaitForSeconds((253 + 40) / 60f);
        ShowImg.gameObject.SetActive(false);
    }

    private void ShowDebrisEffect()
    {
        StartCoroutine(DoAnction());
        StartCoroutine(ShowSP());
        // The request waits until the picture has slid away, about 4.9 s after confirm.
        ShowImg.transform.DOLocalMoveY(1167, 40 / 60f).SetDelay(253 / 60f).OnComplete(() =>
        {
            doGetDebris(data.skinNo, (int)willGet, (isSuc, newVal) =>
            {
                // On failure nothing else happens and isGetting stays set, so the page stays open
                // and further confirms do nothing.
                if (isSuc)
                {
                    // Writes the server's new count into the shared cached entry for the skin;
                    // closeCb only runs when that entry exists.
                    SkinExchangeChild child = SkinExchangeChild.GetData(data.skinNo);

                    if (child != null)
                    {
                        child.num = newVal;

                        if (closeCb != null)
                        {
                            closeCb();
                        }
                    }

                    // A fresh MorePieces55 page is shown and handed the updated entry directly.
                    // Its intro is started here, before this page destroys itself.
                    UIMorePieces55 page =
                        (UIMorePieces55) UIPageColtroller.Instance.ShowPageNoCheck("MorePieces55", false, false, false);

                    page.data = child;

                    page.OpenAni();


                    DestroySelf();
                }
            });
        });
    }
}
