using UnityEngine;

/// <summary>
/// Plays the music. Sound art is missing: each track is a blank placeholder clip.
/// </summary>
public class MGSoundManager : MonoBehaviour
{
	public static MGSoundManager instance;
	AudioSource _music;

	void Awake()
	{
		instance = this;
		_music = gameObject.AddComponent<AudioSource>();
	}

	public void setMusic(string track, bool loop)
	{
		if(_music.isPlaying && _music.clip.name==track)
			return;
		Debug.Log("MGSoundManager: music "+track);
		_music.clip = AudioClip.Create(track,44100,2,44100,false);
		_music.loop = loop;
		_music.Play();
	}

	public void ChangeMusicVolume(float volume)
	{
		Debug.Log("MGSoundManager: music volume "+volume);
		_music.volume = volume;
	}
}
