/*
 * Shows instructions with a close button whose behaviour depends on parameters[0]. Any value other
 * than 3 pops the panel. For 3 the panel stays open and the btnThird label of the PassFightUI55 on
 * the same object is rewritten.
 */
using UnityEngine;
using UnityEngine.UI;
using FormulaBase;
using DG.Tweening;

public class UIInstructions55 : UIBaseAni55
{
    public Text contentText;

    public override void OnEnter()
    {
        base.OnEnter();
    }
    protected override void MyClick(string btnTag, GameObject obj)
    {
        switch (btnTag)
        {
            case "closeButton":
                {
                    AudioControl.Instance().PlaySfx("common_button");
                    // int.Parse throws if parameters[0] is not an integer string.
                    if (int.Parse(parameters[0].ToString()) != 3)
                    {
                        UIManager.Instance.PopUI();
                    }
                    else
                    {
                        var desc = this.GetComponent<PassFightUI55>().luckyMatch.Find("rect/btnThird/Text").GetComponent<Text>();
                        desc.text = this.GetComponent<PassFightUI55>().GetLanguage74011();
                    }
                    return;
                }
        }
    }
}
