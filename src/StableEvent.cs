using System;
using System.Collections.Generic;

/// <summary>
/// Named events: TriggerEvent hands its argument to the listeners of that name.
/// </summary>
public static class StableEvent
{
	private static readonly Dictionary<string, Action<object>> listeners = new Dictionary<string, Action<object>>();

	public static void AddListener(string name, Action<object> listener)
	{
		Action<object> current;
		listeners.TryGetValue(name, out current);
		listeners[name] = current + listener;
	}

	public static void TriggerEvent(string name, object arg = null)
	{
		Action<object> listener;
		if (listeners.TryGetValue(name, out listener) && listener != null)
		{
			listener(arg);
		}
	}
}
