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
/// The live scene instance of T: the last one that woke up and is not destroyed, else one that
/// the scene holds inactive.
/// </summary>
public class MonoBehaviourSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
	static T instance;

	public static T Instance
	{
		get { return instance ? instance : (instance = FindObjectOfType<T>(true)); }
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
/// Caches its GameObject on Awake, or on the first read when it has not woken yet.
/// </summary>
public class CachedMonoBehaviour : MonoBehaviour
{
	/// <summary>
	/// True once the application quits, so OnDestroy can skip other singletons.
	/// </summary>
	protected static bool IsApplicationShuttingDown { get; private set; }

	GameObject cached;

	public GameObject cachedGameObject
	{
		get { return cached ?? (cached = gameObject); }
	}

	protected virtual void Awake()
	{
		cached = gameObject;
	}

	void OnApplicationQuit()
	{
		IsApplicationShuttingDown = true;
	}
}
