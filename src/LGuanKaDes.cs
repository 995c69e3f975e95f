using System;

/// <summary>
/// One level of guoguan.json: its theme.
/// </summary>
[Serializable]
public class LGuanKaDes
{
	public int zhuti;
}
