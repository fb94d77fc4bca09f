using UnityEngine;

/// <summary>
/// Volumes and sound effects. Volumes go from 0 to their maximum in steps the settings pop-up shows
/// as five bars.
/// </summary>
public class SoundManager : MonoBehaviour {

	public static float musicVolume = 1f;
	public static float fxVolume = 1f;
	public static float maxMusicVolume = 1f;
	public static float maxFxVolume = 1f;

	public string Explode = "Explode";

	// Loops go to their own source so one-shot effects don't cut them; the truck's engine loop
	// has one too, so leaving a level can silence it apart from the other loops.
	const string engineSound = "Engine";
	AudioSource fxSource;
	AudioSource loopSource;
	AudioSource engineSource;

	void Awake () {
		fxSource = gameObject.AddComponent<AudioSource>();
		loopSource = gameObject.AddComponent<AudioSource>();
		engineSource = gameObject.AddComponent<AudioSource>();
	}

	public static void SetMusicVolume(float delta){
		musicVolume = Mathf.Clamp(musicVolume + delta, 0, maxMusicVolume);
	}

	public static void SetFxVolume(float delta){
		fxVolume = Mathf.Clamp(fxVolume + delta, 0, maxFxVolume);
	}

	public void AddFxSound(string name, float volume, bool loop){
		AudioSource source = fxSource;
		if(loop)
			source = (name == engineSound) ? engineSource : loopSource;
		source.clip = Resources.Load("Sounds/" + name, typeof(AudioClip)) as AudioClip;
		source.volume = volume * fxVolume;
		source.loop = loop;
		source.Play();
	}

	public void FadeOutLoop(){
		loopSource.Stop();
	}

	public void FadeOutEngine(){
		engineSource.Stop();
	}
}
