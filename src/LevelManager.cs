using UnityEngine;

/// <summary>
/// Sits on the Main Camera and steers the level that is loaded: pause, restart and leaving it.
/// </summary>
public class LevelManager : MonoBehaviour {

	void Awake () {
		ProjectReferences.LevelManagerRef = this;
	}

	public void OnGamePaused(){
		Time.timeScale = 0;
	}

	public void OnGameResumed(){
		Time.timeScale = 1;
	}

	/// <summary>
	/// Loads the same level again through GameManager; a restart from the paused menu runs again.
	/// </summary>
	public void RestartLevel(){
		Time.timeScale = 1;
		ProjectReferences.levelToLoad = ProjectReferences.currentLoadedLevel;
		ProjectReferences.loadLevel = true;
	}

	/// <summary>
	/// Leaves the level for the screen MakeDecision picks.
	/// </summary>
	public void LevelComplete(){
		Time.timeScale = 1;
		ProjectReferences.destroyCurrentLevel = true;
		GameManager.MakeDecision();
	}
}
