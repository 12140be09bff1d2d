/*
 * Drives the level GUI through GameScene: each test loads a level, sends button messages and
 * advances frames, then checks the active windows and what Player, AppTimer and PlayerPrefs hold.
 * Player and PlayerPrefs outlive each test, so tests set the values they rely on.
 */
using TimeManagerEngine;
using UnityEngine;
using Xunit;

// The level GUI's jobs, through the scene as the start loads it. One class, since the game's state
// is static and its tests must not run at once.
public class GameGUIManagerTests
{
	static GameScene Load(int level, int stars)
	{
		Player.I.CurrentLevel = level;
		Player.I.currStarsAmount = stars;
		GameScene scene = new GameScene();
		// The first frame sends Start.
		GameScene.Run(1f / 60f);
		return scene;
	}

	/// <summary>
	/// These meet exactly the amounts 10 and 1 that GameScene gives TaskManager, so the second call
	/// completes every task.
	/// </summary>
	static void FinishTasks(GameScene scene)
	{
		scene.Send("TaskManager AddTaskProgress gather_food 10");
		scene.Send("TaskManager AddTaskProgress build_worker_house01 1");
	}

	/// <summary>
	/// Clears levelAsked first, so the result is only a load asked for by the message or during the
	/// next second, or null.
	/// </summary>
	static string Leave(GameScene scene, string line)
	{
		Application.levelAsked = null;
		scene.Send(line);
		GameScene.Run(1f);
		return Application.levelAsked;
	}

	[Fact]
	public void LevelStartFadesInThenOpensStartPanel()
	{
		// After the one loading frame, nothing is shown at half a second, and only StartPanel is
		// shown by one second.
		GameScene scene = Load(3, 0);
		GameScene.Run(0.5f);
		Assert.Equal("", scene.Shown());
		GameScene.Run(0.5f);
		Assert.Equal("StartPanel", scene.Shown());
	}

	[Fact]
	public void ShowGamePanelBlocksTheUIThenOpensStartMessage()
	{
		// The blocker stays on for at least 0.8 seconds. It goes off, with StartMessage shown, by
		// one second.
		GameScene scene = Load(3, 0);
		scene.Send("GameGUIManager ShowGamePanel");
		GameScene.Run(0.8f);
		Assert.True(scene.uiBlocker.activeSelf);
		Assert.DoesNotContain("StartMessage", scene.Shown());
		GameScene.Run(0.2f);
		Assert.False(scene.uiBlocker.activeSelf);
		Assert.Contains("StartMessage", scene.Shown());
	}

	[Fact]
	public void PauseShowsPausePanelAndStopsGameTime()
	{
		GameScene scene = Load(3, 0);
		scene.Send("GameGUIManager OpenPausePanel");
		Assert.Equal("PausePanel", scene.Shown());
		Assert.Equal(0f, AppTimer.Instance.gameTimeScale);
	}

	[Fact]
	public void FinishedTasksSaveTheBestResultThenOpenFinishPanel()
	{
		// Level 49 is index 48: the stored 3 beats this play's 2 stars, MaxAvailableLevel becomes
		// 50, and both reach PlayerPrefs. FinishPanel appears between 1.5 and 2.5 seconds later.
		GameScene scene = Load(49, 2);
		Player.I.levelStars[48] = 3;
		FinishTasks(scene);
		Assert.Equal(3, Player.I.levelStars[48]);
		Assert.Equal(50, Player.I.MaxAvailableLevel);
		Assert.Equal("3", PlayerPrefs.GetString("levelStars", null).Split(',')[48]);
		Assert.Equal(50, PlayerPrefs.GetInt("MaxAvailableLevel", 0));
		GameScene.Run(1.5f);
		Assert.DoesNotContain("FinishPanel", scene.Shown());
		GameScene.Run(1f);
		Assert.Contains("FinishPanel", scene.Shown());
	}

	[Fact]
	public void LeavingRestartsOrGoesThroughLoader()
	{
		// With Comics02 unseen, the first MoveToGame False goes through Loader to it, and the next
		// goes to MetaMap. MoveToGame with its default restarts the loaded level.
		GameScene scene = Load(13, 0);
		Player.I.comicsShowed[1] = 0;
		Assert.Equal(Application.loadedLevel.ToString(), Leave(scene, "GameGUIManager MoveToGame"));
		Assert.Equal("Loader", Leave(scene, "GameGUIManager MoveToGame False"));
		Assert.Equal("Comics02", Player.I.NextScene);
		Leave(scene, "GameGUIManager MoveToGame False");
		Assert.Equal("MetaMap", Player.I.NextScene);
		Assert.Equal("Loader", Leave(scene, "GameGUIManager MoveToMainMenu"));
		Assert.Equal("MainMenu", Player.I.NextScene);
		Assert.Equal("Loader", Leave(scene, "GameGUIManager MoveToMetaMap"));
		Assert.Equal("MetaMap", Player.I.NextScene);
	}

