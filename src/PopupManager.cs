/*
 * Drives one popup panel whose kind is picked from its GameObject name in Start: level complete,
 * level failed, congratulations, in-game pause menu, settings, exit, or the special failed
 * variant. Start slides the panel in with a tween and fills its localized texts. Update then polls
 * ClickManager each frame for a released button or Escape, and reacts by the clicked object's
 * name. Closing buttons disable this component, record the choice in currentCLickedButton and
 * start the slide-out tween, which passes ClosePopup as its completion target; ClosePopup acts on
 * the recorded choice and destroys the panel. Settings buttons change volume, language and quality
 * in place and save each change through SaveManager.
 */
using System;
using UnityEngine;

public class PopupManager : MonoBehaviour
{
	/// <summary>
	/// Parent of the music volume bar segments named music_1, music_2 and so on; found in
	/// SettingsActive or InGameMenuActive and required by ChangeMusicBar.
	/// </summary>
	private GameObject volumeMusicHolder;

	/// <summary>
	/// Parent of the sfx_1, sfx_2 and later segments, required by ChangeFXBar.
	/// </summary>
	private GameObject volumeFxHolder;

	/// <summary>
	/// SpriteRenderer that shows the quality level; the sprites on its QualityTextures component
	/// are indexed by ProjectReferences.qualitySettings.
	/// </summary>
	private SpriteRenderer qualituTextureRef;

	/// <summary>
	/// Button that started the closing tween, read by ClosePopup once the tween finishes; it stays
	/// null when a settings or exit popup is closed, so ClosePopup then only restores the title and
	/// destroys the panel.
	/// </summary>
	private string currentCLickedButton;

	/// <summary>
	/// Position of TextManager.currentLanguage within values; the language buttons wrap it around
	/// at both ends.
	/// </summary>
	private int currentLanguageIndex;

	/// <summary>
	/// All SuportedLanguages enum values, filled only in SettingsActive, so the language buttons
	/// rely on this panel having started as PopupSettings.
	/// </summary>
	private Array values;

	/// <summary>
	/// These three flags are set in Start from the popup kind and decide which panels the Resume,
	/// ClosePopup and Escape checks in Update may close.
	/// </summary>
	private bool inGameMenuActive;

	private bool popuExitActive;

	private bool popupSettingsActive;

	private void Start()
	{
		// Places the panel at y 110 and tweens it to y 100 over 0.3 seconds, so it slides in from
		// above; MakeTween runs the reverse move.
		this.gameObject.transform.position = new Vector3(0f, 110f, 0f);
		ProjectReferences.CustomTweenRef.CustomTweenType("MoveTo", this.gameObject, 0f, 100f, 0f, 0.3f, iTween.EaseType.easeOutExpo, false, "OnCompleteTween", null, 0, 0f, string.Empty);
		// The popup kind comes only from the GameObject name, so a panel with any other name falls
		// to the default case and gets no text and no flags.
		switch (this.gameObject.name)
		{
		case "PopupLevelComplete":
			Debug.Log("Level Complete");
			this.LevelComplete();
			// The in-game HUD is hidden for the result popups and the pause menu, but not for the
			// settings, exit or special failed popups.
			ProjectReferences.InGameInterfaceRef.DisableInGameInterface();
			break;
		case "PopupLevelFailed":
			Debug.Log("Level Failed");
			this.LevelFailed();
			ProjectReferences.InGameInterfaceRef.DisableInGameInterface();
			break;
		case "PopupCongratulations":
			Debug.Log("Congratulations");
			this.Congratulations();
			ProjectReferences.InGameInterfaceRef.DisableInGameInterface();
			break;
		case "PopupInGame":
			Debug.Log("In Game Menu");
			this.inGameMenuActive = true;
			this.InGameMenuActive();
			ProjectReferences.InGameInterfaceRef.DisableInGameInterface();
			break;
		case "PopupSettings":
			Debug.Log("In Game Menu");
			this.popupSettingsActive = true;
			this.SettingsActive();
			break;
		case "PopupExit":
			Debug.Log("EXIT");
			this.popuExitActive = true;
			this.ExitActive();
			break;
		case "PopupLevelFailed_CazSpecial":
			Debug.Log("CAZ Specia");
			this.CazSpecialActive();
			break;
		default:
			Debug.Log(this.gameObject.name + " doesn`t exist");
			break;
		}
	}

