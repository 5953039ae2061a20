using System;
using UnityEngine;
using Xunit;

// The engine stand-in is shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a fresh game from the start's scene, after its first frame.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected GameTest()
	{
		Host.Reset();
		Scene.Build();
		Host.Step();
	}

	public void Dispose()
	{
		Host.Reset();
	}

	protected static T Live<T>() where T : UnityEngine.Object
	{
		return (T)UnityEngine.Object.FindObjectOfType(typeof(T));
	}

	protected static void Tap(string name)
	{
		Host.Tap(name);
		Host.Step();
	}

	protected static void Open(string mapButton)
	{
		Tap("Play");
		Tap(mapButton);
	}

	protected static int Count(string prefix)
	{
		return Host.events.FindAll(e => e.StartsWith(prefix)).Count;
	}

	protected static void Touch(string tool, string other, int times = 1)
	{
		for(int i = 0; i < times; i++)
			Host.Touch(Host.Find(tool), Host.Find(other));
	}
}
