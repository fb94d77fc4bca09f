/*
 * Drives GameManager through the World helpers and single EngineHost frames, then reads the
 * ProjectReferences statics to check what it decided. One test covers the first start and saved
 * settings. Others cover the one-shot show flags, the zone and level-progress rules, the story
 * screen, pause handling and which objects outlive a level load. Each test calls World.Start or
 * EngineHost.Reset first, because the state these tests read is static.
 */
using UnityEngine;
using Xunit;

public class GameManagerTests
{
	[Fact]
	public void StartMakesReferencesLoadsSavedSettingsAndShowsTheTitle()
	{
		World.Start();
		SaveManager.Save(SaveManager.SavedItems.MusicVolume, 0.4f);
		SaveManager.Save(SaveManager.SavedItems.Lang, "French");
		// Restart resets the engine but reuses the save path chosen by Start, so the new start
		// reads the music volume and language saved above.
		World.Restart();

		Assert.NotNull(ProjectReferences.AssetsLoaderRef);
		Assert.NotNull(ProjectReferences.GuiCameraRef);
		Assert.True(ProjectReferences.ClickManagerRef.enabled);
		Assert.Equal(0.4f, SoundManager.musicVolume);
		Assert.Equal(SuportedLanguages.French, TextManager.currentLanguage);
		TextMesh mesh = new GameObject("Label").AddComponent<TextMesh>();
		// The French text checked next shows that the saved language reached TextManager and not
		// just the SuportedLanguages value.
		TextManager.GetTextWithFormatedMesh("id_restart", mesh, null, -1f, 0f, true);
		Assert.Equal("Recommencer", mesh.text);
		Assert.True(GameObject.Find("TitleScreen"));
		Assert.Equal(new[] { "Host:" }, GA.events);
	}

	[Fact]
	public void EachFlagLoadsItsScreenOnceAndALoadedLevelIsLeft()
	{
		World.Start();
		// Each row pairs a public static bool on ProjectReferences with the name of the screen
		// object that flag should bring up.
		string[,] flags = {
			{ "showLevelSelect", "LevelSelect" }, { "showStoryScreen", "StoryScreen" }, { "showUpgradesScreen", "Upgrades" },
			{ "showTitleScreen", "TitleScreen" }, { "showLevelCompletePopup", "PopupLevelComplete" },
			{ "showLevelCompletePopup_cazSpecial", "PopupLevelFailed_CazSpecial" }, { "showLevelFailedPopup", "PopupLevelFailed" },
			{ "showGameCompletePopup", "PopupCongratulations" }, { "showInGamePopup", "PopupInGame" },
			{ "showSettingsPopup", "PopupSettings" }, { "showExitPopup", "PopupExit" } };
		for (int i = 0; i < flags.GetLength(0); i++)
		{
			// The flag is found by name through reflection, so renaming one of these fields makes
			// GetField return null and the test fail at run time rather than at compile time.
			typeof(ProjectReferences).GetField(flags[i, 0]).SetValue(null, true);
			EngineHost.Frame();
			// The flag must be cleared within the same frame, so each screen is loaded once and
			// not again on every frame.
			Assert.False((bool)typeof(ProjectReferences).GetField(flags[i, 0]).GetValue(null));
			Assert.Equal(flags[i, 1], GameObject.Find(flags[i, 1]).name);
		}
		// LevelSelect was the first screen shown, so the screens shown after it are expected to
		// have replaced it.
		Assert.False(GameObject.Find("LevelSelect"));

		World.LoadLevel("Level4");
		Assert.Equal("Level4", Application.loadedLevelName);
		Assert.False(GameObject.Find("TitleScreen"));
		Assert.True(GameObject.Find("ScriptsHolder"));

		// Both flags are set before one frame, so that frame must unload the level to Empty and
		// also bring up LevelSelect.
		ProjectReferences.destroyCurrentLevel = true;
		ProjectReferences.showLevelSelect = true;
		EngineHost.Frame();
		Assert.Equal("Empty", Application.loadedLevelName);
		Assert.Null(ProjectReferences.currentLoadedLevel);
		Assert.True(GameObject.Find("LevelSelect"));
	}

	/// <summary>
	/// Gives levels 1 to levels the same recorded time, sets the current level and runs one
	/// decision on a fresh start, so entries from 0 and above levels stay untouched.
	/// </summary>
	static void Times(int levels, float time, int currentLevel)
	{
		World.Start();
		for (int i = 1; i <= levels; i++)
		{
			ProjectReferences.levelTime[i] = time;
		}
		ProjectReferences.currentLevel = currentLevel;
		GameManager.MakeDecision();
	}