	private void Update()
	{
		// Runs only while enabled; every closing action sets enabled to false first, so clicks
		// during the slide-out tween are ignored. Each check below reads the last clicked object's
		// name, and Escape counts for both the Resume and the ClosePopup checks.
		if (ProjectReferences.ClickManagerRef.ButtonReleased() || Input.GetKeyDown(KeyCode.Escape))
		{
			Debug.Log(ProjectReferences.ClickManagerRef.GetClickedObjName());
			if (ProjectReferences.ClickManagerRef.GetClickedObjName() == "Restart")
			{
				base.enabled = false;
				Debug.Log("RESTART");
				this.currentCLickedButton = ProjectReferences.ClickManagerRef.GetClickedObjName();
				ProjectReferences.SoundManagerRef.AddFxSound("Button_HUD", 1f, false);
				this.MakeTween();
			}
			if (ProjectReferences.ClickManagerRef.GetClickedObjName() == "Resume" || Input.GetKeyDown(KeyCode.Escape))
			{
				// Escape resumes only when this panel is the in-game menu; on other popups this
				// flag keeps the branch idle.
				if (this.inGameMenuActive)
				{
					Debug.Log("RESUME");
					base.enabled = false;
					this.currentCLickedButton = "Resume";
					ProjectReferences.SoundManagerRef.AddFxSound("Button_HUD", 1f, false);
					this.MakeTween();
				}
			}
			if (ProjectReferences.ClickManagerRef.GetClickedObjName() == "Exit")
			{
				ProjectReferences.SoundManagerRef.AddFxSound("Button_HUD", 1f, false);
				Debug.Log("QUIT");
				Application.Quit();
			}
			if (ProjectReferences.ClickManagerRef.GetClickedObjName() == "ClosePopup" || Input.GetKeyDown(KeyCode.Escape))
			{
				// Settings and exit popups close without setting currentCLickedButton, so
				// ClosePopup takes none of its three actions for them.
				if (this.popuExitActive || this.popupSettingsActive)
				{
					base.enabled = false;
					ProjectReferences.SoundManagerRef.AddFxSound("Button_HUD", 1f, false);
					this.MakeTween();
				}
			}
			if (ProjectReferences.ClickManagerRef.GetClickedObjName() == "Menu")
			{
				base.enabled = false;
				this.currentCLickedButton = ProjectReferences.ClickManagerRef.GetClickedObjName();
				ProjectReferences.SoundManagerRef.AddFxSound("Button_HUD", 1f, false);
				this.MakeTween();
			}
			if (ProjectReferences.ClickManagerRef.GetClickedObjName() == "Button_MusicDown")
			{
				Debug.Log("volume down");
				ProjectReferences.SoundManagerRef.AddFxSound("Button_HUD", 1f, false);
				// Each press moves the volume by 0.2; the bar is redrawn from the resulting
				// SoundManager value, and that value is what gets saved.
				SoundManager.SetMusicVolume(-0.2f);
				this.ChangeMusicBar();
				SaveManager.Save(SaveManager.SavedItems.MusicVolume, SoundManager.musicVolume);
			}
			if (ProjectReferences.ClickManagerRef.GetClickedObjName() == "Button_MusicUp")
			{
				Debug.Log("volume up");
				ProjectReferences.SoundManagerRef.AddFxSound("Button_HUD", 1f, false);
				SoundManager.SetMusicVolume(0.2f);
				this.ChangeMusicBar();
				SaveManager.Save(SaveManager.SavedItems.MusicVolume, SoundManager.musicVolume);
			}
			if (ProjectReferences.ClickManagerRef.GetClickedObjName() == "Button_SfxDown")
			{
				Debug.Log("fx down");
				ProjectReferences.SoundManagerRef.AddFxSound("Button_HUD", 1f, false);
				SoundManager.SetFxVolume(-0.2f);
				this.ChangeFXBar();
				SaveManager.Save(SaveManager.SavedItems.FxVolume, SoundManager.fxVolume);
			}
			if (ProjectReferences.ClickManagerRef.GetClickedObjName() == "Button_SfxUp")
			{
				Debug.Log("fx up");
				ProjectReferences.SoundManagerRef.AddFxSound("Button_HUD", 1f, false);
				SoundManager.SetFxVolume(0.2f);
				this.ChangeFXBar();
				SaveManager.Save(SaveManager.SavedItems.FxVolume, SoundManager.fxVolume);
			}
			if (ProjectReferences.ClickManagerRef.GetClickedObjName() == "Button_LanguageUp")
			{
				ProjectReferences.SoundManagerRef.AddFxSound("Button_HUD", 1f, false);
				this.currentLanguageIndex++;
				// Wraps forward: with three languages, index 2 becomes 3, which is not below
				// Length, so it returns to 0.
				if (this.currentLanguageIndex >= this.values.Length)
				{
					this.currentLanguageIndex = 0;
				}
				Debug.Log(this.currentLanguageIndex);
				// The chosen enum value is applied to TextManager, saved by its name, and shown in
				// the selected-language label.
				TextManager.currentLanguage = (SuportedLanguages)this.values.GetValue(this.currentLanguageIndex);
				SaveManager.Save(SaveManager.SavedItems.Lang, TextManager.currentLanguage.ToString());
				this.ChangeLanguage();
			}
			if (ProjectReferences.ClickManagerRef.GetClickedObjName() == "Button_LanguageDown")
			{
				ProjectReferences.SoundManagerRef.AddFxSound("Button_HUD", 1f, false);
				this.currentLanguageIndex--;
				// Wraps backward: index 0 becomes -1 and is then set to the last language, Length
				// - 1.
				if (this.currentLanguageIndex < 0)
				{
					this.currentLanguageIndex = this.values.Length - 1;
				}
				Debug.Log(this.currentLanguageIndex);
				TextManager.currentLanguage = (SuportedLanguages)this.values.GetValue(this.currentLanguageIndex);
				SaveManager.Save(SaveManager.SavedItems.Lang, TextManager.currentLanguage.ToString());
				this.ChangeLanguage();
			}
			if (ProjectReferences.ClickManagerRef.GetClickedObjName() == "Button_SettingsUp")
			{
				// Quality only cycles between levels 0 and 1: up from 1 wraps to 0, and the down
				// button below wraps 0 to 1.
				if (ProjectReferences.qualitySettings < 1)
				{
					ProjectReferences.qualitySettings++;
				}
				else
				{
					ProjectReferences.qualitySettings = 0;
				}
				this.ChangeQuality();
			}
			if (ProjectReferences.ClickManagerRef.GetClickedObjName() == "Button_SettingsDown")
			{
				if (ProjectReferences.qualitySettings > 0)
				{
					ProjectReferences.qualitySettings--;
				}
				else
				{
					ProjectReferences.qualitySettings = 1;
				}
				this.ChangeQuality();
			}
		}
	}

