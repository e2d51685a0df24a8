/*
 * A persistent audio singleton. It creates its own audio sources for two music tracks and a pool
 * of effect sources, and switches music when GameManager reports a state change. Effects are
 * played by index into sfxClips.
 */
using UnityEngine;
using System.Collections.Generic;

public class SoundManager : MonoBehaviour
{

	/// <summary>
	/// Callers cast these to int to index sfxClips, so the order must match that array.
	/// </summary>
	public enum SoundClipName
	{
		Eating = 0,
		FastRun,
		GameLose,
		MagicCollect,
		SlowWalk,
		Winner, 
		Click, 
		Character_1,
		Character_2,
		Character_3,
	}
	public GameManager gameManager;
	
	public AudioSource playBGMAudioSource;
	public AudioSource mainMenuBGMAudioSource;
	public AudioClip[] bgmClips;

	public AudioClip[] sfxClips;

	/// <summary>
	/// The size of the effect-source pool created in Start.
	/// </summary>
	public int sfxAudioCount = 1;
	public List<AudioSource> sfxAudioSource = new List<AudioSource> ();
	

	private static SoundManager instance;

	public static SoundManager Instance {
		get {
			return instance;
		}
	}

	/// <summary>
	/// The first instance claims the static slot in Awake. Start destroys any later copy and keeps
	/// the first one across scenes.
	/// </summary>
	void Awake ()
	{
		if (Instance == null) {
			instance = this;
		} 
	}

	void Start ()
	{

		if (Instance != null && Instance != this) { 
			Destroy (gameObject); 
			return; 
		}

		gameManager = Singleton<GameManager>.Instance;

		// Music switching depends on this GameManager event subscription.
		gameManager.GameStateChanged += new GameManager.OnGameStateChange (gameManager_OnGameStateChanged);
		mainMenuBGMAudioSource = gameObject.AddComponent<AudioSource> ();
		playBGMAudioSource = gameObject.AddComponent<AudioSource> ();

		for (int i = 0; i < sfxAudioCount; i++) {
			sfxAudioSource.Add (gameObject.AddComponent<AudioSource> ());
		}

		if (!playBGMAudioSource.isPlaying) {
			PlayPlayBGMClip();
		}
	
		DontDestroyOnLoad (Instance.gameObject); 
	}

	void gameManager_OnGameStateChanged (GameManager.GameState changedState)
	{
		// GamePlay plays the gameplay track and stops the menu track. Every other state stops the
		// gameplay track and plays the menu track.
		switch (changedState) {
		case GameManager.GameState.GamePlay:
			if (playBGMAudioSource && !playBGMAudioSource.isPlaying) {
				PlayPlayBGMClip();
			}
			if (mainMenuBGMAudioSource && mainMenuBGMAudioSource.isPlaying) {
				StopAudioSource(mainMenuBGMAudioSource);
			}
			break;

		case GameManager.GameState.MainMenu:
			if (playBGMAudioSource && playBGMAudioSource.isPlaying) {
				
				StopAudioSource(playBGMAudioSource);
			}
			if (mainMenuBGMAudioSource && !mainMenuBGMAudioSource.isPlaying) {
				PlayMainMenuBGMClip();
			}
			break;

		default:
			if (playBGMAudioSource && playBGMAudioSource.isPlaying) {
				StopAudioSource(playBGMAudioSource);
			}
			if (mainMenuBGMAudioSource && !mainMenuBGMAudioSource.isPlaying) {
				PlayMainMenuBGMClip();
			}
			break;
		}
	}

	void PlayMainMenuBGMClip ()
	{
		// bgmClips[0] is the menu track and bgmClips[1] the gameplay track.
		mainMenuBGMAudioSource.clip = bgmClips [0];
		mainMenuBGMAudioSource.volume = 0.2f;
		mainMenuBGMAudioSource.loop = true;

		if (!mainMenuBGMAudioSource.isPlaying) {
			mainMenuBGMAudioSource.Play ();
		}
	}

	void PlayPlayBGMClip ()
	{
		playBGMAudioSource.clip = bgmClips [1];
		playBGMAudioSource.volume = 0.2f;
		playBGMAudioSource.loop = true;
		playBGMAudioSource.Play ();
	}

	public void StopAudioSource (AudioSource source)
	{
		source.Stop ();
	}

	public void PlaySFXClip (int clipIndex, bool loop, float volume)
	{
		// Random.Range with ints excludes the maximum, so with sfxAudioCount 3 the source is 1 or
		// 2. Source 0 is kept for clips whose names contain "loop".
		int count = Random.Range (1, sfxAudioCount);

		// A looping clip takes source 0. A different clip stops the current one, but a clip
		// already playing is left running, not restarted.
		if (sfxClips [clipIndex].name.ToLower ().Contains ("loop")) {
			if (sfxAudioSource [0].clip != null && sfxAudioSource [0].clip.name != sfxClips [clipIndex].name) {
				sfxAudioSource [0].Stop ();
			}	
			if (!sfxAudioSource [0].isPlaying) {
		
				sfxAudioSource [0].clip = sfxClips [clipIndex];
				sfxAudioSource [0].loop = loop;
				sfxAudioSource [0].volume = volume;
				// This check is case-sensitive, unlike the check above, so only a lowercase "loop"
				// lowers the pitch.
				if (sfxClips[clipIndex].name.Contains("loop")) {
					sfxAudioSource[0].pitch = 0.45f;
					Debug.Log("pitched");
				}
				// The fixed 0.5 replaces the volume set a few lines above.
				sfxAudioSource [0].volume = 0.5f;
				sfxAudioSource [0].Play ();
			}
		} else {
			sfxAudioSource [count].clip = sfxClips [clipIndex];
			sfxAudioSource [count].loop = loop;
			sfxAudioSource [count].volume = volume;
			sfxAudioSource [count].Play ();
		}

	}
	public void StopAllSounds(){
		mainMenuBGMAudioSource.Stop ();
		playBGMAudioSource.Stop ();
		for (int count=0; count<sfxAudioSource.Count; count++) {
			sfxAudioSource[count].Stop();
		}
	}
	/// <summary>
	/// Stops only the effect sources and leaves both music tracks playing.
	/// </summary>
	public void StopAllRunningSFX(){
		for (int count=0; count<sfxAudioSource.Count; count++) {
			sfxAudioSource[count].Stop();
		}
	}
}
