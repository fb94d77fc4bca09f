using UnityEngine;

/// <summary>
/// Loads interfaces, pop-ups and levels from Resources under the names the rest of the game looks
/// them up by.
/// </summary>
public class AssetsLoader : MonoBehaviour {

	/// <summary>
	/// Replaces the current interface; with destroyCurrentLevel set, a loaded level is left first
	/// for the "Empty" scene.
	/// </summary>
	public void LoadNewInterface(string name){
		Destroy(ProjectReferences.currentInterface);
		if(ProjectReferences.destroyCurrentLevel){
			ProjectReferences.destroyCurrentLevel = false;
			if(!string.IsNullOrEmpty(ProjectReferences.currentLoadedLevel)){
				Application.LoadLevel("Empty");
				ProjectReferences.currentLoadedLevel = null;
			}
		}
		ProjectReferences.currentInterface = Instantiate(Resources.Load("Interfaces/" + name)) as GameObject;
		ProjectReferences.currentInterface.name = name;
	}

	public void LoadPopup(string name){
		GameObject popup = Instantiate(Resources.Load("Popups/" + name)) as GameObject;
		// GameManager.OnApplicationPause finds pop-ups by this exact name.
		popup.name = name;
	}

	public void LoadNewLevel(){
		Destroy(ProjectReferences.currentInterface);
		Application.LoadLevel(ProjectReferences.levelToLoad);
		ProjectReferences.currentLoadedLevel = ProjectReferences.levelToLoad;
	}
}