	private void MakeTween()
	{
		// Moves the panel back up to y 110 over 0.3 seconds with an ease-in, passing "ClosePopup"
		// and this object as the completion target, so the recorded action is taken after the
		// panel leaves the screen.
		ProjectReferences.CustomTweenRef.CustomTweenType("MoveTo", this.gameObject, 0f, 110f, 0f, 0.3f, iTween.EaseType.easeInExpo, false, "ClosePopup", this.gameObject, 0, 0f, string.Empty);
	}

	private void ClosePopup()
	{
		// Restart fades the looping sound and restarts the level through the LevelManager on the
		// main camera.
		if (this.currentCLickedButton == "Restart")
		{
			ProjectReferences.SoundManagerRef.FadeOutLoop();
			ProjectReferences.MainCameraRef.GetComponent<LevelManager>().RestartLevel();
		}
		if (this.currentCLickedButton == "Menu")
		{
			// Menu also fades the engine sound and then calls LevelComplete on the main camera's
			// LevelManager.
			ProjectReferences.SoundManagerRef.FadeOutLoop();
			ProjectReferences.SoundManagerRef.FadeOutEngine();
			ProjectReferences.MainCameraRef.GetComponent<LevelManager>().LevelComplete();
		}
		if (this.currentCLickedButton == "Resume")
		{
			this.ResumeGame();
		}
		// If a GUI object exists in the scene, its TitleScreenManager title is re-enabled before
		// the panel is destroyed.
		if (GameObject.Find("GUI"))
		{
			GameObject.Find("GUI").GetComponent<TitleScreenManager>().EnableTitle();
		}
		UnityEngine.Object.Destroy(this.gameObject);
	}

