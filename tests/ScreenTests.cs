using UnityEngine;
using Xunit;

public class ScreenTests : SceneTest
{
	[Fact]
	public void MainMenuSetsTheVolumeAndMakesTheOfflineManagerOnce()
	{
		GameObject manager = Prefab("CoinGenerationCheck");
		manager.AddComponent<CoinGenerationCheck>();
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
		Engine.SceneBuilders[1] = () => loads++;
		ExternalInterfaceHandler.Instance._banner = eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads;
		LoadingScreen loading = Make<LoadingScreen>("loading");
		loading.loadTime = 8;
		loading.loadingScreen = new Texture2D(1, 1);
		loading.loadingBarBG = new Texture2D(1, 1);
		loading.loadingBar = new Texture2D(1, 1);
		loading.loadingBarWidth = 100;
		Run(1, 1);
		Assert.Equal(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, ExternalInterfaceHandler.Instance._banner);
		Assert.Equal(new[] { loading.loadingScreen, loading.loadingBarBG, loading.loadingBar }, Engine.Drawn.ConvertAll(d => d.image));
		float width = Engine.Drawn[2].position.width;
		Assert.Equal(0, loads);
		Run(1, 1);
		Assert.Equal(2 * width, Engine.Drawn[2].position.width, 3);
		Run(5, 1);
		Assert.Equal(1, loads);
		Run(1, 1);
		Assert.Equal(1, Count("loading"));
		Run(1, 1);
		Assert.Equal(1, loads);
		Assert.Equal(0, Count("loading"));
	}
}
