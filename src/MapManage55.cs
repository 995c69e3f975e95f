/*
 * Unity component that owns the plane Transform and its size and refers to a HouseOne55 and a
 * NiaoGift55; it tracks rotation through a nullable target and a current value.
 */
using System;
using DG.Tweening;
using UnityEngine;

public class MapManage55 : MonoBehaviour
{
	//平面节点
    public Transform plan;
	//平面尺寸
    public Vector3 size;
	//是否旋转
    public bool isRotate;
	//旋转目标值
    private float? roundTo;
	//旋转当前值
    private float roundToNow;
	//房屋
    public HouseOne55 house;
	//小鸟
    public NiaoGift55 niaoCom;
    private void Awake ()
    {

    }
	//返回原来角度
    public void restRotation ()
    {

    }
	//执行旋转
    public void runRotate (Action cb)
    {

    }
	//完成动作
    public void victoryAnction (Action<int> cb)
    {

    }
	//完成动作
    private void victoryRun (float time, int count, Action<int> cb)
    {

    }
	//完成触摸旋转
    public void victoryTouchRound (float d)
    {

    }
    /// <summary>
    /// Unity calls this once per frame, after every Update has run.
    /// </summary>
    private void LateUpdate ()
    {

    }
    private float linearTween (float t, float start, float end)
    {
        return 0;
    }
	//转换地图类型
    public void changPlanShow ()
    {

    }
	//关闭
    public void onHid ()
    {
        
    }
}
