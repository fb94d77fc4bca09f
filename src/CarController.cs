using UnityEngine;

/// <summary>
/// The truck. Life and the names of what damaged it are kept for the whole level.
/// </summary>
public class CarController : MonoBehaviour {

	public static float life = 100;
	public static string currentDamage = string.Empty;

	public void ApplyDamage(float amount){
		life = Mathf.Max(0, life - amount);
	}
}
