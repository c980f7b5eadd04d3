using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Every test starts from a fresh engine: no objects, settings or records from the one before.
public abstract class SceneTest : IDisposable
{
	protected SceneTest() { Host.Reset(); }
	public void Dispose() { Host.Reset(); }

	// An object of the scene with one script, its inspector values set by `set` before it wakes.
	protected static T Add<T>(string name, Action<T> set = null) where T : Component
	{
		T script = null;
		Host.Build(() => { script = new GameObject(name).AddComponent<T>(); if (set != null) set(script); });
		return script;
	}

	// Button i of a row of 90-unit buttons, and a click on it followed by one frame.
	protected static Rect Button(int i) { return new Rect(i * 100, 0, 90, 90); }
	protected static void Tap(int i) { Host.Click(i * 100 + 45, 45); Host.Step(); }
}
