using UnityEngine;

/// <summary>
/// A process-wide instance, created on first use.
/// </summary>
public class Singleton<T> where T : class, new()
{
	static T instance;

	public static T Instance
	{
		get { return instance ?? (instance = new T()); }
	}
}

/// <summary>
/// The live scene instance of T: the last one that woke up and is not destroyed.
/// </summary>
public class MonoBehaviourSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
	static T instance;

	public static T Instance
	{
		get { return instance ? instance : null; }
	}

	protected virtual void Awake()
	{
		instance = this as T;
	}
}

/// <summary>
/// Like MonoBehaviourSingleton, but creates the component on a new GameObject when none exists.
/// </summary>
public class AutoCreatedMonoBehaviourSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
	static T instance;

	public static T Instance
	{
		get
		{
			if (!instance)
			{
				instance = new GameObject(typeof(T).Name).AddComponent<T>();
			}
			return instance;
		}
	}

	protected virtual void Awake()
	{
		instance = this as T;
	}
}

/// <summary>
/// Caches its GameObject on Awake.
/// </summary>
public class CachedMonoBehaviour : MonoBehaviour
{
	/// <summary>
	/// True once the application quits, so OnDestroy can skip other singletons.
	/// </summary>
	protected static bool IsApplicationShuttingDown { get; private set; }

	public GameObject cachedGameObject { get; private set; }

	protected virtual void Awake()
	{
		cachedGameObject = gameObject;
	}

	void OnApplicationQuit()
	{
		IsApplicationShuttingDown = true;
	}
}
