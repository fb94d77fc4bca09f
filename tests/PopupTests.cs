/*
 * Opens each pop-up through its show flag with World.Popup, which gives it the child objects the
 * prefab would hold. It then checks the texts, the saved settings and the effects on time scale,
 * on the in-game interface and on the title screen. Buttons are pressed by World.Click at the
 * button's position; Layout spaces buttons three units apart so each click finds one collider.
 * Pop-ups close over ten frames, so each test advances that many before checking that a pop-up is
 * gone.
 */
using UnityEngine;
using Xunit;

public class PopupTests
{
	[Fact]
	public void ResultPopupsShowTheirTextsInTheSavedLanguageAndHideTheInterface()
	{
		World.Start();
		SaveManager.Save(SaveManager.SavedItems.Lang, "French");
		World.Restart();
		World.LoadLevel("Level3");
		// The clock is expected to show 01:05 after 65 frames at timeScale 20. The damage text is
		// expected to read 73, not 74, so life is truncated rather than rounded.
		CarController.life = 73.6f;
		ProjectReferences.totalBulets = 12;
		Time.timeScale = 20f;
		World.Frames(65);
		Time.timeScale = 1f;
		ProjectReferences.showLevelCompletePopup = true;
		World.Popup("PopupLevelComplete", "TimeText", "DamageText", "AmmoText", "Text_LevelComplete", "Text_Congrats", "Text_Continue", "Text_Restart");
		Assert.Equal("01:05", World.Text("TimeText"));
		Assert.Equal("73", World.Text("DamageText"));
		Assert.Equal("12", World.Text("AmmoText"));
		Assert.Equal("NIVEAU TERMINÉ", World.Text("Text_LevelComplete"));
		Assert.Equal("RECOMMENCER", World.Text("Text_Restart"));
		// A level-complete pop-up hides the in-game interface.
		Assert.False(ProjectReferences.InGameInterfaceRef.gameObject.activeSelf);

		ProjectReferences.showLevelFailedPopup = true;
		World.Popup("PopupLevelFailed", "Text_LevelFailed", "Text_Congrats", "Text_MainMenu", "Text_Restart");
		Assert.Equal("NIVEAU ÉCHOUÉ", World.Text("Text_LevelFailed"));
		Assert.Equal("MENU PRINCIPAL", World.Text("Text_MainMenu"));
		// The main menu text in French is expected to use the Gui font with a character size below
		// 1.
		Assert.True(GameObject.Find("Text_MainMenu").GetComponent<TextMesh>().characterSize < 1f);
		Assert.Equal("Gui", GameObject.Find("Text_MainMenu").GetComponent<TextMesh>().font.name);
	}

	[Fact]
	public void CongratulationsAndTheSpecialCaseUseTheirOwnTexts()
	{
		World.Start();
		World.LoadLevel("Level15");
		ProjectReferences.showGameCompletePopup = true;
		World.Popup("PopupCongratulations", "Text_PopupName", "Text_Congrats", "Text_Congrats2", "Text_MainMenu");
		Assert.Equal("CONGRATULATIONS", World.Text("Text_PopupName"));
		Assert.Equal("THANKS FOR PLAYING", World.Text("Text_Congrats2"));
		Assert.False(ProjectReferences.InGameInterfaceRef.gameObject.activeSelf);
		Object.Destroy(GameObject.Find("PopupCongratulations"));

		// The interface is turned back on first, so the check at the end shows that the
		// special-case pop-up leaves it visible, unlike the other result pop-ups.
		ProjectReferences.InGameInterfaceRef.EnableInGameInterface();
		ProjectReferences.showLevelCompletePopup_cazSpecial = true;
		World.Popup("PopupLevelFailed_CazSpecial", "Text_LevelFailed", "Text_Congrats", "Text_MainMenu");
		Assert.Equal("LEVEL COMPLETE", World.Text("Text_LevelFailed"));
		Assert.Equal("THE TRUCK DID NOT MAKE IT", World.Text("Text_Congrats"));
		Assert.True(ProjectReferences.InGameInterfaceRef.gameObject.activeSelf);
	}