	[Fact]
	public void ZonesOpenUnderTheirMaximumAndTheGameCompletesAfterTheLast()
	{
		// Worked case: four levels at 30 with level 4 current should unlock level 5 and go to
		// level select.
		Times(4, 30f, 4);
		Assert.Equal(5, ProjectReferences.playableLevel);
		Assert.True(ProjectReferences.showLevelSelect);

		Times(5, 30f, 5);
		Assert.Equal(6, ProjectReferences.currentLevel);
		Assert.False(ProjectReferences.dontAllowNextZone);

		// The same five levels at 40 instead of 30 must keep level 6 locked, set dontAllowNextZone
		// and show the story screen, so the first zone's limit lies between these totals.
		Times(5, 40f, 5);
		Assert.Equal(5, ProjectReferences.playableLevel);
		Assert.True(ProjectReferences.dontAllowNextZone);
		Assert.True(ProjectReferences.showStoryScreen);

		// Ten levels at 42 still open level 11, so the second zone allows a per-level time that
		// the first zone refuses.
		Times(10, 42f, 3);
		Assert.Equal(11, ProjectReferences.playableLevel);

		Times(15, 42f, 3);
		Assert.False(ProjectReferences.dontAllowNextZone);
		Assert.True(ProjectReferences.showTitleScreen);

		// Finishing level 15 first sends the player to the title without marking the game
		// complete.
		Times(15, 30f, 15);
		Assert.False(ProjectReferences.gameComplete);
		Assert.True(ProjectReferences.showTitleScreen);

		Times(15, 30f, 15);
		ProjectReferences.showTitleScreen = false;
		// Only a second decision, coming from the title screen with its flag cleared, marks the
		// game complete and opens level select.
		ProjectReferences.fromTitleScreen = true;
		GameManager.MakeDecision();
		Assert.True(ProjectReferences.gameComplete);
		Assert.True(ProjectReferences.showLevelSelect);
		Assert.False(ProjectReferences.showTitleScreen);
	}

	[Fact]
	public void TheStoryShowsOnceForLevelsOneTwoSixAndEleven()
	{
		foreach (int level in new[] { 1, 2, 6, 11 })
		{
			// Level 1 has no earlier level, so no times are set and currentLevel starts at 1
			// rather than 0. For 2, 6 and 11, the levels before it get times and the decision
			// should advance currentLevel to the level itself.
			Times(level - 1, 30f, level - 1 == 0 ? 1 : level - 1);
			Assert.Equal(level, ProjectReferences.currentLevel);
			Assert.True(ProjectReferences.showStoryScreen);
			ProjectReferences.showStoryScreen = false;
			// A second decision with the flag cleared must not ask for the story again, so each
			// story screen shows only once.
			GameManager.MakeDecision();
			Assert.False(ProjectReferences.showStoryScreen);
			Assert.True(ProjectReferences.showLevelSelect);
		}
	}

	[Fact]
	public void PauseInALevelAsksForTheInGamePopupUnlessOneIsOpen()
	{
		World.Start();
		// Pausing with no level loaded sets isPause but must not ask for the in-game popup.
		EngineHost.Pause(true);
		Assert.True(ProjectReferences.isPause);
		Assert.False(ProjectReferences.showInGamePopup);

		World.LoadLevel("Level1");
		EngineHost.Pause(false);
		Assert.False(ProjectReferences.showInGamePopup);
		EngineHost.Pause(true);
		Assert.True(ProjectReferences.showInGamePopup);
		// After a frame the popup asked for is open, so the next pause must not ask for another.
		EngineHost.Frame();
		EngineHost.Pause(true);
		Assert.False(ProjectReferences.showInGamePopup);
	}

	[Fact]
	public void OnlyObjectsKeptByDontDestroyOnLoadOutliveALevelLoad()
	{
		// Only the bare engine is reset here, with no program objects, so the check depends on the
		// DontDestroyOnLoad component alone.
		EngineHost.Reset();
		GameObject kept = new GameObject("Kept");
		kept.AddComponent<DontDestroyOnLoad>();
		GameObject left = new GameObject("Left");
		EngineHost.Frame();
		Application.LoadLevel("Level1");
		Assert.True(kept);
		Assert.False(left);
	}
}
