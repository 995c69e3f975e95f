/*
 * Shows an order tip popup built from the SkinExchange in param[0]: the reward icon and amount,
 * the time left and a title. param[1] marks whether the popup was opened from a level. Closing may
 * bring the Avg view back, and the detail buttons jump to the urgent orders window.
 */
using System;
using FenvoVan.ConfigHub;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Order提示
/// </summary>
public class UIOrderTip55 : UIBaseAni55
{
    private readonly string url = NetAddress.Url("order/addNum");
    private readonly string tiXianUrl = NetAddress.Url("WithdrawalCash/list");

    public Image moneyIcon;

    public Text willGetText;

    public Text orderTime;

    public LocalizationText ordetTip;

    public Image gameImg;

    private SkinExchange data;

    private bool isLevel;
    
    public override void OnEnter()
    {
    }

    public override void Init(params object[] param)
    {
        data = (SkinExchange) param[0];
        isLevel = (bool) param[1];

        Helper.SetSpriteByAsync(moneyIcon, data.config.addOrderIcon);
        // The amount is prefixed with "+". The time line uses the seconds from now (UTC) until
        // data.currentTime, prefixed with "-".
        willGetText.text = "+" + CurrencyDefine.GetCurrencyShortString(data.num, 1);
        orderTime.text = "-" + Helper.FormatTimeWithoutDay((data.currentTime - DateTime.UtcNow).TotalSeconds);

        // The configured title is used only if it is non-empty and LocalizationManager reports it
        // valid; otherwise slot "0" falls back to the beattheboss text.
        if (string.IsNullOrEmpty(data.config.title))
        {
            ordetTip.dictText.Clear();
            ordetTip.dictText.Add("0", LocalizationManager.Instance.Translate("beattheboss"));
        }
        else
        {
            if (LocalizationManager.Instance.IsValid(data.config.title))
            {
                ordetTip.dictText.Clear();
                ordetTip.dictText.Add("0", data.config.title);
            }
            else
            {
                ordetTip.dictText.Clear();
                ordetTip.dictText.Add("0", LocalizationManager.Instance.Translate("beattheboss"));
            }
        }

        ordetTip.UpdateText();
    }

    protected override void MyClick(string btnTag, GameObject obj)
    {
        switch (btnTag)
        {
            case "close":
                // When the tip came from a level, the Avg view is shown again before closing if it
                // is not already active.
                if (isLevel)
                {
                    if (!Singleton<GameCore>.GetInstance().Avg.IsActive())
                    {
                        Singleton<GameCore>.GetInstance().Avg.ShowUp("");
                    }
                }

                DestroySelf();
                break;
            // Both buttons send the MegaUrgentOrders jump event and then close the tip.
            case "eventframe":
            case "detail":
                StableEvent.TriggerEvent("JumpEvent/JumpInWin", "MegaUrgentOrders");
                DestroySelf();
                break;
        }
    }
}
