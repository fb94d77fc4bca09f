using UnityEngine;

/// <summary>
/// Reports the object under the pointer when the mouse button is released, for that frame only.
/// </summary>
public class ClickManager : MonoBehaviour {
	
	string clickedObjName = string.Empty;
	bool buttonReleased;

	void Update () {
		clickedObjName = string.Empty;
		buttonReleased = false;
		if(Input.GetMouseButtonUp(0)){
			Ray ray = ProjectReferences.GuiCameraRef.GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit)){
				clickedObjName = hit.collider.name;
				buttonReleased = true;
			}
		}
	}

	public string GetClickedObjName(){
		return clickedObjName;
	}

	public bool ButtonReleased(){
		return buttonReleased;
	}
}