	private void ChangeLanguage()
	{
		// Shows the enum name of the language as it is, not a localized label.
		this.transform.FindChild("Text_SelectedLanguage").GetComponent<TextMesh>().text = TextManager.currentLanguage.ToString();
	}

	private void SettingsActive()
	{
		this.values = Enum.GetValues(typeof(SuportedLanguages));
		// Finds the current language's index by comparing names; if none matches,
		// currentLanguageIndex keeps its value, which is 0 for a fresh panel.
		for (int i = 0; i < this.values.Length; i++)
		{
			Debug.Log(this.values.GetValue(i) + " " + TextManager.currentLanguage);
			if (this.values.GetValue(i).ToString() == TextManager.currentLanguage.ToString())
			{
				this.currentLanguageIndex = i;
			}
		}
		TextMesh menuText = this.transform.FindChild("Text_Menu").GetComponent<TextMesh>();
		TextManager.GetTextWithFormatedMesh("id_menu", menuText, ProjectReferences.SuportedFontsRef.fontInterfete, -1f, 0f, true);
		menuText.text = menuText.text.ToUpper();
		// The holders and the quality sprite are found scene-wide with GameObject.Find, not among
		// this panel's children, and must exist before the bar and quality updates below run.
		this.volumeMusicHolder = GameObject.Find("Volume_Music");
		this.volumeFxHolder = GameObject.Find("Volume_SFX");
		this.qualituTextureRef = GameObject.Find("QualityTexture").GetComponent<SpriteRenderer>();
		this.ChangeFXBar();
		this.ChangeMusicBar();
		this.ChangeLanguage();
		this.ChangeQuality();
	}

	private void ChangeQuality()
	{
		Debug.Log(ProjectReferences.qualitySettings);
		// The same index picks the sprite, sets the Unity quality level with expensive changes
		// applied, and is saved, so textures needs an entry for each index the buttons reach, 0
		// and 1.
		this.qualituTextureRef.sprite = this.qualituTextureRef.GetComponent<QualityTextures>().textures[ProjectReferences.qualitySettings];
		QualitySettings.SetQualityLevel(ProjectReferences.qualitySettings, true);
		SaveManager.Save(SaveManager.SavedItems.Quality, ProjectReferences.qualitySettings);
	}

	private void ChangeMusicBar()
	{
		// Lit segment count is the volume scaled to five steps: 0.6 of the maximum gives
		// RoundToInt(3.0) = 3, so music_1 to music_3 show and the others hide.
		int litBars = Mathf.RoundToInt(5f * SoundManager.musicVolume / SoundManager.maxMusicVolume);
		// Segments are looked up by name from 1 up to the child count, so every child must follow
		// the music_i naming.
		for (int i = 1; i <= this.volumeMusicHolder.transform.childCount; i++)
		{
			if (i <= litBars)
			{
				this.volumeMusicHolder.transform.FindChild("music_" + i).renderer.enabled = true;
			}
			else
			{
				this.volumeMusicHolder.transform.FindChild("music_" + i).renderer.enabled = false;
			}
		}
	}

	private void ChangeFXBar()
	{
		// Same five-step scale as the music bar, using fxVolume against maxFxVolume and segments
		// named sfx_1 onward.
		int litBars = Mathf.RoundToInt(5f * SoundManager.fxVolume / SoundManager.maxFxVolume);
		for (int i = 1; i <= this.volumeFxHolder.transform.childCount; i++)
		{
			if (i <= litBars)
			{
				this.volumeFxHolder.transform.FindChild("sfx_" + i).renderer.enabled = true;
			}
			else
			{
				this.volumeFxHolder.transform.FindChild("sfx_" + i).renderer.enabled = false;
			}
		}
	}

	private void ResumeGame()
	{
		// Undoes what the pause menu set up: tells LevelManager the game resumed and brings back
		// the HUD hidden in Start.
		ProjectReferences.LevelManagerRef.OnGameResumed();
		ProjectReferences.InGameInterfaceRef.EnableInGameInterface();
	}

