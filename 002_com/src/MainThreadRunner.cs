using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs work on the main thread: Run may be called from any thread (the network client's replies),
/// and the queued actions run in the next Update, in order. Coroutines of static classes run on
/// the same object. The object is created by the first main-thread call (RunCoroutine,
/// StopAllCoro, GetInstance) or placed in the boot scene, and is kept across scenes.
/// </summary>
public class MainThreadRunner : MonoBehaviour
{
	private static MainThreadRunner _instance;
	private static readonly Queue<Action> _actions = new Queue<Action>();

	public static MainThreadRunner GetInstance()
	{
		if (_instance == null)
		{
			new GameObject("MainThreadRunner").AddComponent<MainThreadRunner>();
		}
		return _instance;
	}

	public static void Run(Action action)
	{
		lock (_actions)
		{
			_actions.Enqueue(action);
		}
	}

	public static Coroutine RunCoroutine(IEnumerator routine)
	{
		return GetInstance().StartCoroutine(routine);
	}

	public static void StopAllCoro()
	{
		GetInstance().StopAllCoroutines();
	}

	void Awake()
	{
		if (_instance != null && _instance != this)
		{
			Destroy(gameObject);
			return;
		}
		_instance = this;
		DontDestroyOnLoad(gameObject);
	}

	void Update()
	{
		// One action at a time: if one throws, the rest stay queued for the next frame.
		while (true)
		{
			Action action;
			lock (_actions)
			{
				if (_actions.Count == 0)
					return;
				action = _actions.Dequeue();
			}
			action();
		}
	}
}
