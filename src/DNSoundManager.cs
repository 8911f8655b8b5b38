using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

/// <summary>
/// Looked up once by the scene object name "SoundManager", then cached.
/// </summary>
public class DNSoundManager : MonoBehaviour {
  AudioSource musicSource;
  List<string> soundPlayedThisFrame = new List<string>();
  static private DNSoundManager instance;
  bool soundEnabled = GameData.GetInstance().IsSoundOn();


  static public DNSoundManager GetInstance() {
    if (!instance) {
      instance = GameObject.Find("SoundManager").GetComponent<DNSoundManager>();
    }
    return instance;
  }

  /// <summary>
  /// Each name plays at most once per frame. DNStateManager.Update clears the list every frame
  /// through UpdateSoundsData. Returns null when sound is off, the name is empty, the name
  /// already played this frame, or no clip has that name.
  /// </summary>
  public AudioClip PlaySound(string sound_name, float volume = 1) {
    if (!soundEnabled) {
      return null;
    }

    if (sound_name == string.Empty) {
      return null;
    }

    if (soundPlayedThisFrame.IndexOf(sound_name) != -1) {
      return null;
    }

    soundPlayedThisFrame.Add(sound_name);

    AudioSource audioSource = AudioPool.Spawn(sound_name);
    if (audioSource == null) {
      Debug.LogWarning("AudioPool error: Can't find'" + sound_name + "'. Are you sure the file is in AudioPool'?");

      // If the pool has no such sound, it is loaded from Resources "sound/<name>" onto a new
      // object, played without looping and destroyed when the clip ends.
      GameObject obj = Utils.CreateResource(AssetNames.EMPTY_OBJECT);
      AudioSource source = obj.AddComponent<AudioSource>();
      source.clip = Resources.Load("sound/" + sound_name, typeof(AudioClip)) as AudioClip;

      if (source.clip == null) {
        Debug.LogWarning("Couldn't find AudioClip with name '" + sound_name + "'. Are you sure the file is in a folder named 'Resources'?");
        Destroy(obj);
        return null;
      }

      source.volume = volume;
      source.loop = false;
      source.Play();
      Destroy(obj, source.clip.length);
      return source.clip;
    } else {
      audioSource.volume = volume;
      return audioSource.clip;
    }
  }
 
	/// <summary>
	/// Music is always Resources "sound/music" at volume 0.3, looping. It uses one AudioSource
	/// added to this object and reused on later calls.
	/// </summary>
	public AudioClip PlayMusic()
	{
		string 	nameSound	= "music";
		float 	volume 		= 0.3f;
		
		if(!soundEnabled)
			return null;
		
		AudioClip music = Resources.Load("sound/" + nameSound,typeof(AudioClip)) as AudioClip;
		
		if (music == null) 
		{
			Debug.LogWarning("Couldn't find AudioClip with name '" + nameSound + "'. Are you sure the file is in a folder named 'Resources'?");
			return null;
		}
		
		if (musicSource == null)
		{
			musicSource = gameObject.AddComponent<AudioSource>();
		}
		musicSource.clip = music;
		musicSource.loop = true;
		musicSource.volume = volume;
		musicSource.Play();
		return music;
	}
    public void ToggleSound()
    {
        // Flips the flag only. It neither saves to GameData nor pauses music, unlike
        // SetSoundEnabled.
        soundEnabled = !soundEnabled;
    }

	public bool IsSoundEnabled()
	{
		return soundEnabled;	
	}
		
	/// <summary>
	/// Saves the setting, then pauses or resumes existing music. If no music source exists yet,
	/// enabling starts the music.
	/// </summary>
	public void SetSoundEnabled(bool enabled)
    {
		GameData.GetInstance().SetSound(enabled);
		soundEnabled = enabled;
		
		if(musicSource)
        {
            if (enabled == false)
                musicSource.Pause();
            else
                musicSource.UnPause();
        }
		else
            if (enabled)
                PlayMusic();
    }

    public void UpdateSoundsData() {
      soundPlayedThisFrame.Clear();
    }

    public void PlaySoundOnce(string sound_name, float volume = 1.0f) {
      if (!soundPlayedThisFrame.Contains(sound_name)) {
        PlaySound(sound_name, volume);
        soundPlayedThisFrame.Add(sound_name);
      }
    }
}
