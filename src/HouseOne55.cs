/*
 * Unity component that keeps PlanOne55 parts in a two-level int-keyed dictionary and ToolOne55
 * lists grouped by int key, with map-building, refresh and recycle entry points.
 */
using UnityEngine;
using System.Collections.Generic;

public class HouseOne55 : MonoBehaviour
{
	//平面字典
    public Dictionary<int, Dictionary<int, PlanOne55>> dicPlan;
    //主体物件字典
    public Dictionary<int, List<ToolOne55>> dicMianTool;
	public void creatorMapBg (Vector3 size)
	{

	}

    public bool checkDicPlan (int x, int y)
    {
        return false;
    }

    public void creatorMap (MapData mapData)
	{

	}

    public void creatorHuaKuai ()
    {
	
    }
		
    public void refreshMian (float time)
    {

    }

    public void recycleAll ()
    {

    }
}
