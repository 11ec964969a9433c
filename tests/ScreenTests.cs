/*
 * Checks the menu and loading screens. This covers volume from the saved sound flag, the one-time
 * offline coin manager, the loading bar's growth and single scene load, theme locks by level
 * count, the reset button, and viewport and text scaling for the screen size. Each test sets
 * PlayerPrefs or the engine's screen before making the component and runs a frame or two. It then
 * reads the results from PlayerPrefs, active flags, Engine.Drawn or clone counts.
 */
using UnityEngine;
using Xunit;

public class ScreenTests : SceneTest
{
	[Fact]
	public void MainMenuSetsTheVolumeAndMakesTheOfflineManagerOnce()
	{
		GameObject manager = Prefab("CoinGenerationCheck");
		manager.AddComponent<CoinGenerationCheck>();
		// A sound value of 1 means muted, so the volume is 1 - sound; the second menu must not add
		// a second manager clone, even though the first menu was destroyed.
		foreach (int sound in new[] { 1, 0 })
		{
			PlayerPrefs.SetInt("sound", sound);
			Achievment menu = Make<Achievment>("menu");
			menu._page = Achievment.Page.MAIN;
			menu._offlineConinGenerationManage = manager;
			Run(2);
			Assert.Equal(1 - sound, AudioListener.volume);
			Assert.Equal(1, Count("CoinGenerationCheck(Clone)"));
			Object.Destroy(menu.gameObject);
		}
	}

	[Fact]
	public void LoadingScreenDrawsTheBarOverThePictureAndLoadsSceneOneOnce()
	{
		int loads = 0;
		// Scene 1's builder only counts loads, so the test can see how often the screen loads it.
		Engine.SceneBuilders[1] = () => loads++;
		ExternalInterfaceHandler.Instance._banner = eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads;
		LoadingScreen loading = Make<LoadingScreen>("loading");
		loading.loadTime = 8;
		loading.loadingScreen = new Texture2D(1, 1);
		loading.loadingBarBG = new Texture2D(1, 1);
		loading.loadingBar = new Texture2D(1, 1);
		loading.loadingBarWidth = 100;
		// With one-second frames, the bar is drawn last, over the picture and its background, and
		// its width after two seconds is twice its width after one.
		Run(1, 1);
		Assert.Equal(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, ExternalInterfaceHandler.Instance._banner);
		Assert.Equal(new[] { loading.loadingScreen, loading.loadingBarBG, loading.loadingBar }, Engine.Drawn.ConvertAll(d => d.image));
		float width = Engine.Drawn[2].position.width;
		Assert.Equal(0, loads);
		Run(1, 1);
		Assert.Equal(2 * width, Engine.Drawn[2].position.width, 3);
		// By 7 seconds of the 8-second load, scene 1 has been loaded once; the loading object
		// remains at 8 seconds and is gone at 9, with no second load.
		Run(5, 1);
		Assert.Equal(1, loads);
		Run(1, 1);
		Assert.Equal(1, Count("loading"));
		Run(1, 1);
		Assert.Equal(1, loads);
		Assert.Equal(0, Count("loading"));
	}

	[Theory]
	[InlineData(0, 50, false, false)]
	[InlineData(0, 60, true, false)]
	[InlineData(0, 61, true, true)]
	[InlineData(1, 0, true, true)]
	public void ThemeLocksOpenAboveEachTier(int unlockAll, int levelCount, bool tierTwo, bool tierThree)
	{
		PlayerPrefs.SetInt("level", unlockAll);
		PlayerPrefs.SetInt("levelCount", levelCount);
		LokedUnlokedTheme theme = Make<LokedUnlokedTheme>("themes");
		GameObject[] locks = new GameObject[6];
		for (int i = 0; i < 6; i++)
			locks[i] = new GameObject("lock" + i);
		// The first three locks belong to tier two and the last three to tier three, matching the
		// i < 3 check below.
		theme._themeLokedGameObject12 = locks[0];
		theme._themeLokedGameObject22 = locks[1];
		theme._themeLokedGameObject32 = locks[2];
		theme._themeLokedGameObject13 = locks[3];
		theme._themeLokedGameObject23 = locks[4];
		theme._themeLokedGameObject33 = locks[5];
		Run(1);
		Assert.Equal(eEXTERNAL_REQ_TYPE.Show_Banner_Top_Ads, ExternalInterfaceHandler.Instance._banner);
		for (int i = 0; i < 6; i++)
			Assert.Equal(!(i < 3 ? tierTwo : tierThree), locks[i].activeSelf);
		Assert.Equal(tierTwo, theme._themeUnloked2);
		Assert.Equal(tierThree, theme._themeUnloked3);
	}

	[Fact]
	public void ResetButtonZeroesOnlyTheProgressKeys()
	{
		PlayerPrefs.SetInt("levelCount", 7);
		PlayerPrefs.SetInt("totalRestCoin", 30);
		PlayerPrefs.SetFloat("totalcoinsInsertedInThisLevel", 4.5f);
		PlayerPrefs.SetInt("Upgrate1", 3);
		Make<Reset>("reset");
		Run(1);
		// A tap at y 100 misses the button; a tap at y 20 hits it and zeroes the progress keys,
		// while Upgrate1 keeps its 3.
		Tap(10, 100);
		Assert.Equal(7, PlayerPrefs.GetInt("levelCount"));
		Tap(10, 20);
		Assert.Equal(0, PlayerPrefs.GetInt("levelCount"));
		Assert.Equal(0, PlayerPrefs.GetInt("totalRestCoin"));
		Assert.Equal(0f, PlayerPrefs.GetFloat("totalcoinsInsertedInThisLevel"));
		Assert.Equal(3, PlayerPrefs.GetInt("Upgrate1"));
	}

	[Theory]
	[InlineData(2940, 1100, 0.25f, 0f, 0.5f, 1f, 2f)]
	[InlineData(735, 1100, 0f, 0.25f, 1f, 0.5f, 1f)]
	public void ScreenFittingKeepsTheDesignAspect(int width, int height, float x, float y, float w, float h, float ratio)
	{
		Engine.SetScreen(width, height);
		ResizingViewport viewport = Make<ResizingViewport>("Main Camera");
		ResizingGUIText label = Make<ResizingGUIText>("label");
		label.guiText.pixelOffset = new Vector2(10, 20);
		Run(2);
		Assert.Equal(new Rect(x, y, w, h), viewport.camera.rect);
		Assert.Equal(new Vector2(10 * ratio, 20 * ratio), label.guiText.pixelOffset);
	}

	[Theory]
	[InlineData(1, false)]
	[InlineData(0, true)]
	public void TutorialTextHidesOnceRead(int read, bool shown)
	{
		// A text value of 1 means read, so the text is hidden; 0 leaves it shown.
		PlayerPrefs.SetInt("text", read);
		DestroyTest tutorial = Make<DestroyTest>("tutorial");
		tutorial._text = new GameObject("text").transform;
		Run(1);
		Assert.Equal(shown, tutorial._text.gameObject.activeSelf);
	}
}
