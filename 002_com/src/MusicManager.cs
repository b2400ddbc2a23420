/*
 * Persistent background-music player reached through GetInstance, which instantiates its prefab on
 * first use. Clips load lazily on first property access. PlayByScene picks battle or menu music,
 * PlayMusic starts a clip with a coroutine fade-in, and mute state is shared with SoundManager and
 * saved through PlayerPrefControler.
 */
using UnityEngine;
using System.Collections;

public class MusicManager : MonoBehaviour {
    private AudioClip _menuMusic_2;
	private AudioClip _gamingMusic_1;

    private static MusicManager _instance;
    void Awake() {
        // Any instance that wakes becomes the singleton and survives scene loads.
        _instance = this;
        DontDestroyOnLoad(gameObject);
        audio.mute = SoundManager._isMusicClose;
    }

    public AudioClip menuMusic_2 {
        get {
            if (_menuMusic_2 == null) {
                _menuMusic_2 = LoadClip("menu_2");
                if (_menuMusic_2 == null) {
                    Debug.Log("music null");
                }
            }
            return _menuMusic_2;
        }
    }
	public AudioClip  gamingMusic_1{
		get {
			if (_gamingMusic_1 == null) {
				_gamingMusic_1 = LoadClip ("music_battle");
				if (_gamingMusic_1 == null) {
					Debug.Log ("music null");
				}
			}
			return _gamingMusic_1;
		}


	}

    public static MusicManager GetInstance() {
        if (_instance == null) {
            _instance = (Instantiate(PrefabAssetManager.Load("Local/CommonUI/MusicManager", typeof(GameObject), false)) as GameObject).GetComponent<MusicManager>();
        }
        return _instance;
    }

	AudioClip LoadClip(string soundName){
		AudioClip ac = SoundAssetManager.Load ("AudioSource/" + soundName, typeof(AudioClip)) as AudioClip;
		return ac;
	}

	public void PlayByScene(SceneType type){
		audio.volume = 1f;
		if (type == SceneType.Test_Qi) {
			audio.clip = gamingMusic_1;
			audio.Play();

		} else {
			// Stops a running MusicAppear fade so it does not keep changing the volume set to 1
			// above.
			StopAllCoroutines();
			// Menu music keeps playing uninterrupted when it is already the current clip, while
			// battle music restarts on every call.
			if (audio.clip != menuMusic_2) {
                audio.clip = menuMusic_2;
				audio.Play();
			}
		}
	}

	public void PlayMusic(AudioClip clip, float vlum){
		audio.clip = clip;
		audio.Play ();
		StartCoroutine (MusicAppear (vlum));
	}

	public IEnumerator MusicAppear(float max = 1){
		audio.volume = 0;
		// Adds 0.05 every 0.1 s, so reaching max 1 takes 20 steps, about 2 seconds; a max of 0 or
		// less skips the loop.
		while (audio.volume < max) {
			audio.volume += 0.05f;
			yield return new WaitForSeconds(.10f);		
		}
		audio.volume = max;
	}

	public void SetMusicVolume(float v){
		// While music is closed, the volume is left unchanged.
		if (SoundManager._isMusicClose) {
			return;		
		}
		audio.volume = v;
	}

	public void SetMute(bool isMute){
        SoundManager._isMusicClose = isMute;
		audio.mute = isMute;
        if (isMute) {
            PlayerPrefControler.musicClose = 1;
        } else {
            PlayerPrefControler.musicClose = 0;
        }
	}
}
