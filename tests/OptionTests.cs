/*
 * Drives the options screen through taps on GUI buttons and Escape presses. It checks the saved
 * sound and FX flags, which button of each pair is visible, the banner request, the game state in
 * GameHandler.instance and which page prefabs get cloned. OptionScene builds the scene every test
 * shares, and TapItem turns an item name into a screen point inside that item's rectangle. Most
 * tests run one frame before the first tap so the manager can settle, and one test shows that
 * earlier taps do nothing.
 */
using UnityEngine;
using Xunit;

public class OptionTests : SceneTest
{
	/// <summary>
	/// Order matters: an item's index sets both its rectangle in OptionScene and the point TapItem
	/// presses, and the first four items become children of the manager.
	/// </summary>
	static readonly string[] Items = { "OnSound", "OffSound", "OnFX", "OffFX", "back from option", "back from optionLevel", "player stats" };

	// The option page and its manager are apart, as the menu makes them from two prefabs; the
	// manager's prefab holds the sound and FX buttons it points at, one of each pair hidden.
	static OptionPageManage OptionScene()
	{
		// Game state 2 with the Circle set to OFF is the starting point; going back to the main
		// page is expected to change these to state 1 and ON.
		Make<GameHandler>("Game Handler")._gameState = 2;
		Make<GuiRotate>("Circle")._loadLevelImage = GuiRotate.CanRotate.OFF;
		OptionPageManage option = Make<OptionPageManage>("ScreenManager Option(Clone)");
		Transform page = new GameObject("Option Page(Clone)").transform;
		for (int i = 0; i < Items.Length; i++)
		{
			GUIItemButton item = Make<GUIItemButton>(Items[i]);
			// Rectangles are 40 tall and 50 apart, so item i spans y from 50i to 50i + 40, counted
			// from the top.
			item._area = new Rect(0, 50 * i, 100, 40);
			// Indexes 0 to 3 are the sound and FX buttons and go under the manager; the rest go
			// under the page object.
			item.transform.parent = i < 4 ? option.transform : page;
		}
		option._soundOn = GameObject.Find("OnSound").transform;
		option._soundOff = GameObject.Find("OffSound").transform;
		option._fxOn = GameObject.Find("OnFX").transform;
		option._fxOff = GameObject.Find("OffFX").transform;
		// Sound and FX start on, so only the On button of each pair is visible.
		option._soundOff.gameObject.SetActive(false);
		option._fxOff.gameObject.SetActive(false);
		option._mainPageScreen = Prefab("main page").transform;
		option._statsPageScreen = Prefab("stats page").transform;
		option._pauseImage = Prefab("pause image").transform;
		option._bgForStatsPage = Prefab("stats bg").transform;
		option._clickSound = Prefab("click");
		return option;
	}

	static void TapItem(string name)
	{
		// GUI rectangles count y from the top and Tap counts from the bottom, so this converts
		// with a height of 550 and presses 20 below the item's top edge; for OffSound, at index 1,
		// y is 550 - 70 = 480.
		Tap(50, 550 - (50 * System.Array.IndexOf(Items, name) + 20));
	}

	[Fact]
	public void OptionsSaveSoundAndFXAndGoBackToTheMainPage()
	{
		OptionPageManage option = OptionScene();
		Run(1);
		// After one frame the options page is expected to request a bottom banner, changing the
		// hidden banner that SceneTest sets at the start.
		Assert.Equal(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads, ExternalInterfaceHandler.Instance._banner);
		// Tapping the visible On button saves 1, swaps the pair and mutes the listener; tapping
		// Off reverses all three.
		TapItem("OnSound");
		Run(1);
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.False(option._soundOn.gameObject.activeSelf);
		Assert.True(option._soundOff.gameObject.activeSelf);
		Assert.Equal(0f, AudioListener.volume);
		TapItem("OffSound");
		Run(1);
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.True(option._soundOn.gameObject.activeSelf);
		Assert.False(option._soundOff.gameObject.activeSelf);
		Assert.Equal(1f, AudioListener.volume);
		TapItem("OnFX");
		Run(1);
		Assert.Equal(1, PlayerPrefs.GetInt("fx"));
		Assert.False(option._fxOn.gameObject.activeSelf);
		Assert.True(option._fxOff.gameObject.activeSelf);
		TapItem("OffFX");
		Run(1);
		Assert.Equal(0, PlayerPrefs.GetInt("fx"));
		Assert.True(option._fxOn.gameObject.activeSelf);
		Assert.False(option._fxOff.gameObject.activeSelf);
		// One click sound per tap, and there have been four taps so far.
		Assert.Equal(4, Count("click(Clone)"));
		// No Run follows, so the back tap's effects must be complete within the tap's own frame.
		TapItem("back from option");
		Assert.Equal(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, ExternalInterfaceHandler.Instance._banner);
		Assert.Equal(GuiRotate.CanRotate.ON, GameObject.Find("Circle").GetComponent<GuiRotate>()._loadLevelImage);
		Assert.Equal(1, GameHandler.instance._gameState);
		// Both the manager and the separate page object must be gone.
		Assert.Equal(0, Count("ScreenManager Option(Clone)") + Count("Option Page(Clone)"));
		Assert.Equal(1, Count("main page(Clone)"));
	}