	static void OpenInGameMenu()
	{
		ProjectReferences.showInGamePopup = true;
		World.Popup("PopupInGame", "Text_Menu", "Text_MainMenu", "Text_Restart", "Volume_Music", "Volume_SFX", "Resume", "Restart", "Menu");
	}

	[Fact]
	public void TheInGameMenuPausesAndResumesRestartsOrLeavesTheLevel()
	{
		World.Start();
		World.LoadLevel("Level2");
		OpenInGameMenu();
		Assert.Equal(0f, Time.timeScale);
		// The open in-game menu must stop time, stand at a height of 100 and hide the interface.
		Assert.Equal(100f, GameObject.Find("PopupInGame").transform.position.y);
		Assert.False(ProjectReferences.InGameInterfaceRef.gameObject.activeSelf);
		// Escape must close the menu the same way the Resume button does, with time restored and
		// the interface back.
		EngineHost.PressKey(KeyCode.Escape);
		World.Frames(10);
		Assert.False(GameObject.Find("PopupInGame"));
		Assert.Equal(1f, Time.timeScale);
		Assert.True(ProjectReferences.InGameInterfaceRef.gameObject.activeSelf);

		OpenInGameMenu();
		World.Click("Resume");
		World.Frames(10);
		Assert.Equal(1f, Time.timeScale);

		OpenInGameMenu();
		GameObject hud = ProjectReferences.InGameInterfaceRef.gameObject;
		World.Click("Restart");
		World.Frames(10);
		Assert.Equal("Level2", Application.loadedLevelName);
		// Restart reloads Level2 and the old interface object is destroyed with the level, so a
		// new HUD is added before the menu is opened again.
		Assert.False(hud);
		Assert.Equal(1f, Time.timeScale);

		new GameObject("HUD").AddComponent<InGameInterface>();
		OpenInGameMenu();
		World.Click("Menu");
		World.Frames(10);
		// The Menu button unloads to Empty, shows the story screen and must also restore the time
		// scale.
		Assert.Equal("Empty", Application.loadedLevelName);
		Assert.True(GameObject.Find("StoryScreen"));
		Assert.Equal(1f, Time.timeScale);
	}

	/// <summary>
	/// A bar counts as lit when its Renderer is enabled.
	/// </summary>
	static bool Lit(string bar)
	{
		return GameObject.Find(bar).GetComponent<Renderer>().enabled;
	}

	[Fact]
	public void SettingsChangeAndSaveVolumesLanguageAndQuality()
	{
		World.Start();
		TitleScreenManager title = World.Title();
		World.Click("Settings");
		// The title behaviour is disabled while Settings is open and enabled again when the pop-up
		// closes.
		Assert.False(title.enabled);
		World.Popup("PopupSettings", "Text_Menu", "Volume_Music", "Volume_SFX", "QualityTexture", "Text_SelectedLanguage",
			"Button_MusicUp", "Button_MusicDown", "Button_SfxUp", "Button_SfxDown", "Button_LanguageUp", "Button_LanguageDown",
			"Button_SettingsUp", "Button_SettingsDown", "ClosePopup");
		// Volumes start full, with all five bars lit. Two downs leave bars 1 to 3 lit, and three
		// ups reach a volume of 1, the last one having no room to go higher.
		Assert.True(Lit("music_5"));
		World.Click("Button_MusicDown");
		World.Click("Button_MusicDown");
		Assert.True(Lit("music_3"));
		Assert.False(Lit("music_4"));
		World.Click("Button_MusicUp");
		World.Click("Button_MusicUp");
		World.Click("Button_MusicUp");
		Assert.Equal(1f, SoundManager.musicVolume);
		World.Click("Button_SfxDown");
		Assert.False(Lit("sfx_5"));
		// One step down from full saves 0.8 under FxVolume, so each bar is worth 0.2.
		Assert.Equal(0.8f, PlayerPrefs.GetFloat("FxVolume", 0f), 3);

		// One step up from the start language gives French. Two steps down from French give
		// German, and the final up and down leave German selected for the restart check.
		World.Click("Button_LanguageUp");
		Assert.Equal("French", World.Text("Text_SelectedLanguage"));
		World.Click("Button_LanguageDown");
		World.Click("Button_LanguageDown");
		Assert.Equal("German", World.Text("Text_SelectedLanguage"));
		World.Click("Button_LanguageUp");
		World.Click("Button_LanguageDown");

		QualityTextures sprites = GameObject.Find("QualityTexture").GetComponent<QualityTextures>();
		// Settings up shows the first sprite. Two downs must leave the quality setting at 0, which
		// survives the restart.
		World.Click("Button_SettingsUp");
		Assert.Same(sprites.textures[0], GameObject.Find("QualityTexture").GetComponent<SpriteRenderer>().sprite);
		World.Click("Button_SettingsDown");
		World.Click("Button_SettingsDown");
		Assert.Equal(0, ProjectReferences.qualitySettings);

		World.Click("ClosePopup");
		World.Frames(10);
		Assert.False(GameObject.Find("PopupSettings"));
		Assert.True(title.enabled);

		// A restart on the same save path must read back the sound effects volume, the language
		// and the quality chosen here.
		World.Restart();
		Assert.Equal(0.8f, SoundManager.fxVolume, 3);
		Assert.Equal(SuportedLanguages.German, TextManager.currentLanguage);
		Assert.Equal(0, ProjectReferences.qualitySettings);
	}

