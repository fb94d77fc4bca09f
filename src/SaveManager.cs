using UnityEngine;

/// <summary>
/// Saved game data on PlayerPrefs, each item under its name and array entries under name + index.
/// Every Save writes at once.
/// </summary>
public static class SaveManager {

	public enum SavedItems {CurrentLevel, LevelTime, MusicVolume, FxVolume, LevelDamage, LevelBullets, Lang, Quality};

	public static void Load(SavedItems item, out int value, int defaultValue){
		value = PlayerPrefs.GetInt(item.ToString(), defaultValue);
	}

	public static void Load(SavedItems item, out float value, float defaultValue){
		value = PlayerPrefs.GetFloat(item.ToString(), defaultValue);
	}

	public static void Load(SavedItems item, out string value, string defaultValue){
		value = PlayerPrefs.GetString(item.ToString(), defaultValue);
	}

	/// <summary>
	/// Entries never saved are 0.
	/// </summary>
	public static void Load(SavedItems item, out float[] values, int length){
		values = new float[length];
		for(int i=0; i<length; i++){
			values[i] = PlayerPrefs.GetFloat(item.ToString() + i, 0);
		}
	}

	public static void Save(SavedItems item, int value){
		PlayerPrefs.SetInt(item.ToString(), value);
		PlayerPrefs.Save();
	}

	public static void Save(SavedItems item, float value){
		PlayerPrefs.SetFloat(item.ToString(), value);
		PlayerPrefs.Save();
	}

	public static void Save(SavedItems item, string value){
		PlayerPrefs.SetString(item.ToString(), value);
		PlayerPrefs.Save();
	}
}