	[Fact]
	public void TapsBeforeTheManagerIsSettledAreIgnored()
	{
		OptionPageManage option = OptionScene();
		GUIItem onSound = option._soundOn.GetComponent<GUIItem>();
		// Called directly, before any frame has run, so the manager has not started yet and must
		// ignore the selection.
		option.OnSelectedEvent(onSound);
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Run(1);
		option.OnSelectedEvent(onSound);
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
	}

	[Fact]
	public void LevelBackShowsThePauseImageAndStatsOpenTheStatsPage()
	{
		OptionScene();
		Run(1);
		// From state 4 this back button is expected to show the pause image and leave state 2.
		GameHandler.instance._gameState = 4;
		TapItem("back from optionLevel");
		Assert.Equal(1, Count("pause image(Clone)"));
		Assert.Equal(2, GameHandler.instance._gameState);
		TapItem("player stats");
		Assert.Equal(0, Count("ScreenManager Option(Clone)") + Count("Option Page(Clone)"));
		Assert.Equal(1, Count("stats page(Clone)"));
		Assert.Equal(0.5f, GameObject.Find("stats bg(Clone)").transform.position.x);
	}

	[Fact]
	public void EscapeOnTheMainMenuOptionsGoesBackToTheMainPage()
	{
		OptionScene();
		Run(1);
		// Escape is held through the next frame; with the state-2 scene from OptionScene, it is
		// expected to go back to the main page.
		Engine.HoldKey(KeyCode.Escape);
		Run(1);
		Assert.Equal(1, GameHandler.instance._gameState);
		Assert.Equal(GuiRotate.CanRotate.ON, GameObject.Find("Circle").GetComponent<GuiRotate>()._loadLevelImage);
		Assert.Equal(1, Count("main page(Clone)"));
		Assert.Equal(0, Count("ScreenManager Option(Clone)"));
	}

	[Fact]
	public void EscapeInALevelActsOncePerInterval()
	{
		// With loaded level 2, Escape acts only after an interval has passed.
		Engine.SetLoadedLevel(2);
		OptionScene();
		Run(1);
		GameHandler.instance._gameState = 1;
		Engine.HoldKey(KeyCode.Escape);
		// The first press comes 0.1 seconds after start and is ignored; 20 more frames, or 2
		// seconds, later, a press opens the pause image.
		Run(1);
		Assert.Equal(0, Count("pause image(Clone)"));
		Run(20);
		Engine.HoldKey(KeyCode.Escape);
		Run(1);
		Assert.Equal(1, Count("pause image(Clone)"));
		Assert.Equal(2, GameHandler.instance._gameState);
		GameHandler.instance._gameState = 1;
		// An immediate repeat is ignored again, leaving state 1 and a single pause image.
		Engine.HoldKey(KeyCode.Escape);
		Run(1);
		Assert.Equal(1, Count("pause image(Clone)"));
		Assert.Equal(1, GameHandler.instance._gameState);
		// Level 1 with state 4 behaves the same way: ignored at once, then accepted after another
		// 2 seconds.
		Engine.SetLoadedLevel(1);
		GameHandler.instance._gameState = 4;
		Engine.HoldKey(KeyCode.Escape);
		Run(1);
		Assert.Equal(1, Count("pause image(Clone)"));
		Run(20);
		Engine.HoldKey(KeyCode.Escape);
		Run(1);
		Assert.Equal(2, Count("pause image(Clone)"));
		Assert.Equal(2, GameHandler.instance._gameState);
	}

	[Fact]
	public void DelayedButtonTakesTapsOnlyAfterItsInterval()
	{
		OptionPageManage option = OptionScene();
		// The button starts disabled, so only the banner component can enable it.
		option._soundOn.GetComponent<GUIItemButton>().enabled = false;
		CallFullScreenBanner banner = Make<CallFullScreenBanner>("banner");
		banner._guiButton = option._soundOn;
		Run(1);
		// Tapped 0.1 seconds in, the disabled button saves nothing; five frames later it is
		// enabled and the same tap saves 1.
		TapItem("OnSound");
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Run(5);
		Assert.True(option._soundOn.GetComponent<GUIItemButton>().enabled);
		TapItem("OnSound");
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
	}
}
