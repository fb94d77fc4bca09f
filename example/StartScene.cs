/*
 * Builds the scene "Main" in code. The level load runs first, then the scripts holder and both
 * cameras are made and their components added.
 */
using UnityEngine;

/// <summary>
/// The engine's part of the start: the scene "Main" as Unity would load it.
/// </summary>
public static class StartScene {

	public static void Build(){
		// Loading first clears the scene, so the objects made below are not removed by this load.
		Application.LoadLevel("Main");
		GameObject scriptsHolder = new GameObject("ScriptsHolder");
		scriptsHolder.AddComponent<GameManager>();
		scriptsHolder.AddComponent<BlockerManager>();
		scriptsHolder.AddComponent<AssetsLoader>();
		scriptsHolder.AddComponent<CustomTween>();
		// MakeReferences turns it on.
		scriptsHolder.AddComponent<ClickManager>().enabled = false;
		scriptsHolder.AddComponent<InputManager>();
		scriptsHolder.AddComponent<TimeManager>();
		scriptsHolder.AddComponent<SoundManager>();
		SuportedFonts fonts = scriptsHolder.AddComponent<SuportedFonts>();
		fonts.fontInterfete = new Font("Interfete");
		fonts.fontGui = new Font("Gui");
		scriptsHolder.AddComponent<CursorManager>();
		// The Main Camera carries LevelManager, whose Awake stores it in
		// ProjectReferences.LevelManagerRef for later calls.
		GameObject mainCamera = new GameObject("Main Camera");
		mainCamera.AddComponent<Camera>();
		mainCamera.AddComponent<LevelManager>();
		mainCamera.AddComponent<DontDestroyOnLoad>();
		GameObject guiCamera = new GameObject("GUI Camera");
		guiCamera.AddComponent<Camera>();
		guiCamera.AddComponent<DontDestroyOnLoad>();
	}
}
