using UnityEngine;

/// <summary>
/// The level's HUD, hidden while a pop-up is over the level.
/// </summary>
public class InGameInterface : MonoBehaviour {

	void Awake () {
		ProjectReferences.InGameInterfaceRef = this;
	}

	public void DisableInGameInterface(){
		gameObject.SetActive(false);
	}

	public void EnableInGameInterface(){
		gameObject.SetActive(true);
	}
}
