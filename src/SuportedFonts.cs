using UnityEngine;

/// <summary>
/// The fonts the pop-ups put on their texts, set in the scene.
/// </summary>
public class SuportedFonts : MonoBehaviour {
	public Font fontInterfete;
	public Font fontGui;
}
