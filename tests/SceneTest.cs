using System;
using UnityEngine;
using Xunit;

// The engine stand-in keeps static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene and empty PlayerPrefs, and builds its objects as the
/// scene file would hold them.
/// </summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		Engine.Clear();
		Engine.Seed(7);
		ExternalInterfaceHandler.Instance._banner = eEXTERNAL_REQ_TYPE.Hide_Banner_Ads;
	}

	protected static GameObject Prefab(string name, string tag = "Untagged")
	{
		GameObject prefab = new GameObject(name) { tag = tag };
		prefab.SetActive(false);
		return prefab;
	}

	protected static T Make<T>(string name) where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}

	protected static void Run(int frames, float deltaTime = 0.1f)
	{
		for (int i = 0; i < frames; i++)
			Engine.Frame(deltaTime);
	}

	/// <summary>Presses at a screen point (y from the bottom) and runs that frame.</summary>
	protected static void Tap(float x, float y)
	{
		Engine.Press(x, y);
		Engine.Frame(0.1f);
	}

	/// <summary>How many active objects have this name.</summary>
	protected static int Count(string name)
	{
		return Array.FindAll(UnityEngine.Object.FindObjectsOfType(typeof(Transform)), t => t.name == name).Length;
	}

	protected static int Children(Transform parent)
	{
		int n = 0;
		foreach (Transform child in parent)
			n++;
		return n;
	}
}
