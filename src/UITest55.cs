/*
 * An empty page whose OnEnter does nothing and that adds no behaviour to UIBase.
 */
using DG.Tweening;
using Spine;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

public class UITest55 : UIBase
{
    public override void OnEnter()
    {
        
    }
}