	[Fact]
	public void TutorialButtonFollowsTheSettingAndTheLevel()
	{
		// Level 13 has a tutorial, so the button shows and its label follows the setting without a
		// reload. Level 3 has none.
		Player.I.TutorialEnabled = true;
		GameScene scene = Load(13, 0);
		Assert.True(scene.tutorialButton.activeSelf);
		Assert.Equal("Disable tutorial", scene.tutorialLabel.text);
		Player.I.TutorialEnabled = false;
		Assert.Equal("Enable tutorial", scene.tutorialLabel.text);
		Assert.False(Load(3, 0).tutorialButton.activeSelf);
	}

	[Fact]
	public void TutorialToggleGoesThroughConfirmPanel()
	{
		// No leaves the setting on and Yes turns it off. Either answer closes the panel.
		Player.I.TutorialEnabled = true;
		GameScene scene = Load(13, 0);
		scene.Send("GameGUIManager OnChangeTutorialEnabledButton_clicked");
		Assert.Equal("ConfirmPanel", scene.Shown());
		scene.Send("ConfirmPanel OnNoButton_clicked");
		Assert.True(Player.I.TutorialEnabled);
		Assert.Equal("", scene.Shown());
		scene.Send("GameGUIManager OnChangeTutorialEnabledButton_clicked");
		scene.Send("ConfirmPanel OnYesButton_clicked");
		Assert.False(Player.I.TutorialEnabled);
		Assert.Equal("", scene.Shown());
	}

	[Fact]
	public void ReplayingAnEarlyLevelNeverLowersMaxAvailableLevel()
	{
		// Replaying level 5 stores its 2 stars while MaxAvailableLevel stays at 30.
		GameScene scene = Load(5, 2);
		Player.I.levelStars[4] = 0;
		Player.I.MaxAvailableLevel = 30;
		int max = Player.I.MaxAvailableLevel;
		FinishTasks(scene);
		Assert.Equal(2, Player.I.levelStars[4]);
		Assert.Equal(max, Player.I.MaxAvailableLevel);
	}

	[Fact]
	public void LevelFinishesOnceAndOnlyWhenEveryTaskReachesItsAmount()
	{
		// With 9 food, one task is short. The tenth unit finishes the level and raises the
		// blocker, and progress after that does not raise it again.
		GameScene scene = Load(3, 0);
		scene.Send("TaskManager AddTaskProgress gather_food 9");
		scene.Send("TaskManager AddTaskProgress build_worker_house01 1");
		Assert.False(scene.uiBlocker.activeSelf);
		scene.Send("TaskManager AddTaskProgress gather_food 1");
		Assert.True(scene.uiBlocker.activeSelf);
		GameGUIManager.Instance.UIBlockerSetActive(false);
		scene.Send("TaskManager AddTaskProgress gather_food 1");
		Assert.False(scene.uiBlocker.activeSelf);
	}

	[Fact]
	public void WindowManagerHidesOthersChangesWindowAndKeepsTheModalShadow()
	{
		// A modal PausePanel keeps the shadow on under a plain StartMessage. Hiding the others for
		// FinishPanel empties the modal set. ChangeWndTo then hides the last shown PausePanel but
		// leaves FinishPanel, listed after StartPanel in array order.
		GameScene scene = Load(3, 0);
		wqWindowManager windows = GameGUIManager.Instance.windowManager;
		windows.ShowWnd("PausePanel", false, false, true);
		windows.ShowWnd("StartMessage", false, false, false);
		Assert.True(scene.modalShadow.activeSelf);
		windows.ShowWnd("FinishPanel", false, true, false);
		Assert.Equal("FinishPanel", scene.Shown());
		Assert.False(scene.modalShadow.activeSelf);
		windows.ShowWnd("PausePanel", false, false, false);
		windows.ChangeWndTo("StartPanel", false, false, true);
		Assert.Equal("StartPanel FinishPanel", scene.Shown());
		Assert.True(scene.modalShadow.activeSelf);
	}

	[Fact]
	public void UnknownLocalizationKeyComesBackAsItself()
	{
		Assert.Equal("no_such_key", LocalizationManager.GetLocalizedString("no_such_key"));
	}
}
