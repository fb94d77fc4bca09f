/*
 * Holds game-wide state as static fields: level progress, per-level records, camera limits, screen
 * and popup request flags, settings, and cached references to the manager components.
 * MakeReferences fills the references from the ScriptsHolder and camera objects, restores saved
 * progress and settings through SaveManager, and applies language and quality. It then enables
 * ClickManager and sets allReferencesDone. PopupManager reads several of these statics directly,
 * so MakeReferences must run before such code uses a reference.
 */
using UnityEngine;

public class ProjectReferences : MonoBehaviour
{
	public static int currentCarUpgrade = 0;

	public static int currentLevel = 1;

	public static int playableLevel = 1;

	public static int totalLevels = 15;

	/// <summary>
	/// Sized 16 so levels 1 to totalLevels (15) can index these arrays directly by level number.
	/// </summary>
	public static bool[] storyShown = new bool[16];

	public static bool[] carUpgrade = new bool[16];

	/// <summary>
	/// Per-level time limits indexed by level number: slot 0 holds 0, level 1 reads index 1, and
	/// the 16 entries match totalLevels + 1.
	/// </summary>
	public static float[] maxLevelTime = new float[]
	{
		0f,
		40f,
		40f,
		40f,
		40f,
		40f,
		40f,
		40f,
		40f,
		50f,
		45f,
		40f,
		40f,
		55f,
		40f,
		45f
	};

	public static float maxDistance = 13f;

	public static float maxHeight = 6f;

	public static float maxXPoz = 6f;

	public static Vector3 maxRotation = new Vector3(14f, 280f, 0f);

	public static float minDistance = 6f;

	public static float minHeight = 4f;

	public static float minXPoz = -5f;

	public static Vector3 minRotation = new Vector3(14f, 330f, 0f);

	public static float maxSpeed = 20f;

	public static float cameraSpeed = 0.5f;

	public static bool forwardDirection = false;

	public static GameManager GameManagerRef;

	public static BlockerManager BlockerManagerRef;

	public static AssetsLoader AssetsLoaderRef;

	public static CustomTween CustomTweenRef;

	public static LoadingScript LoadingScriptRef;

	public static ClickManager ClickManagerRef;

	public static InputManager InputManagerRef;

	public static TimeManager TimeManagerRef;

	public static LevelManager LevelManagerRef;

	public static InGameInterface InGameInterfaceRef;

	public static SoundManager SoundManagerRef;

	public static SuportedFonts SuportedFontsRef;

	public static CursorManager CursorManagerRef;

	public static GameObject MainCameraRef;

	public static GameObject GuiCameraRef;

	public static GameObject scriptsHolderRef;

	/// <summary>
	/// Set last in MakeReferences, once all references and saved settings are loaded.
	/// </summary>
	public static bool allReferencesDone;

	public static bool levelLoadingComplete;

	public static bool levelComplete;

	public static bool levelFailed;

	public static bool isPause;

	public static float musicVolume;

	public static GameObject currentInterface;

	public static bool fbIsInit;

	public static string currentLoadedLevel;

	public static string currentLanguage;

	public static int totalBulets;

	public static float[] levelTime;

	public static float[] levelDamage;

	public static float[] levelBullets;

	public static Vector3 initialCameraPoz;

	public static Vector3 initialCameraRot;

	public static bool showTitleScreen;

	public static bool showLevelSelect;

	public static bool loadLevel;

	public static string levelToLoad;

	public static bool loadTitle;

	public static bool destroyCurrentLevel;

	public static bool showLevelCompletePopup;

	public static bool showLevelCompletePopup_cazSpecial;

	public static bool showGameCompletePopup;

	public static bool showLevelFailedPopup;

	public static bool showExitPopup;

	public static bool showUpgradesScreen;

	public static bool showStoryScreen;

	public static bool showInGamePopup;

	public static bool loadingCompleteEvent;

	public static bool showLevelTransition;

	public static bool showInterfaceTransition;

	public static bool showSettingsPopup;

	public static bool gameComplete;

	public static bool fromTitleScreen;

	public static bool dontAllowNextZone;

	public static bool tutorial1Shown;

	public static bool tutorial2Shown;

	public static bool showTitleAdd;

	public static bool showEndLevelAdd;

	public static int consecutivePlays;

	public static bool InterfaceMusicIsPlaying;

	/// <summary>
	/// Quality index used both as the Unity quality level and as the index into the quality
	/// sprites; PopupManager cycles it between 0 and 1.
	/// </summary>
	public static int qualitySettings;

