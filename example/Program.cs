using System.Globalization;
using UnityEngine;

/// <summary>
/// Starts the game on the engine stand-in: builds the start scene and runs its first frames. A
/// music volume given as the argument is saved after the start, so the next run loads it.
/// </summary>
public static class Program {

	public static void Main(string[] args){
		StartScene.Build();
		for(int i=0; i<3; i++){
			EngineHost.Frame();
		}
		Debug.Log("Interface: " + ProjectReferences.currentInterface.name);
		if(args.Length > 0){
			SaveManager.Save(SaveManager.SavedItems.MusicVolume, float.Parse(args[0], CultureInfo.InvariantCulture));
			Debug.Log("Saved music volume " + args[0] + " for the next start");
		}
	}
}
