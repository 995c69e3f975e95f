/*
 * Unity component for one plane cell, with a render node, a dirEunm direction, a nullable fill id,
 * a movable flag and a painted flag.
 */
using UnityEngine;

public class PlanOne55 : MonoBehaviour
{
    public Transform renderNode;
    public dirEunm dir;
    //填充id
    public int? addId;
    //可动
    public bool canMove;
	//已涂色过了
    private bool hasBePaint;
	//数据初始化
    public void init (dirEunm dir)
    {

    }
	//添加样式
    public void addCubChild (int addId)
    {

    }
	//是否涂色
    public bool changeColor (bool isPaint)
    {
        return false;
    }
	//已涂色
    public void ChangeHasPaiontColor ()
    {

    }
}