	public static void MakeReferences()
	{
		ProjectReferences.showTitleAdd = true;
		// All manager components are taken from the one ScriptsHolder object, which must exist in
		// the scene when this runs.
		ProjectReferences.scriptsHolderRef = GameObject.Find("ScriptsHolder");
		ProjectReferences.GameManagerRef = ProjectReferences.scriptsHolderRef.GetComponent<GameManager>();
		ProjectReferences.BlockerManagerRef = ProjectReferences.scriptsHolderRef.GetComponent<BlockerManager>();
		ProjectReferences.AssetsLoaderRef = ProjectReferences.scriptsHolderRef.GetComponent<AssetsLoader>();
		ProjectReferences.CustomTweenRef = ProjectReferences.scriptsHolderRef.GetComponent<CustomTween>();
		ProjectReferences.ClickManagerRef = ProjectReferences.scriptsHolderRef.GetComponent<ClickManager>();
		ProjectReferences.InputManagerRef = ProjectReferences.scriptsHolderRef.GetComponent<InputManager>();
		ProjectReferences.TimeManagerRef = ProjectReferences.scriptsHolderRef.GetComponent<TimeManager>();
		ProjectReferences.SoundManagerRef = ProjectReferences.scriptsHolderRef.GetComponent<SoundManager>();
		ProjectReferences.SuportedFontsRef = ProjectReferences.scriptsHolderRef.GetComponent<SuportedFonts>();
		ProjectReferences.CursorManagerRef = ProjectReferences.scriptsHolderRef.GetComponent<CursorManager>();
		ProjectReferences.MainCameraRef = GameObject.Find("Main Camera");
		ProjectReferences.GuiCameraRef = GameObject.Find("GUI Camera");
		// The main camera's position and rotation at the moment of this call are kept as its
		// initial pose.
		ProjectReferences.initialCameraPoz = ProjectReferences.MainCameraRef.transform.position;
		ProjectReferences.initialCameraRot = ProjectReferences.MainCameraRef.transform.eulerAngles;
		// The device language is only the default; the Lang load below passes it as the fallback
		// when nothing was saved.
		ProjectReferences.currentLanguage = LanguageDetection.GetDeviceLanguage().ToString();
		ProjectReferences.qualitySettings = 1;
		// Each Load passes a default: level 1, volumes 1, and for the record arrays the length
		// totalLevels + 1, which is 16.
		SaveManager.Load(SaveManager.SavedItems.CurrentLevel, out ProjectReferences.currentLevel, 1);
		SaveManager.Load(SaveManager.SavedItems.LevelTime, out ProjectReferences.levelTime, ProjectReferences.totalLevels + 1);
		SaveManager.Load(SaveManager.SavedItems.MusicVolume, out SoundManager.musicVolume, 1f);
		SaveManager.Load(SaveManager.SavedItems.FxVolume, out SoundManager.fxVolume, 1f);
		SaveManager.Load(SaveManager.SavedItems.LevelDamage, out ProjectReferences.levelDamage, ProjectReferences.totalLevels + 1);
		SaveManager.Load(SaveManager.SavedItems.LevelBullets, out ProjectReferences.levelBullets, ProjectReferences.totalLevels + 1);
		SaveManager.Load(SaveManager.SavedItems.Lang, out ProjectReferences.currentLanguage, ProjectReferences.currentLanguage);
		// Quality falls back to the 1 set above when no saved value exists.
		SaveManager.Load(SaveManager.SavedItems.Quality, out ProjectReferences.qualitySettings, ProjectReferences.qualitySettings);
		Debug.Log("QualitySettings result-> " + ProjectReferences.qualitySettings);
		Debug.Log("CurrentLanguage result->" + ProjectReferences.currentLanguage);
		Debug.Log("MusicVolume result->" + SoundManager.musicVolume);
		Debug.Log("FxVolume result->" + SoundManager.fxVolume);
		Debug.Log("CurrentLevel result->" + ProjectReferences.currentLevel);
		Debug.Log("PlayableLevel result->" + ProjectReferences.playableLevel);
		// All three logging loops use levelTime.Length as their bound; the three arrays were
		// loaded with the same length argument.
		for (int i = 0; i < ProjectReferences.levelTime.Length; i++)
		{
			Debug.Log("Level time [" + i + "]= " + ProjectReferences.levelTime[i]);
		}
		for (int j = 0; j < ProjectReferences.levelTime.Length; j++)
		{
			Debug.Log("Level bullets [" + j + "]= " + ProjectReferences.levelBullets[j]);
		}
		for (int k = 0; k < ProjectReferences.levelTime.Length; k++)
		{
			Debug.Log("Level damage [" + k + "]= " + ProjectReferences.levelDamage[k]);
		}
		// The loaded language is applied to TextManager before the game text is read, and the
		// loaded quality level is applied once here.
		TextManager.SetCurrentLanguage(ProjectReferences.currentLanguage);
		TextManager.ReadXML("GameTextXML");
		QualitySettings.SetQualityLevel(ProjectReferences.qualitySettings, true);
		// ClickManager is enabled only after every reference above is set.
		ProjectReferences.ClickManagerRef.enabled = true;
		ProjectReferences.allReferencesDone = true;
	}
}
