/*
 * Shows the translated skin chip rules text. Closing while the InlayInGame55 window is open also
 * stamps hiddenHomeTime with the current network time.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 皮肤规则界面
/// </summary>
public class UISkinRules55 : UIBaseAni55
{
    public Text contentText;
    
    public override void OnEnter()
    {
        contentText.text = LocalizationManager.Instance.Translate("SkinChipContent");
    }

    protected override void MyClick(string btnTag, GameObject obj)
    {
        switch (btnTag)
        {
            case "close":
                if (UIWindowController.instance.myWindowDic.ContainsKey("InlayInGame55"))
                {
                    UIPageColtroller.Instance.hiddenHomeTime = NetTime.Instance.GetNowTimeByDateTime();
                }
                DestroySelf();
                break;
        }
    }
}
