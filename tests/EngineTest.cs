using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts on a fresh engine stand-in, with nothing saved.</summary>
public abstract class EngineTest
{
	protected EngineTest ()
	{
		Engine.Reset ();
		PlayerPrefs.DeleteAll ();
	}

	/// <summary>A new game object holding one T, as a scene would place it.</summary>
	protected static T Add<T> (string tag = "Untagged") where T : Component, new()
	{
		return new GameObject (typeof (T).Name) { tag = tag }.AddComponent<T> ();
	}
}