	private void InGameMenuActive()
	{
		TextMesh menuText = this.transform.FindChild("Text_Menu").GetComponent<TextMesh>();
		TextManager.GetTextWithFormatedMesh("id_menu", menuText, ProjectReferences.SuportedFontsRef.fontInterfete, -1f, 0f, true);
		menuText.text = menuText.text.ToUpper();
		TextMesh mainMenuText = this.transform.FindChild("Text_MainMenu").GetComponent<TextMesh>();
		TextManager.GetTextWithFormatedMesh("id_mainMenu", mainMenuText, ProjectReferences.SuportedFontsRef.fontGui, -1f, 0f, true);
		mainMenuText.text = mainMenuText.text.ToUpper();
		TextManager.ResizeMesh(mainMenuText);
		TextMesh restartText = this.transform.FindChild("Text_Restart").GetComponent<TextMesh>();
		TextManager.GetTextWithFormatedMesh("id_restart", restartText, ProjectReferences.SuportedFontsRef.fontGui, -1f, 0f, true);
		restartText.text = restartText.text.ToUpper();
		TextManager.ResizeMesh(restartText);
		// Pauses the game through LevelManager; ResumeGame is the matching call when this menu
		// closes with Resume.
		ProjectReferences.LevelManagerRef.OnGamePaused();
		// Bars are drawn here too, so the pause panel's scene must hold the Volume_Music and
		// Volume_SFX holders.
		this.volumeMusicHolder = GameObject.Find("Volume_Music");
		this.volumeFxHolder = GameObject.Find("Volume_SFX");
		this.ChangeFXBar();
		this.ChangeMusicBar();
	}

	private void LevelFailed()
	{
		// Each label gets the localized text for its id and is upper-cased; the button labels are
		// then resized with ResizeMesh.
		TextMesh levelFailedText = this.transform.FindChild("Text_LevelFailed").GetComponent<TextMesh>();
		TextManager.GetTextWithFormatedMesh("id_levelFailedTitle", levelFailedText, ProjectReferences.SuportedFontsRef.fontInterfete, -1f, 0f, true);
		levelFailedText.text = levelFailedText.text.ToUpper();
		TextMesh congratsText = this.transform.FindChild("Text_Congrats").GetComponent<TextMesh>();
		TextManager.GetTextWithFormatedMesh("id_levelFailedText", congratsText, ProjectReferences.SuportedFontsRef.fontGui, -1f, 0f, true);
		congratsText.text = congratsText.text.ToUpper();
		TextMesh mainMenuText = this.transform.FindChild("Text_MainMenu").GetComponent<TextMesh>();
		TextManager.GetTextWithFormatedMesh("id_mainMenu", mainMenuText, ProjectReferences.SuportedFontsRef.fontGui, -1f, 0f, true);
		mainMenuText.text = mainMenuText.text.ToUpper();
		TextManager.ResizeMesh(mainMenuText);
		TextMesh restartText = this.transform.FindChild("Text_Restart").GetComponent<TextMesh>();
		// The restart button carries the try-again text here, unlike the level complete and pause
		// popups.
		TextManager.GetTextWithFormatedMesh("id_tryAgain", restartText, ProjectReferences.SuportedFontsRef.fontGui, -1f, 0f, true);
		restartText.text = restartText.text.ToUpper();
		TextManager.ResizeMesh(restartText);
	}

	private void LevelComplete()
	{
		// Stats go to scene-wide objects found by name: the formatted time, the car's life
		// truncated to an int, and the bullet total.
		GameObject.Find("TimeText").GetComponent<TextMesh>().text = string.Empty + ProjectReferences.TimeManagerRef.GetFormatedTime(-1f);
		GameObject.Find("DamageText").GetComponent<TextMesh>().text = string.Empty + (int)CarController.life;
		GameObject.Find("AmmoText").GetComponent<TextMesh>().text = string.Empty + ProjectReferences.totalBulets;
		TextMesh levelCompleteText = this.transform.FindChild("Text_LevelComplete").GetComponent<TextMesh>();
		TextManager.GetTextWithFormatedMesh("id_levelCompleteTitle", levelCompleteText, ProjectReferences.SuportedFontsRef.fontInterfete, -1f, 0f, true);
		levelCompleteText.text = levelCompleteText.text.ToUpper();
		TextMesh congratsText = this.transform.FindChild("Text_Congrats").GetComponent<TextMesh>();
		TextManager.GetTextWithFormatedMesh("id_levelCompleteText", congratsText, ProjectReferences.SuportedFontsRef.fontGui, -1f, 0f, true);
		congratsText.text = congratsText.text.ToUpper();
		TextMesh continueText = this.transform.FindChild("Text_Continue").GetComponent<TextMesh>();
		TextManager.GetTextWithFormatedMesh("id_continue", continueText, ProjectReferences.SuportedFontsRef.fontGui, -1f, 0f, true);
		continueText.text = continueText.text.ToUpper();
		TextManager.ResizeMesh(continueText);
		TextMesh restartText = this.transform.FindChild("Text_Restart").GetComponent<TextMesh>();
		TextManager.GetTextWithFormatedMesh("id_restart", restartText, ProjectReferences.SuportedFontsRef.fontGui, -1f, 0f, true);
		restartText.text = restartText.text.ToUpper();
		TextManager.ResizeMesh(restartText);
	}

