// The start: does Unity's part for the game scene. It builds the scene's objects in code, as the
// scene file would hold them, gives prefs a starting coin count, then runs frames through the
// engine stand-in with taps on the wall and one beside it, and prints what the scripts did.
using System;
using UnityEngine;

static class Program
{
	// A prefab: kept inactive, out of the running scene; Instantiate copies it in.
	static GameObject Prefab(string name, string tag = "Untagged")
	{
		GameObject prefab = new GameObject(name) { tag = tag };
		prefab.SetActive(false);
		return prefab;
	}

	static void Main()
	{
		PlayerPrefs.SetInt("totalRestCoin", 4);

		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 0, -10);
		GameObject wall = new GameObject("wall") { tag = "wall" };
		wall.AddComponent<BoxCollider>().size = new Vector3(2, 2, 0.1f);
		new GameObject("Total Coins").AddComponent<TotalCoins>();

		GameObject controls = new GameObject("CoinsAndTriggerContols");
		CoinsAndTrigger coins = controls.AddComponent<CoinsAndTrigger>();
		coins._activeCoins = controls.AddComponent<StarShowOnGUI>();
		coins._activeCoins.totalActiveCoins = 10;
		coins._coin = Prefab("coin").transform;
		coins._coinParent = new GameObject("coins").transform;
		coins._tabHere = new GameObject("tap here").transform;
		coins._coinOverPopUp = Prefab("coins over", "remove").transform;
		coins._coinOverTransparent = Prefab("coins over backdrop").transform;
		coins._coinAddedAudio = Prefab("coin added sound");

		GameObject dozer = new GameObject("dozer");
		CreateObjectAtDozer items = dozer.AddComponent<CreateObjectAtDozer>();
		items._levelManage = dozer.AddComponent<LevelManagement>();
		items._parent = new GameObject("items").transform;
		items._coinXp15 = Prefab("xp15").transform;
		items._coinXp30 = Prefab("xp30").transform;
		items._coinXp45 = Prefab("xp45").transform;
		items._coinBucket = Prefab("bucket").transform;
		items._coinCloud = Prefab("cloud").transform;
		items._coinWall = Prefab("wall item").transform;
		items._coinBig = Prefab("big").transform;
		items._coinShower = Prefab("shower").transform;
		items._coinShake = Prefab("shake").transform;
		items._coinStar = Prefab("star").transform;
		items._coinGc = Prefab("gc").transform;

		GameHandler handler = new GameObject("Game Handler").AddComponent<GameHandler>();
		handler._first = new GameObject("first").transform;

		// Screen points, y from the bottom: the wall fills the middle of the 735x550 screen.
		float[][] taps = { new float[] { 367, 275 }, new float[] { 300, 200 }, new float[] { 30, 275 }, new float[] { 400, 350 } };
		for (int frame = 0; frame < 40; frame++)
		{
			if (frame % 5 == 4 && frame / 5 < taps.Length)
			{
				float[] tap = taps[frame / 5];
				Engine.Press(tap[0], tap[1]);
				Console.WriteLine("tap at (" + tap[0] + ", " + tap[1] + ")");
			}
			Engine.Frame(0.5f);
		}

		Console.WriteLine("coins left: " + GameObject.Find("Total Coins").GetComponent<TotalCoins>()._totalCoinsRest
			+ ", saved: " + PlayerPrefs.GetInt("totalRestCoin")
			+ ", active coins left: " + coins._activeCoins.totalActiveCoins);
		foreach (Transform coin in coins._coinParent)
			Console.WriteLine("coin dropped: " + coin.name + " at " + coin.position);
		foreach (Transform item in items._parent)
			Console.WriteLine("item on the dozer: " + item.name + " at " + item.position);
		Console.WriteLine("tap hint shown: " + coins._tabHere.gameObject.activeSelf);
		Console.WriteLine("banner: " + ExternalInterfaceHandler.Instance._banner);
	}
}
