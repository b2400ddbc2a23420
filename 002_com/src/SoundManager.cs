using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the short UI and battle sounds on one persistent AudioSource. In play mode (SetPlayMode)
/// a sound loops until the mode is switched off; otherwise each sound plays once.
/// </summary>
public class SoundManager : MonoBehaviour
{
	public static bool _isSoundClose = false;
	public static bool _isMusicClose = false;

	private static SoundManager _instance;
	private static bool _isLoopMode = false;

	private readonly Dictionary<string, AudioClip> _clips = new Dictionary<string, AudioClip>();

	void Awake()
	{
		_instance = this;
		DontDestroyOnLoad(gameObject);
		if (audio == null)
		{
			gameObject.AddComponent<AudioSource>();
		}
		audio.playOnAwake = false;
		audio.mute = _isSoundClose;
	}

	void OnDestroy()
	{
		if (_instance == this)
		{
			_instance = null;
		}
	}

	public static SoundManager GetInstance()
	{
		if (_instance == null)
		{
			_instance = new GameObject("SoundManager").AddComponent<SoundManager>();
		}
		return _instance;
	}

	public void Play(string soundName, float volume = 1f)
	{
		if (_isSoundClose)
		{
			return;
		}
		AudioClip clip = GetClip(soundName);
		if (clip == null)
		{
			return;
		}
		if (_isLoopMode)
		{
			audio.clip = clip;
			audio.volume = volume;
			audio.loop = true;
			audio.Play();
		}
		else
		{
			audio.PlayOneShot(clip, volume);
		}
	}

	public void Stop()
	{
		audio.loop = false;
		audio.Stop();
	}

	/// <summary>
	/// Switching the mode off stops the sound that is looping.
	/// </summary>
	public static void SetPlayMode(bool isLoop)
	{
		_isLoopMode = isLoop;
		if (!isLoop && _instance != null)
		{
			_instance.Stop();
		}
	}

	public static void SetMute(bool isMute)
	{
		_isSoundClose = isMute;
		GetInstance().audio.mute = isMute;
		if (isMute)
		{
			GetInstance().Stop();
		}
	}

	private AudioClip GetClip(string soundName)
	{
		AudioClip clip;
		if (!_clips.TryGetValue(soundName, out clip) || clip == null)
		{
			clip = SoundAssetManager.Load("AudioSource/" + soundName, typeof(AudioClip)) as AudioClip;
			_clips[soundName] = clip;
		}
		return clip;
	}
}
