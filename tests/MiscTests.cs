/*
 * Checks small standalone behaviours one component at a time. Each test builds its objects with
 * Make and Prefab and steps frames with Run at the default 0.1 seconds each. It then reads back
 * PlayerPrefs, active flags, transforms, clone counts or the labels the engine recorded. SceneTest
 * clears the engine and PlayerPrefs before each test, so every expected value follows from what
 * the test itself sets up.
 */
using UnityEngine;
using Xunit;

public class MiscTests : SceneTest
{
	[Fact]
	public void GameHandlerSavesTheLevelShowsFirstOnceAndCountsPlayTime()
	{
		GameHandler handler = Make<GameHandler>("Game Handler");
		handler._gameLevel = GameHandler.Game.third;
		handler._first = new GameObject("first").transform;
		handler._first.gameObject.SetActive(false);
		handler._active = true;
		// Five frames of 0.1 seconds give the 0.5 seconds of play time checked below, and the
		// level value third is expected to be saved as 3.
		Run(5);
		Assert.Equal(3, PlayerPrefs.GetInt("valueOfLevelCome"));
		Assert.True(handler._first.gameObject.activeSelf);
		// Hiding first again lets the paused run show whether it is shown a second time; while
		// pause is set it must stay hidden and the play time must not grow.
		handler._first.gameObject.SetActive(false);
		Assert.Equal(0.5f, handler._totalGamePlayTime, 3);
		handler.pause = true;
		Run(5);
		Assert.False(handler._first.gameObject.activeSelf);
		Assert.Equal(0.5f, handler._totalGamePlayTime, 3);
	}

	[Theory]
	[InlineData(RuntimePlatform.WindowsEditor, 3)]
	[InlineData(RuntimePlatform.Android, 2)]
	[InlineData(RuntimePlatform.LinuxPlayer, 1)]
	public void FrameCounterSetsQualityAndShowsTheFrameRate(RuntimePlatform platform, int quality)
	{
		// Starting from level 1 means each expected level is a change the counter has to make for
		// that platform.
		QualitySettings.SetQualityLevel(1, true);
		Engine.SetPlatform(platform);
		Make<NewBehaviourScript>("fps");
		// After seven frames the counter is expected to have drawn exactly one label.
		Run(7);
		Assert.Equal(quality, QualitySettings.GetQualityLevel());
		Assert.Equal(60, Application.targetFrameRate);
		Assert.Equal(4, QualitySettings.antiAliasing);
		Assert.Equal(new[] { "11" }, Engine.Labels);
	}

	[Fact]
	public void FirstLoadGivesABonusPowerUpSavedOnPauseAndQuit()
	{
		PowerUp1 powerUp = Make<PowerUp1>("power up");
		// With PlayerPrefs empty, the first load is expected to grant one power-up.
		Run(1);
		Assert.Equal(1, powerUp._noOfPowerUp1);
		Engine.Send("OnApplicationPause", true);
		Assert.Equal(1, PlayerPrefs.GetInt("PowerUp1"));
		// Changing the count between the pause and the quit shows that quitting saves the current
		// count again rather than keeping the value saved on pause.
		powerUp._noOfPowerUp1 = 4;
		Engine.Send("OnApplicationQuit");
		Assert.Equal(4, PlayerPrefs.GetInt("PowerUp1"));
		// A second instance reads the saved 4, as a fresh load would.
		PowerUp1 nextLoad = Make<PowerUp1>("next load");
		Run(1);
		Assert.Equal(4, nextLoad._noOfPowerUp1);
	}

	[Fact]
	public void OneBackgroundSoundPlaysEachInterval()
	{
		RandomSoundGenerate sounds = Make<RandomSoundGenerate>("sounds");
		sounds._timeInterval = 1;
		sounds._bgSound = new GameObject[7];
		for (int i = 0; i < 7; i++)
			sounds._bgSound[i] = Prefab("sound");
		// 25 frames of 0.1 seconds cover 2.5 seconds, which holds two full one-second intervals,
		// so two sound clones are expected; Engine.Seed(7) makes the random picks repeat between
		// runs.
		Run(25);
		Assert.Equal(2, Count("sound(Clone)"));
	}

	[Fact]
	public void OnlyTheFirstCollisionPlaysTheCoinSound()
	{
		ParticlesWithCoins coin = Make<ParticlesWithCoins>("coin");
		coin._coinSound = Prefab("coin sound");
		Run(1);
		// A second collision a frame later must not spawn another sound clone.
		Engine.Collide(coin.gameObject);
		Run(1);
		Engine.Collide(coin.gameObject);
		Assert.Equal(1, Count("coin sound(Clone)"));
	}

	[Fact]
	public void MoversMoveAsTheirCommentsSay()
	{
		Transform spinner = Make<RotateObject>("spinner").transform;
		RotateSlotInvirnment drum = Make<RotateSlotInvirnment>("drum");
		TopAndDown bobber = Make<TopAndDown>("bobber");
		bobber._timeInterval = 0.95f;
		Transform reel = Make<SlotTranslate>("reel").transform;
		GuiRotate circle = Make<GuiRotate>("Circle");
		GuiRotate still = Make<GuiRotate>("still");
		still._loadLevelImage = GuiRotate.CanRotate.OFF;
		// Eight frames are 0.8 seconds, so each rotation is speed times 0.8; the spinner's 40
		// degrees means 50 degrees per second, and the reel's -1600 means 2000 units per second
		// downward.
		Run(8);
		Assert.Equal(40f, spinner.rotation.eulerAngles.y);
		Assert.Equal(drum._speed * 0.8f, drum.transform.rotation.eulerAngles.x, 3);
		Assert.Equal(-1600f, reel.position.y, 1);
		Assert.Equal(-circle._speed * 0.8f, circle.transform.rotation.eulerAngles.z, 3);
		Assert.Equal(0f, still.transform.rotation.eulerAngles.z);
		// One frame later the reel is expected back at 0 rather than moving on to -1800.
		Run(1);
		Assert.Equal(0f, reel.position.y);
		Run(1);
		// At 1.0 seconds the bobber, with its 0.95-second interval, is expected at 0.05, and at
		// half that after five more frames.
		Assert.Equal(0.05f, bobber.transform.position.y, 4);
		Run(5);
		Assert.Equal(0.025f, bobber.transform.position.y, 4);
	}
}
