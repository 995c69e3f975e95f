/*
 * Tool component whose dirEunm direction is set by init along with an id.
 */
using UnityEngine;

public class ToolOne55 : MonoBehaviour
{
	//方向
    private dirEunm dir;
    private bool hasInit;
	//初始化
    public void init (dirEunm dir, int id)
    {

    }
	//旋转
    public void rotateScale (float time)
    {

    }
}