	[Fact]
	public void ExitQuitsAndClosePopupGivesTheTitleBack()
	{
		World.Start();
		TitleScreenManager title = World.Title();
		// Escape on an enabled title opens the exit pop-up and disables the title. Closing it must
		// give the title back without asking the application to quit.
		EngineHost.PressKey(KeyCode.Escape);
		Assert.False(title.enabled);
		World.Popup("PopupExit", "Text_Congrats2", "Text_MainMenu", "Exit", "ClosePopup");
		Assert.Equal("EXIT THE GAME?", World.Text("Text_Congrats2"));
		World.Click("ClosePopup");
		World.Frames(10);
		Assert.False(GameObject.Find("PopupExit"));
		Assert.True(title.enabled);
		Assert.False(Application.quitRequested);

		EngineHost.PressKey(KeyCode.Escape);
		World.Popup("PopupExit", "Text_Congrats2", "Text_MainMenu", "Exit", "ClosePopup");
		World.Click("Exit");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void PlayLeavesTheTitleAndADisabledTitleIgnoresEscape()
	{
		World.Start();
		World.Title();
		World.Click("Settings");
		// With Settings open, the title is disabled, so Escape must leave the settings pop-up
		// alone and open no exit pop-up.
		EngineHost.PressKey(KeyCode.Escape);
		Assert.False(GameObject.Find("PopupExit"));
		Assert.True(GameObject.Find("PopupSettings"));

		World.Start();
		World.Title();
		// Play must set fromTitleScreen so that the next decision goes to the story screen and not
		// back to the title.
		World.Click("Play");
		EngineHost.Frame();
		Assert.True(ProjectReferences.fromTitleScreen);
		Assert.True(GameObject.Find("StoryScreen"));
		Assert.False(GameObject.Find("TitleScreen"));
	}

	[Fact]
	public void EndScreenLinksOpenOncePerClickAndBackGoesToLevelSelect()
	{
		World.Start();
		World.Layout<EndGameScript>(new GameObject("EndScreen"), "GooglePlay", "AppStore", "AlmeRel", "MoreGames", "Back");
		foreach (string link in new[] { "GooglePlay", "AppStore", "AlmeRel", "MoreGames" })
		{
			World.Click(link);
			// Each link is clicked once with two frames between clicks. The checks then expect
			// exactly four opened URLs, in click order, and one ExternalLink event per click.
			World.Frames(2);
		}
		Assert.Equal(4, Application.openedURLs.Count);
		Assert.Equal("http://www.moregames.example", Application.openedURLs[3]);
		Assert.Equal(new[] { "Host:", "ExternalLink:GooglePlayEnd", "ExternalLink:AppStoreEnd", "ExternalLink:AlmeRelEnd", "ExternalLink:MoreGamesEnd" }, GA.events);
		World.Click("Back");
		EngineHost.Frame();
		Assert.True(GameObject.Find("LevelSelect"));
	}
}
