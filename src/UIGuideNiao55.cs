/*
 * Each frame, projects two world points into this panel's UI space: one above the tower to be
 * unlocked next, for the hand, and one at a fixed screen-scaled position, for niaoNode. Init sends
 * a message and caches niaoNode. The skip button sends the same message and loads the game scene,
 * and the close button does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using FormulaBase;

public class UIGuideNiao55 : UIBase
{
    public GameObject hand;
    private Transform niaoNode;
    public override void Init(params object[] param)
    {
        base.Init(param);
        SocketCloud.LogicSocket.Instance.SendMessageCancelTimeRecord(0x09, 0x04, "");

        niaoNode = transform.Find("niaoNode");
    }
    private void LateUpdate()
    {
        // The hand sits above the tower at index lockNum, offset by half the slot size plus 10.
        hand.transform.localPosition = GetWordToUIP(new Vector3(GameManager.mainWorld.G_ZhanChang.UnlockTower(GameManager.mainWorld.G_ZhanChang.lockNum).transform.position.x, GameManager.mainWorld.G_ZhanChang.UnlockTower(GameManager.mainWorld.G_ZhanChang.lockNum).transform.position.y + ((SlotBase.Instance().size / 2) + 10), -4.28f));
        niaoNode.transform.localPosition = GetWordToUIP(new Vector3(GameManager.AutoPos.AutoX(-21.2f), GameManager.AutoPos.AutoY(9), -4.28f));
    }
    public Vector3 GetWordToUIP(Vector3 wordP)
    {
        int width = Screen.width;
        int height = Screen.height;
        var rect = GetComponent<RectTransform>().rect;
        Vector3 temp = Camera.main.WorldToScreenPoint(wordP);
        // Maps screen pixels to an offset from the panel centre. For example, on a screen 1080
        // wide with a rect 720 wide, x = 810 gives (810 − 540) / 1080 × 720 = 180. Note that width
        // / 2 is integer division.
        temp.x = ((temp.x - width / 2) / width) * rect.width;
        temp.y = ((temp.y - height / 2) / height) * rect.height;
        temp.z = 0;
        return temp;
    }
    protected override void MyClick(string btnTag, GameObject obj)
    {
        switch (btnTag)
        {
            case "closeButton":
                {
                    return;
                }
            case "skipButton":
                {
                    AudioControl.Instance().PlaySfx("common_button");
                    SocketCloud.LogicSocket.Instance.SendMessageCancelTimeRecord(0x09, 0x04, "");
                    SceneHandleService.GotoGameScene(DefaultSlotList.currentSlotId, null, true, DefaultSlotList.styleType);
                    return;
                }
        }
    }
}
