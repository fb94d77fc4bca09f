/*
 * Polls the click manager every frame and reacts to the clicked object's name: four names open an
 * external store or web page and log a matching event through GA. Back sets destroyCurrentLevel
 * and showLevelSelect; GameManager.Update picks up the latter and loads the level select
 * interface.
 */
using UnityEngine;

public class EndGameScript : MonoBehaviour {


	void Start () {


	}
	
	// Update is called once per frame
	void Update () {

		if(ProjectReferences.ClickManagerRef.GetClickedObjName() == "GooglePlay"){
			Application.OpenURL( "https://play.google.com/store/apps/details?id=com.thealmerel.gettothechopper");
			GA.API.Design.NewEvent("ExternalLink:GooglePlayEnd");
		}
		if(ProjectReferences.ClickManagerRef.GetClickedObjName() == "AppStore"){
			Application.OpenURL( "https://itunes.apple.com/us/app/get-to-the-chopper/id844903237");
			GA.API.Design.NewEvent("ExternalLink:AppStoreEnd");
		}
		if(ProjectReferences.ClickManagerRef.GetClickedObjName() == "AlmeRel"){
			Application.OpenURL( "http://www.studio.example");
			GA.API.Design.NewEvent("ExternalLink:AlmeRelEnd");
		}
		if(ProjectReferences.ClickManagerRef.GetClickedObjName() == "MoreGames"){
			Application.OpenURL( "http://www.moregames.example");
			GA.API.Design.NewEvent("ExternalLink:MoreGamesEnd");
		}
		if(ProjectReferences.ClickManagerRef.GetClickedObjName() == "Back"){
			ProjectReferences.destroyCurrentLevel = true;
			ProjectReferences.showLevelSelect = true;
		}
	}
	

}
