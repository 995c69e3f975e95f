/*
 * Lobby panel with animated nodes. Closing it re-enables the lobby start button and restarts the
 * animations of the node chosen by LobbyController.wzFlag.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using FormulaBase;
using DG.Tweening;

public class UIMain55 : UIBase
{
    public List<Transform> arrBtnAni;
    private int aniIndex;
    public List<GameObject> arrWZNode;
    public override void OnEnter()
    {
        
    }
    //展示按钮身上的动画，位置动画等
    private void ShowBtnAni()
    {
        // Shows the first node with an empty completion callback and resets aniIndex.
        GameManager.TweenShow(arrWZNode[0], 0, () => {

        },0.3f);
        aniIndex = 0;
    }
    protected override void MyClick(string btnTag, GameObject obj)
    {
        switch (btnTag)
        {
            case "closeButton":
                {
                    LobbyController.Instance.btnStart.SetActive(true);
                    // wzFlag is 1-based: a flag of 1 selects arrWZNode[0], and a flag of 0 would
                    // be out of range.
                    var wzScript = arrWZNode[LobbyController.Instance.wzFlag - 1].GetComponent<SpecialMysteryController>();
                    foreach (var ani in wzScript.arrAni)
                    {
                        // Turning each object off and on again restarts its animation from the
                        // beginning.
                        ani.SetActive(false);
                        ani.SetActive(true);
                    }
                    return;
                }
        }
    }
}
