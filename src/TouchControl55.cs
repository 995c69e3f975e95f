/*
 * Reads pointer input through mouseDown, mouseMove and mouseUp, each taking a position and an id
 * that defaults to 0, and keeps a nullable start point and touch point.
 */
using UnityEngine;

public class TouchControl55 : MonoBehaviour
{
	//起始坐标
    private Vector3? startP;
	//触点坐标
    private Vector3? touchRoundP;
	//触控索引
    private int cdIndex;
	//触控界限
    private int cdCount = 150;
    private void Start ()
    {

    }
	//按下
    private void mouseDown (Vector3 pos, int id = 0)
    {

    }

    private void mouseMove (Vector3 pos, int id = 0)
    {

    }

    private void mouseUp (Vector3 pos, int id = 0)
    {

    }

    private void doMove (Vector3 d)
    {

    }

    private bool getCanControl ()
    {
        return false;
    }
}
