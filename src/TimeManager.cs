using UnityEngine;

public class TimeManager : MonoBehaviour {

	/// <summary>
	/// Gives "mm:ss"; a negative value stands for the time since the level loaded.
	/// </summary>
	public string GetFormatedTime(float seconds){
		if(seconds < 0)
			seconds = Time.timeSinceLevelLoad;
		int wholeSeconds = (int)seconds;
		return string.Format("{0:00}:{1:00}", wholeSeconds / 60, wholeSeconds % 60);
	}
}
