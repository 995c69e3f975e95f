/*
 * Drives one slot of the skin exchange page. Refresh shows the skin's name, icon, piece progress
 * and unlock countdown for a SkinExchangeChild entry. The claim button chooses between playing for
 * more pieces, unlocking the skin, or exchanging. A successful exchange opens UIMorePieces55 with
 * a callback that refreshes the SkinExchange55 page.
 */
using System;
using ObviLia.Network.API.ILProtocol;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 55皮肤兑换子项
/// </summary>
public class UISkinExchangeChild55 : UIBase
{
    /// <summary>
    /// UIMorePieces55 uses this same endpoint; this request sends only the skin number.
    /// </summary>
    public readonly string skinUrl = NetAddress.Url("/skin/exchange");
    
    public Image icon;
    public GameObject hasDirectNode;
    public GameObject noDirectNode;
    public LocalizationText title;
    public LocalizationText noDirectorTitle;
    public LocalizationText content;
    public Image progress;
    public Text progressText;
    public GameObject btnClain;
    public Text cdTime;
    public UnityEngine.GameObject clainTextNode;
    
    private SkinExchangeChild data;
    /// <summary>
    /// Local record of an owned skin. It is null when the player lacks the skin, and in that case a
    /// claim with enough pieces goes straight to the exchange request.
    /// </summary>
    private SkinChildData localData;
    
    /// <summary>
    /// Slots are reused across refreshes. If the skin is not found, localData is cleared so the
    /// previous entry's skin is not acted on.
    /// </summary>
    public void Refresh(SkinExchangeChild data)
    {  
        this.data = data;
        
        // Must come after the assignment above, since it reads this.data.
        RefreshTime();
        
        //调皮肤接口
        var skinItem = Controllers.itemController.GetSkin(data.skinNo);
        localData = null;
        if (skinItem != null)
        {
            // Assigned before RefreshBtn, which reads it; the node toggles run only for an owned
            // skin.
            localData = (SkinChildData) skinItem.localData;

            RefreshBtn();

            icon.sprite = skinItem.iconTexture;
            title.dictText = new System.Collections.Generic.Dictionary<string, string>()
            {
                {"0", LocalizationManager.Instance.Translate(skinItem.skin.key)}
            };
            title.UpdateText();

            noDirectorTitle.dictText = new System.Collections.Generic.Dictionary<string, string>()
            {
                {"0", LocalizationManager.Instance.Translate(skinItem.skin.key)}
            };
            noDirectorTitle.UpdateText();
        }

        var decomposeCost = data.probability_int;

        // Progress is pieces over the cost in probability_int; for example, 3 of 10 fills 0.3 and
        // reads 3/10.
        progress.fillAmount = data.num / (float)decomposeCost;
        progressText.text = $"{data.num}/{decomposeCost}";

        var msg = data.desription;
        if (string.IsNullOrEmpty(msg))
        {
            // An empty description falls back to the key "0".
            msg = "0";
        }

        content.dictText = new System.Collections.Generic.Dictionary<string, string>()
        {
            {"0", LocalizationManager.Instance.Translate(msg)},
            {"1", skinItem != null ? LocalizationManager.Instance.Translate(skinItem.skin.key) : ""}
        };
        content.UpdateText();
    }

    /// <summary>
    /// An owned skin still waiting for its unlock shows the time left.
    /// </summary>
    private void RefreshTime()
    {
        var skinItem = Controllers.itemController.GetSkin(data.skinNo);
        // Seconds until unlock, measured by NetTime; unlock at 1000 with now at 400 shows 600. A
        // skin that isn't owned gives 0, and a passed unlockTime gives a negative value; both hide
        // the label.
        long left = skinItem == null ? 0 : ((SkinChildData) skinItem.localData).unlockTime - NetTime.Instance.GetNowTimeByDateTime();
        cdTime.gameObject.SetActive(left > 0);
        if (left > 0)
        {
            cdTime.text = FenvoVan.ConfigHub.Helper.FormatTimeWithoutDay(left);
        }
    }

    /// <summary>
    /// An unlocked skin is exchanged directly; the claim text shows once the pieces are enough.
    /// </summary>
    private void RefreshBtn()
    {
        hasDirectNode.SetActive(localData.skinLock != 0);
        noDirectNode.SetActive(localData.skinLock == 0);
        btnClain.SetActive(true);
        // The claim text shows once num reaches probability_int.
        clainTextNode.SetActive(data.num >= data.probability_int);
    }
    
    protected override void MyClick(string btnTag, GameObject obj)
    {
        switch (btnTag)
        {
            case "btn_claim"://点击领取按钮
                // Too few pieces sends the player to the mini-game scene. On the first dressing
                // play, while the pref flag is still 0, the skin notification is set up first.
                if (data.num < data.probability_int)
                {
                    if (UserInfo.mySelf.firstPlayMeDressing && PlayerPrefs.GetInt("isMeDressingShow", 0) == 0)
                    {
                        LocalNotificationController.Instance.Init();
                        LocalNotificationController.Instance.SetDefultNotification("skin");
                    }

                    StableEvent.TriggerEvent("JumpEvent/JumpInWin", "miniGameScene/0");
                }
                else if (localData != null && localData.skinLock == 0)
                {
                    // Enough pieces and an owned skin that is still locked: unlockTime 0 opens the
                    // unlock window, and a reached unlockTime exchanges. A pending unlock jumps to
                    // the game instead: id 3 goes to miniGameScene/0, 4 to gameGR/0, and any other
                    // id to gameBF/0.
                    if (localData.unlockTime == 0)
                    {
                        //解锁
                        UIWindowController.instance.OpenWindow(UIWindowName.UISkinUnlock55, localData.skinNo);

                        UIPageColtroller.Instance.ClearPageRefresh();
                        return;
                    }
                    else
                    {
                        if (NetTime.Instance.GetNowTimeByDateTime() >= localData.unlockTime)
                        {
                            ExchangeRequest();

                            UIPageColtroller.Instance.ClearPageRefresh();
                            return;
                        }
                    }

                    //跳到游戏
                    StableEvent.TriggerEvent("JumpEvent/JumpInWin", data.gameId==3?"miniGameScene/0":(data.gameId==4?"gameGR/0":"gameBF/0"));
                }
                else
                {
                    // Enough pieces, and the skin is either not owned or already unlocked.
                    ExchangeRequest();
                }

                break;
        }
    }

    //兑换皮肤
    private void ExchangeRequest()
    {
        DictionaryData param = DictionaryData.FromContent("skinNo", data.skinNo);

        //兑换完弹出皮肤碎片领取界面
        HttpController.SendDataHttp(skinUrl, param.Serialize(), (isSucceed, result) =>
        {
            if (isSucceed && result.code.Equals("0000"))
            {
                // Only a delivered reply with code 0000 opens the popup. The callback comes first
                // and the entry second, matching how UIMorePieces55.Init reads them.
                UIWindowController.instance.OpenWindow(UIWindowName.UIMorePieces55, (Action) (() =>
                    {
                        //碎片数量变化，需要刷新ui
                        UIWindowController.instance.RefreshPage("SkinExchange55");
                    }), data);
            }
        });
    }
}
