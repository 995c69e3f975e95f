/*
 * Unity component for one HuaKuai piece that holds its Vector2 position P, a MapManage55
 * reference, a dirEunm direction and flags for moving, painting and setup; Init receives a
 * PlanOne55.
 */
using DG.Tweening;
using UnityEngine;

public class HuaKuai55 : MonoBehaviour
{
	//坐标
    public Vector2 P;
	//地图管理
    private MapManage55 mapManage;
    /// <summary>
    /// This is a dirEunm value, separate from the Vector2 dir parameters that HuaKuaiMove,
    /// MoveStartScale and MoveStop take.
    /// </summary>
    private dirEunm dir;
    //是否滑动
    private bool isMove;
    //初始缩放值
    private Vector3 initScale;
    private bool hasInit;
    //托尾节点
    private Transform tuoWeiNode;
    //下落样式容器
    private Transform cubContent;
    //未上色值
    private int noPaint;
    //是否上色
    private bool isPaint;
    //是否移动过
    private bool hasMove;
	//初始结构
    public void Init (Vector2 p, dirEunm dir, PlanOne55 creatorPlan)
    {
        
    }
	//创建行动路线
    public void CreatorAnction (PlanOne55 planOne)
    {
	
    }
	//改变皮肤
    public void ChangePiFu ()
    {

    }
	//动画结束变色
    public void ChangColor ()
    {

    }
	//花快移动
    public void HuaKuaiMove (Vector2 dir, bool isStart = false)
    {

    }
	//开始移动缩放
    public void MoveStartScale (Vector2 dir)
    {

    }
	//停止移动
    public void MoveStop (Vector2 dir)
    {

    }
	//死亡
    public void OnDie ()
    {

    }
}
