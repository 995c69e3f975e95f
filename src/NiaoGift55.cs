/*
 * Unity component for the bird gift, with the niao Transform, run and pause flags, and a speed
 * that starts at 1.
 */
using UnityEngine;
using DG.Tweening;

public class NiaoGift55 : MonoBehaviour
{
    private float rotateX;
	//小鸟节点
    public Transform niao;
    //是否运行
    private bool isRun;
    //是否暂停
    private bool isPause;
	//速度
    private float speed = 1;
	//刷新初始结构
    public void RefreshSet (Vector3 size)
    {

    }

    public void RefreshSet2 (Vector3 size)
    {

    }

    public void FirstLevlShow ()
    {

    }
    private void Update ()
    {

    }

    /// <summary>
    /// Unity sends this when a mouse press and its release both fall on this object's collider.
    /// </summary>
    private void OnMouseUpAsButton ()
    {

    }

    public void OnPointerEnterGift ()
    {

    }
	//暂停移动
     public void PauseMove ()
    {

    }
	//还原移动
     public void RestoreMove ()
    {

    }
	//关闭小鸟
    public void CloseGift ()
    {

    }
}
