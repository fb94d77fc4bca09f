using UnityEngine;

/// <summary>
/// Takes the title screen's clicks; Settings and Escape open their pop-up and turn the title off
/// until the pop-up calls EnableTitle.
/// </summary>
public class TitleScreenManager : MonoBehaviour {

	void Update () {
		if(ProjectReferences.ClickManagerRef.ButtonReleased() && ProjectReferences.ClickManagerRef.GetClickedObjName() == "Play"){
			ProjectReferences.fromTitleScreen = true;
			GameManager.MakeDecision();
		}
		if(ProjectReferences.ClickManagerRef.ButtonReleased() && ProjectReferences.ClickManagerRef.GetClickedObjName() == "Settings"){
			enabled = false;
			ProjectReferences.showSettingsPopup = true;
		}
		if(Input.GetKeyDown(KeyCode.Escape)){
			enabled = false;
			ProjectReferences.showExitPopup = true;
		}
	}

	public void EnableTitle(){
		enabled = true;
	}
}
