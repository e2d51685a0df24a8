/*
 * Keeps the selected level, the ad and in-app flags and a navigation helper on an object that
 * survives scene loads, and pauses by changing the global time scale.
 */
using UnityEngine;

/// <summary>
/// Holds the game's state across scenes; every change of currentState raises GameStateChanged.
/// </summary>
public class GameManager : MonoBehaviour
{
	public enum GameState
	{
		MainMenu,
		CharacterSelection,
		LevelSelection,
		Loading,
		GamePlay,
		LevelInformation,
		GamePause,
		GameSuccess,
		GameFailure,
	}

	public delegate void OnGameStateChange (GameState changedState);
	public event OnGameStateChange GameStateChanged;

	public string selectedLevel;
	public int isAdFree;
	public bool showAd;
	public bool isFirstPlay = true;
	public bool checkInAppStatus;
	public NavigationManager navigationManager = new NavigationManager ();

	private GameState state;

	public GameState currentState {
		get { return state; }
		set {
			// The event is raised on every assignment, even when the state is unchanged.
			state = value;
			if (GameStateChanged != null) {
				GameStateChanged (value);
			}
		}
	}

	void Awake ()
	{
		DontDestroyOnLoad (gameObject);
	}

	public void PauseGame ()
	{
		// A time scale of zero halts scaled game time until UnPauseGame sets it back to 1.
		Time.timeScale = 0;
	}

	public void UnPauseGame ()
	{
		Time.timeScale = 1;
	}
}
