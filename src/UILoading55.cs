using System;
using UnityEngine;
using UnityEngine.UI;
using WXB;
using DG.Tweening;
using UnityEngine.Networking;
using Beebyte.Obfuscator;

public class UILoading55 : UIBase
{
    public Image progress;
    public Text progressText;
    public GameObject agreeNode;
    public GameObject agreeGou;
    public SymbolText xieYiText;
    public SymbolText xieYiText2;
    public GameObject firstLogin;
    private bool isAgree = false;
    public override void OnEnter()
    {
        UpdateDown.IsUserCheck();
        if (UpdateDown.isChecked)
        {
            agreeNode.SetActive(false);
        }
        else
        {
            agreeNode.SetActive(true);
        }

        ApplyData.Instance().Check("sound");
        GameManager.TweenShow(firstLogin, 0);
        progress.fillAmount = 0f;
        RefreshXieYi();
        UpdateDown.Instance().ShowSlider();
    }

    private void RefreshXieYi()
    {
        xieYiText.OnClick = OnClickHy;
        xieYiText2.OnClick = OnClickHy;
    }

    protected override void MyClick(string btnTag, GameObject obj)
    {
        switch (btnTag)
        {
            case "agreeNode":
                {
                    UpdateDown.Log("touch agreeNode");
                    Action cb = () =>
                    {
                        AudioControl.Instance().PlaySfx("common_button");
                        isAgree = !isAgree;
                        agreeGou.SetActive(isAgree);
                        if (UpdateDown.IsAllReady() && isAgree)
                        {
                            UpdateDown.isDone = true;
                        }
                        UpdateDown.isChecked = true;
                        PlayerPrefs.SetInt("PlayGame_UserAgree" + SystemInfo.deviceUniqueIdentifier + UpdateDown.softVersion2, UpdateDown.isChecked ? 1 : 0);

                        PlayerPrefs.Save();
                    };
                    Action cbNo = () =>
                    {
                    };
                    if (UpdateDown.isChecked)
                    {
                        cbNo();
                    }
                    else
                    {
                        cb();
                    }

                    break;
                }
        }
    }

    public void OnClickHy(NodeBase node)
    {
        Text_Node textNode = node as Text_Node;
        if (textNode != null)
        {
            switch (textNode.Text)
            {

                case "{XieYi}":
                    {
                        string strUrl = LanguageManager.Instance().Language("Text20040");//条款隐私政策等的网址
                        var region = Language("deviceLanguageCode");

                        //中文还是使用之前的，日韩用亚洲的，其他的用老外的
                        if (region == "zh-Hans" || region == "zh-Hant")
                        {
                            strUrl = LanguageManager.Instance().Language("Text20040");//条款隐私政策等的网址
                        }
                        else if (region.Contains("kr") || region.Contains("jp"))
                        {
                            strUrl = "https://d1.policy-host.example/files/h5_policy_file/new_antisample.html?key=" + UsingObfuscated.XsomxX2607(0x030D00000e0009, 0x1);
                        }
                        else
                        {
                            switch (region)
                            {
                                //这些地区也用亚洲的
                                case "eg":
                                case "dz":
                                case "ao":
                                case "am":
                                case "ar":
                                case "jo":
                                case "kw":
                                case "lb":
                                case "ly":
                                case "ma":
                                case "om":
                                case "dz-fr":
                                case "es-419":
                                case "es-mx":

                                case "af":
                                case "bh":
                                case "cy-gb":
                                case "fa":
                                case "ps":
                                case "qa":
                                case "sa":
                                case "tn":
                                case "yem":
                                case "ls":
                                case "mz":
                                case "na":
                                case "sz":
                                case "ug":
                                case "zm":
                                case "zw":
                                case "ke":
                                case "cm":
                                case "gh":
                                case "mg":
                                case "rw":
                                case "tz":
                                case "za":
                                case "ng":
                                case "ci":
                                    strUrl = "https://d1.policy-host.example/files/h5_policy_file/new_antisample.html?key=" + UsingObfuscated.XsomxX2607(0x030D00000e0009, 0x1);
                                    break;

                                default:

                                    strUrl = "https://d1.policy-host.example/files/h5_policy_file/new_antisample.html?key=" + UsingObfuscated.XsomxX2607(0x030D00000e0009, 0x0);
                                    break;
                            }
                        }

                        if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsPlayer)
                        {
                            PopWindows.OpenUrl(strUrl);
                        }
                        else
                        {
#if UNITY_EDITOR
                            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
                            {
                                GameObject gameParent = new GameObject("WebViewUI");
                                GameObject gameWebView = Instantiate(Resources.Load<GameObject>("WebViewUI"), gameParent.transform);
                                gameParent.transform.SetParent(this.transform);
                                gameParent.GetComponent<Canvas>().sortingLayerName = "ui";
                                gameParent.GetComponent<Canvas>().sortingOrder = 999;
                                gameParent.AddComponent<GraphicRaycaster>();
                                UIWebView webView = gameWebView.AddComponent<UIWebView>();
                                webView.webPath = strUrl;
                                webView.agreeSelf = this;
                                webView.SetUrl();
                                webView.GetComponent<Canvas>().enabled = true;
                            }
#else
                            PopWindows.OpenUrl(strUrl);
#endif
                        }
                    }
                    break;
            }
        }
    }

}
