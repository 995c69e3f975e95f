using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs actions after a delay, on the frame loop.
/// </summary>
public class ActionManager : MonoBehaviour
{
	private static ActionManager uiInAnother;

	public static ActionManager UIinAnother
	{
		get
		{
			if (!uiInAnother)
			{
				uiInAnother = new GameObject("ActionManager").AddComponent<ActionManager>();
			}
			return uiInAnother;
		}
	}

	private readonly List<KeyValuePair<float, Action>> actions = new List<KeyValuePair<float, Action>>();

	private float time;

	public void AddAction(float delay, Action action)
	{
		actions.Add(new KeyValuePair<float, Action>(time + delay, action));
	}

	/// <summary>
	/// Runs the action once after the delay; then it is gone.
	/// </summary>
	public void AddActionThenFade(float delay, Action action)
	{
		AddAction(delay, action);
	}

	/// <summary>
	/// Drops every action not yet run.
	/// </summary>
	public void DeletAllMyAction()
	{
		actions.Clear();
	}

	private void Update()
	{
		time += Time.deltaTime;
		foreach (KeyValuePair<float, Action> pair in actions.ToArray())
		{
			if (pair.Key <= time + 0.0001f && actions.Remove(pair))
			{
				pair.Value();
			}
		}
	}
}