	private void Congratulations()
	{
		TextMesh popupNameText = this.transform.FindChild("Text_PopupName").GetComponent<TextMesh>();
		TextManager.GetTextWithFormatedMesh("id_congratsTitle", popupNameText, ProjectReferences.SuportedFontsRef.fontInterfete, -1f, 0f, true);
		popupNameText.text = popupNameText.text.ToUpper();
		TextMesh congratsText = this.transform.FindChild("Text_Congrats").GetComponent<TextMesh>();
		TextManager.GetTextWithFormatedMesh("id_congratsText1", congratsText, ProjectReferences.SuportedFontsRef.fontGui, -1f, 0f, true);
		congratsText.text = congratsText.text.ToUpper();
		TextMesh congratsText2 = this.transform.FindChild("Text_Congrats2").GetComponent<TextMesh>();
		TextManager.GetTextWithFormatedMesh("id_congratsText2", congratsText2, ProjectReferences.SuportedFontsRef.fontGui, -1f, 0f, true);
		congratsText2.text = congratsText2.text.ToUpper();
		TextMesh mainMenuText = this.transform.FindChild("Text_MainMenu").GetComponent<TextMesh>();
		// The main-menu button shows the congratulations button text instead of the usual
		// main-menu text.
		TextManager.GetTextWithFormatedMesh("id_congratsButton", mainMenuText, ProjectReferences.SuportedFontsRef.fontGui, -1f, 0f, true);
		mainMenuText.text = mainMenuText.text.ToUpper();
		TextManager.ResizeMesh(mainMenuText);
	}

	private void ExitActive()
	{
		TextMesh congratsText2 = this.transform.FindChild("Text_Congrats2").GetComponent<TextMesh>();
		// Reuses the Text_Congrats2 and Text_MainMenu labels for the exit message and the OK
		// button.
		TextManager.GetTextWithFormatedMesh("id_exit", congratsText2, ProjectReferences.SuportedFontsRef.fontGui, -1f, 0f, true);
		congratsText2.text = congratsText2.text.ToUpper();
		TextMesh mainMenuText = this.transform.FindChild("Text_MainMenu").GetComponent<TextMesh>();
		TextManager.GetTextWithFormatedMesh("id_ok", mainMenuText, ProjectReferences.SuportedFontsRef.fontGui, -1f, 0f, true);
		mainMenuText.text = mainMenuText.text.ToUpper();
		TextManager.ResizeMesh(mainMenuText);
	}

	private void CazSpecialActive()
	{
		TextMesh levelFailedText = this.transform.FindChild("Text_LevelFailed").GetComponent<TextMesh>();
		// Pairs the level-complete title with the level-failed message and offers only the
		// main-menu button text.
		TextManager.GetTextWithFormatedMesh("id_levelCompleteTitle", levelFailedText, ProjectReferences.SuportedFontsRef.fontInterfete, -1f, 0f, true);
		levelFailedText.text = levelFailedText.text.ToUpper();
		TextMesh congratsText = this.transform.FindChild("Text_Congrats").GetComponent<TextMesh>();
		TextManager.GetTextWithFormatedMesh("id_levelFailedText", congratsText, ProjectReferences.SuportedFontsRef.fontGui, -1f, 0f, true);
		congratsText.text = congratsText.text.ToUpper();
		TextMesh mainMenuText = this.transform.FindChild("Text_MainMenu").GetComponent<TextMesh>();
		TextManager.GetTextWithFormatedMesh("id_mainMenu", mainMenuText, ProjectReferences.SuportedFontsRef.fontGui, -1f, 0f, true);
		mainMenuText.text = mainMenuText.text.ToUpper();
		TextManager.ResizeMesh(mainMenuText);
	}
}
