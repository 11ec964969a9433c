using UnityEngine;
using Xunit;

public class CoinTests : SceneTest
{
	// The wall fills world x and y from -1 to 1: screen x 92.5 to 642.5 on the 735x550 screen.
	internal static CoinsAndTrigger CoinScene(int savedCoins, int activeCoins)
	{
		PlayerPrefs.SetInt("totalRestCoin", savedCoins);
		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 0, -10);
		new GameObject("wall") { tag = "wall" }.AddComponent<BoxCollider>().size = new Vector3(2, 2, 0.1f);
		Make<TotalCoins>("Total Coins");
		CoinsAndTrigger coins = Make<CoinsAndTrigger>("CoinsAndTriggerContols");
		coins._activeCoins = coins.gameObject.AddComponent<StarShowOnGUI>();
		coins._activeCoins.totalActiveCoins = activeCoins;
		coins._coin = Prefab("coin").transform;
		coins._coinParent = new GameObject("coins").transform;
		coins._tabHere = new GameObject("tap here").transform;
		coins._coinOverPopUp = Prefab("coins over", "remove").transform;
		coins._coinOverTransparent = Prefab("coins over backdrop").transform;
		coins._coinAddedAudio = Prefab("coin added");
		return coins;
	}

	[Fact]
	public void WallTapDropsACoinAboveTheHitAndSpendsOne()
	{
		CoinsAndTrigger coins = CoinScene(5, 10);
		Run(2);
		// 55 px right and 27.5 px up of the centre, at 275 px per world unit, is a wall hit at
		// (0.2, 0.1). The coin is expected 0.1 higher, at y 0.2.
		Tap(367.5f + 55, 275 + 27.5f);
		Assert.Equal(1, Children(coins._coinParent));
		foreach (Transform coin in coins._coinParent)
		{
			Assert.Equal("coin(Clone)", coin.name);
			Assert.Equal(0.2f, coin.position.x, 3);
			Assert.Equal(0.2f, coin.position.y, 3);
			Assert.Equal(0f, coin.position.z, 3);
		}
		// One coin spent: 5 saved become 4, and 10 active become 9.
		Assert.Equal(4, coins.coinScript._totalCoinsRest);
		Assert.Equal(4, PlayerPrefs.GetInt("totalRestCoin"));
		Assert.Equal(9, coins._activeCoins.totalActiveCoins);
		Assert.Equal(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads, ExternalInterfaceHandler.Instance._banner);
	}

	[Fact]
	public void TapsThatMissTheWallDropNothing()
	{
		CoinsAndTrigger coins = CoinScene(5, 10);
		GameObject floor = new GameObject("floor");
		floor.AddComponent<BoxCollider>().size = new Vector3(0.3f, 0.3f, 0.1f);
		floor.transform.position = new Vector3(1.2f, 0, 0);
		Run(2);
		// Screen x 30 is left of the wall's edge at 92.5.
		Tap(30, 275);
		// 367.5 + 1.2 × 275 = 697.5 is world x 1.2. That is on the floor box (x 1.05 to 1.35),
		// which is not tagged wall.
		Tap(367.5f + 1.2f * 275, 275);
		Assert.Equal(0, Children(coins._coinParent));
		Assert.Equal(5, PlayerPrefs.GetInt("totalRestCoin"));
		Assert.True(coins._tabHere.gameObject.activeSelf);
	}

	[Fact]
	public void OutOfCoinsShowsThePopupOnceAndACoinBackPlaysTheSoundOnce()
	{
		// No saved coins, so a wall tap must open the popup instead of dropping a coin.
		CoinsAndTrigger coins = CoinScene(0, 10);
		Run(2);
		Tap(367.5f, 275);
		// The second tap must not open a second popup or backdrop.
		Tap(367.5f, 275);
		Assert.Equal(1, Count("coins over(Clone)"));
		Assert.Equal(1, Count("coins over backdrop(Clone)"));
		Assert.Equal(0, Children(coins._coinParent));
		// Once there is a coin again, the popup closes and the coin-added sound plays only once.
		coins.coinScript._totalCoinsRest = 1;
		Run(3);
		Assert.Equal(0, Count("coins over(Clone)"));
		Assert.Equal(1, Count("coin added(Clone)"));
	}

	[Fact]
	public void TapHintHidesOnAWallTapAndComesBackAfterTheIdleInterval()
	{
		CoinsAndTrigger coins = CoinScene(5, 10);
		coins._timeInterval = 1;
		Run(1);
		Tap(367.5f, 275);
		// Frames are 0.1 s, as the play-time figures in MiscTests show. So 0.9 s after the tap is
		// still inside the 1 s interval, and 1.1 s is past it.
		Run(9);
		Assert.False(coins._tabHere.gameObject.activeSelf);
		Run(2);
		Assert.True(coins._tabHere.gameObject.activeSelf);
	}

	static CreateObjectAtDozer Dozer(int level, int maximum)
	{
		PlayerPrefs.SetInt("levelCount", level);
		CreateObjectAtDozer dozer = Make<CreateObjectAtDozer>("dozer");
		dozer._levelManage = dozer.gameObject.AddComponent<LevelManagement>();
		dozer._noOfMaximumCoinType = maximum;
		dozer._parent = new GameObject("items").transform;
		string[] names = { "xp15", "xp30", "xp45", "bucket", "cloud", "wall item", "big", "shower", "shake", "star", "gc" };
		Transform[] prefabs = System.Array.ConvertAll(names, n => Prefab(n).transform);
		dozer._coinXp15 = prefabs[0];
		dozer._coinXp30 = prefabs[1];
		dozer._coinXp45 = prefabs[2];
		dozer._coinBucket = prefabs[3];
		dozer._coinCloud = prefabs[4];
		dozer._coinWall = prefabs[5];
		dozer._coinBig = prefabs[6];
		dozer._coinShower = prefabs[7];
		dozer._coinShake = prefabs[8];
		dozer._coinStar = prefabs[9];
		dozer._coinGc = prefabs[10];
		return dozer;
	}

	[Fact]
	public void DozerBringsOneItemEachIntervalAtOneOfThreeSpots()
	{
		CreateObjectAtDozer dozer = Dozer(0, 3);
		// 4.9 s brings nothing; by 5.1 s exactly one item is out.
		Run(49);
		Assert.Equal(0, Children(dozer._parent));
		Run(2);
		Assert.Equal(1, Children(dozer._parent));
		foreach (Transform item in dozer._parent)
			Assert.Contains(item.position.x, new[] { 0.036f, 0.01f, 0.06f });
	}

	[Fact]
	public void DozerStopsAtTheMaximum()
	{
		CreateObjectAtDozer dozer = Dozer(0, 3);
		// 300 one-second frames give time for many items, but the maximum of 3 holds.
		Run(300, 1);
		Assert.Equal(3, Children(dozer._parent));
	}

	[Fact]
	public void XP45FallsBackBelowLevelThree()
	{
		CreateObjectAtDozer dozer = Dozer(2, 1000);
		// A short interval gives hundreds of draws, so a missing xp45 reflects the level and not
		// chance.
		dozer._timeInterval = 0.05f;
		Run(300);
		Assert.Equal(0, Count("xp45(Clone)"));
		Assert.True(Count("xp15(Clone)") > 0 && Count("xp30(Clone)") > 0);
		// Clears the scene between the two halves.
		Engine.Clear();
		dozer = Dozer(3, 1000);
		dozer._timeInterval = 0.05f;
		Run(300);
		Assert.True(Count("xp45(Clone)") > 0);
	}

	// The manager prefab holds the offline award, as the main menu makes it.
	static OfflineCoinGeneration OfflineScene(int savedCoins, float unitsAway)
	{
		PlayerPrefs.SetInt("totalRestCoin", savedCoins);
		PlayerPrefs.SetInt("OfflineCoinGeneration", 1);
		Make<TotalCoins>("Total Coins");
		new GameObject("coin generate 1").AddComponent<GUIText>();
		GameObject manager = Prefab("CoinGenerationCheck");
		manager.AddComponent<CoinGenerationCheck>();
		OfflineCoinGeneration offline = manager.AddComponent<OfflineCoinGeneration>();
		offline._offlineCoinGenerationTexture = Prefab("coin Offline generationIn Limit").transform;
		offline._offlineCoinGenerationTextureOutOfLimit = Prefab("coin Offline generationIn OutLimit").transform;
		Achievment menu = Make<Achievment>("menu");
		menu._page = Achievment.Page.MAIN;
		menu._offlineConinGenerationManage = manager;
		// Saves the leave time unitsAway before now, so starting looks like a return after that
		// long.
		PlayerPrefs.SetFloat("saveSecTime", offline.timeCalculation() - unitsAway);
		return offline;
	}

	static int TotalCoins()
	{
		return GameObject.Find("Total Coins").GetComponent<TotalCoins>()._totalCoinsRest;
	}

	[Fact]
	public void OfflineCoinsAreAwardedOnReturnWithThePopupOnce()
	{
		// Without this flag a start only sets it and awards nothing, as FirstLoadOnlySetsTheFlag
		// shows.
		PlayerPrefs.SetInt("FirstLoad", 1);
		OfflineCoinGeneration offline = OfflineScene(10, 30);
		Run(2);
		// 10 saved + 30 for 30 units away = 40.
		Assert.Equal(40, TotalCoins());
		Assert.Equal(40, PlayerPrefs.GetInt("totalRestCoin"));
		Assert.Equal("30", GameObject.Find("coin generate 1").guiText.text);
		Assert.Equal(1, Count("coin Offline generationIn Limit(Clone)"));
		Engine.Send("OnApplicationPause", true);
		Assert.Equal(offline.timeCalculation(), PlayerPrefs.GetFloat("saveSecTime"));
		// A 5-unit pause must add 5 more (45). The popup from the first award is gone by then.
		PlayerPrefs.SetFloat("saveSecTime", offline.timeCalculation() - 5);
		Engine.Send("OnApplicationPause", false);
		Run(2);
		Assert.Equal(45, TotalCoins());
		Assert.Equal(45, PlayerPrefs.GetInt("totalRestCoin"));
		Assert.Equal(0, Count("coin Offline generationIn Limit(Clone)"));
	}

	[Fact]
	public void FirstLoadOnlySetsTheFlag()
	{
		OfflineScene(10, 30);
		Run(2);
		Assert.Equal(1, PlayerPrefs.GetInt("FirstLoad"));
		Assert.Equal(10, TotalCoins());
		Assert.Equal(0, Count("coin Offline generationIn Limit(Clone)"));
	}

	/// <summary>
	/// With no upgrades the total stops at 50: 45 gets 5, and 50 gets 0. With Upgrate2 2 and
	/// Upgrate3 4 the cap is 70, the max figure UpgradeFiguresAreShown expects, so 40 gets the full
	/// 30. Each case shows the out-of-limit popup.
	/// </summary>
	[Theory]
	[InlineData(45, 0, 0, 5)]
	[InlineData(50, 0, 0, 0)]
	[InlineData(40, 2, 4, 30)]
	public void OfflineAwardIsCappedByTheMaxCoinUpgrade(int saved, int intervalUpgrade, int capUpgrade, int award)
	{
		PlayerPrefs.SetInt("FirstLoad", 1);
		PlayerPrefs.SetInt("Upgrate2", intervalUpgrade);
		PlayerPrefs.SetInt("Upgrate3", capUpgrade);
		OfflineScene(saved, 30);
		Run(2);
		Assert.Equal(saved + award, TotalCoins());
		Assert.Equal(saved + award, PlayerPrefs.GetInt("totalRestCoin"));
		Assert.Equal(1, Count("coin Offline generationIn OutLimit(Clone)"));
	}

	[Fact]
	public void UpgradeFiguresAreShown()
	{
		PlayerPrefs.SetInt("Upgrate1", 1);
		PlayerPrefs.SetInt("Upgrate2", 2);
		PlayerPrefs.SetInt("Upgrate3", 4);
		CoingenerationScript figures = Make<CoingenerationScript>("figures");
		figures._onlineCoinGeneration = Make<GUIText>("online");
		figures._offlineCoinGeneration = Make<GUIText>("offline");
		figures._maxCoinGeneration = Make<GUIText>("max");
		Run(1);
		Assert.Equal("28", figures._onlineCoinGeneration.text);
		Assert.Equal("8", figures._offlineCoinGeneration.text);
		Assert.Equal("70", figures._maxCoinGeneration.text);
	}

	[Fact]
	public void LevelUpRewardTurnsDropsBackOnAndGathersLooseSpecialCoins()
	{
		CoinsAndTrigger coins = CoinScene(5, 10);
		// Drops start off, so the test can show the reward turning them back on.
		coins.coinControls = false;
		Transform list = new GameObject("ListOfAllCoins").transform;
		Transform loose = new GameObject("loose") { tag = "specialCoins" }.transform;
		Transform held = new GameObject("held") { tag = "specialCoins" }.transform;
		held.parent = coins._coinParent;
		ScreenForLevelUp screen = Make<ScreenForLevelUp>("level up screen");
		screen._xp15 = Prefab("xp15", "specialCoins");
		GUIItemButton ok = Make<GUIItemButton>("okXp15");
		ok._area = new Rect(100, 100, 50, 50);
		ok.transform.parent = screen.transform;
		Run(1);
		// The button's rect spans GUI y 100 to 150, counted from the top. Tap y counts from the
		// bottom of the 550 px screen, so 550 − 120 is GUI y 120.
		Tap(120, 550 - 120);
		Assert.Equal(1, Count("xp15(Clone)"));
		Transform reward = GameObject.Find("xp15(Clone)").transform;
		Assert.Equal(screen._placeWhereInstantiate.y, reward.position.y, 3);
		Assert.Equal(90f, reward.rotation.eulerAngles.x);
		Assert.Same(list, reward.parent);
		// A loose special coin moves under the list, while one already under the coin parent stays
		// there.
		Assert.Same(list, loose.parent);
		Assert.Same(coins._coinParent, held.parent);
		Assert.True(coins.coinControls);
		Assert.Equal(0, Count("level up screen"));
		Assert.Equal(0, Count("okXp15"));
	}
}
