/*
 * Runs screen flow through static flags on ProjectReferences: other code raises a flag, and Update
 * on this persistent object loads the matching interface or popup through AssetsLoaderRef and
 * clears the flag. Levels come in zones of five; a level counts as done when its levelTime is
 * nonzero, and the next zone opens only when the finished zone's summed times are below its summed
 * maxLevelTime. MakeDecision runs that check, then raises the flag for the story screen, title or
 * level select.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	
	void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		DontDestroyOnLoad(gameObject);
		ProjectReferences.MakeReferences();
	}

	/// <summary>
	/// levelTime is read at indices 1 to totalLevels. Example: 3 completed levels make level 4
	/// playable; at exactly 5, times below the zone maximum make level 6 playable, otherwise level
	/// 5 stays and dontAllowNextZone is raised.
	/// </summary>
	public static void DeterminePlayableLevel(){
		int completedLevelsCount = 0;
		for(int i=1; i<=ProjectReferences.totalLevels;i++){
			if (ProjectReferences.levelTime[i] !=0)
			{
				Debug.Log(ProjectReferences.levelTime[i]);
				completedLevelsCount++;
			}			
		}
		// zone1
		if(completedLevelsCount <5){
			ProjectReferences.playableLevel = completedLevelsCount +1;
		}
		if(completedLevelsCount == 5){
			float currentZone;
			float maxZone;
			// The zone checked here comes from ProjectReferences.currentLevel rather than a fixed
			// level, and the current level's time is included.
			ProjectReferences.GameManagerRef.CalculateLevelTimes(ProjectReferences.currentLevel, out currentZone, out maxZone, false);
			if(currentZone < maxZone){
				Debug.Log("ALOW NEXT ZONE");
				ProjectReferences.playableLevel = 6;
			}else {
				Debug.Log("DON't ALOW NEXT ZONE");
				ProjectReferences.playableLevel = 5;
				ProjectReferences.dontAllowNextZone = true;
			}
		}
		//zone2
		if(completedLevelsCount > 5 && completedLevelsCount < 10){
			ProjectReferences.playableLevel = completedLevelsCount +1;
		}
		if(completedLevelsCount == 10){
			float currentZone;
			float maxZone;
			ProjectReferences.GameManagerRef.CalculateLevelTimes(10, out currentZone, out maxZone, false);
			if(currentZone < maxZone){
				Debug.Log("ALOW NEXT ZONE");
				ProjectReferences.playableLevel = 11;
			}else {
				Debug.Log("DON't ALOW NEXT ZONE");
				ProjectReferences.playableLevel = 10;
				ProjectReferences.dontAllowNextZone = true;
			}
		}
		//zone3
		if(completedLevelsCount > 10 && completedLevelsCount < ProjectReferences.totalLevels){
			ProjectReferences.playableLevel = completedLevelsCount +1;
		}
		if(completedLevelsCount == ProjectReferences.totalLevels){
			float currentZone;
			float maxZone;
			ProjectReferences.GameManagerRef.CalculateLevelTimes(ProjectReferences.totalLevels, out currentZone, out maxZone, false);
			if(currentZone < maxZone){
				Debug.Log("GAME Coplete");
				ProjectReferences.gameComplete = true;
				ProjectReferences.playableLevel = ProjectReferences.totalLevels;
			}else {
				Debug.Log("DON't ALOW NEXT ZONE");
				ProjectReferences.playableLevel = ProjectReferences.totalLevels;
				ProjectReferences.dontAllowNextZone = true;
			}
		}

		Debug.Log("MAKE DECISIONS" + ProjectReferences.playableLevel);
		ProjectReferences.currentLevel = ProjectReferences.playableLevel;	
	}


	/// <summary>
	/// Checks run in priority order: a blocked zone shows the story screen; a finished game at the
	/// last level goes to the title unless fromTitleScreen, then level select; levels 1, 2, 6 and
	/// 11 show their story only the first time, tracked in storyShown; anything else shows level
	/// select.
	/// </summary>
	public static void MakeDecision(){
		DeterminePlayableLevel();
		Debug.Log("Make decision" + ProjectReferences.currentLevel);
		if(ProjectReferences.dontAllowNextZone){
			ProjectReferences.showStoryScreen = true;
		}else if(ProjectReferences.gameComplete && ProjectReferences.currentLevel == ProjectReferences.totalLevels){
			if(! ProjectReferences.fromTitleScreen){
				ProjectReferences.gameComplete = false;
				ProjectReferences.showTitleScreen = true;
				ProjectReferences.loadTitle = true;
			}else{
				ProjectReferences.showLevelSelect = true;
			}
			
		}else if(ProjectReferences.currentLevel == 1 || ProjectReferences.currentLevel == 2 || ProjectReferences.currentLevel == 6 || ProjectReferences.currentLevel == 11){
			if(ProjectReferences.storyShown[ProjectReferences.currentLevel] == false){
				ProjectReferences.storyShown[ProjectReferences.currentLevel] = true;
				ProjectReferences.showStoryScreen = true;
			}else{
				ProjectReferences.showLevelSelect = true;
			}
		}else{
			ProjectReferences.showLevelSelect = true;
		}
	}

	/// <summary>
	/// zone = (currentLevel - 1) / 5 with integer division, so level 7 gives zone 1 and sums levels
	/// 6 to 10. With excludeCurrentLevel, the level skipped is ProjectReferences.currentLevel, not
	/// the argument; maxZoneTime always covers all five.
	/// </summary>
	public void CalculateLevelTimes(int currentLevel, out float currentZoneTime, out float maxZoneTime, bool excludeCurrentLevel = true){
		int zone = (currentLevel -1 )/ 5;
		Debug.Log("current level" + currentLevel);
		currentZoneTime = 0;
		maxZoneTime = 0;
		for(int i=1+ (5 * zone);i<=5+(5* zone);i++)
		{
			Debug.Log(i + " " + currentLevel);
			if (excludeCurrentLevel) {
				if(i != ProjectReferences.currentLevel)
					currentZoneTime += ProjectReferences.levelTime[i];
			}else
				currentZoneTime += ProjectReferences.levelTime[i];
			maxZoneTime += ProjectReferences.maxLevelTime[i];
		}
		Debug.Log(currentZoneTime + " of " + maxZoneTime);
	}
	
	void Update () {
		if(ProjectReferences.allReferencesDone){
			Debug.Log("All references done");
			// Cleared at once, so the title request and host event happen only once per raising of
			// the flag.
			ProjectReferences.allReferencesDone = false;
			//load title here
			
			ProjectReferences.destroyCurrentLevel = true;
			ProjectReferences.showTitleScreen = true;
			ProjectReferences.loadTitle = true;
			
			string gaUrl;
			try{
				gaUrl = Application.absoluteURL.Split('/')[2].Replace("www.", string.Empty);
			}catch{
				gaUrl = Application.absoluteURL;
			}
			GA.API.Design.NewEvent("Host:"+ gaUrl);
		}
		
		// The flags below are tested in this fixed order, so several screens or popups can be
		// requested in one frame.
		if(ProjectReferences.showTitleScreen){
			Debug.Log("Show title");
			ProjectReferences.showTitleScreen = false;
			ProjectReferences.AssetsLoaderRef.LoadNewInterface("TitleScreen");
		}
		if(ProjectReferences.showLevelSelect){
			Debug.Log("Show Level Select");
			ProjectReferences.showLevelSelect = false;
			ProjectReferences.AssetsLoaderRef.LoadNewInterface("LevelSelect");
		}
		
		if(ProjectReferences.loadLevel){
			Debug.Log("Load Level " + ProjectReferences.levelToLoad);
			ProjectReferences.loadLevel = false;
			ProjectReferences.AssetsLoaderRef.LoadNewLevel();
		}
		
		
		if(ProjectReferences.showLevelCompletePopup){
			Debug.Log("Show level complete popup");
			ProjectReferences.AssetsLoaderRef.LoadPopup("PopupLevelComplete");
			ProjectReferences.showLevelCompletePopup = false;
		}
		if(ProjectReferences.showLevelCompletePopup_cazSpecial){
			Debug.Log("Show level complete popup");
			ProjectReferences.AssetsLoaderRef.LoadPopup("PopupLevelFailed_CazSpecial");
			ProjectReferences.showLevelCompletePopup_cazSpecial = false;
		}
		if(ProjectReferences.showLevelFailedPopup){
			Debug.Log("Show level failed popup");
			ProjectReferences.AssetsLoaderRef.LoadPopup("PopupLevelFailed");
			ProjectReferences.showLevelFailedPopup = false;
		}
		if(ProjectReferences.showGameCompletePopup){
			Debug.Log("Show level failed popup");
			ProjectReferences.AssetsLoaderRef.LoadPopup("PopupCongratulations");
			ProjectReferences.showGameCompletePopup = false;
		}
		
		
		
		if(ProjectReferences.showStoryScreen){
			Debug.Log("Show story screen");
			ProjectReferences.AssetsLoaderRef.LoadNewInterface("StoryScreen");
			ProjectReferences.showStoryScreen = false;
		}

		if(ProjectReferences.showUpgradesScreen){
			ProjectReferences.showUpgradesScreen = false;
			ProjectReferences.AssetsLoaderRef.LoadNewInterface("Upgrades");
			
		}
		
		if(ProjectReferences.showInGamePopup){
			Debug.Log("Show in game popup");
			ProjectReferences.AssetsLoaderRef.LoadPopup("PopupInGame");
			ProjectReferences.showInGamePopup = false;
		}
		if(ProjectReferences.showSettingsPopup){
			Debug.Log("Show settings popup");
			ProjectReferences.AssetsLoaderRef.LoadPopup("PopupSettings");
			ProjectReferences.showSettingsPopup = false;
		}
		if(ProjectReferences.showExitPopup){
			Debug.Log("Show exit popup");
			ProjectReferences.AssetsLoaderRef.LoadPopup("PopupExit");
			ProjectReferences.showExitPopup = false;
		}
		
	}

	/// <summary>
	/// Pausing inside a scene whose name contains Level, with none of the five in-game or result
	/// popups present, raises the in-game popup for the next Update.
	/// </summary>
	void OnApplicationPause(bool pauseStatus){
		ProjectReferences.isPause = pauseStatus;
		if(pauseStatus == true && Application.loadedLevelName.Contains("Level")){
			if(GameObject.Find ("PopupInGame") == false && GameObject.Find("PopupCongratulations") == false && GameObject.Find("PopupLevelComplete") == false && GameObject.Find("PopupLevelFailed") == false && GameObject.Find("PopupLevelFailed_CazSpecial")== false)
				ProjectReferences.showInGamePopup = true;
		}
	}
}
