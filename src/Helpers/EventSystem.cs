using System;
using System.Collections.Generic;

/// <summary>
/// Typed publish and subscribe: SendEvent builds an event, lets init fill it and hands it to every
/// listener of its type.
/// </summary>
public class EventSystem
{
	readonly Dictionary<Type, Delegate> listeners = new Dictionary<Type, Delegate>();

	public void AddListener<T>(Action<T> handler)
	{
		Delegate current;
		listeners.TryGetValue(typeof(T), out current);
		listeners[typeof(T)] = Delegate.Combine(current, handler);
	}

	public void RemoveListener<T>(Action<T> handler)
	{
		Delegate current;
		if (listeners.TryGetValue(typeof(T), out current))
		{
			listeners[typeof(T)] = Delegate.Remove(current, handler);
		}
	}

	public void SendEvent<T>(Action<T> init) where T : new()
	{
		T e = new T();
		init(e);
		Delegate current;
		if (listeners.TryGetValue(typeof(T), out current) && current != null)
		{
			((Action<T>)current)(e);
		}
	}
}
