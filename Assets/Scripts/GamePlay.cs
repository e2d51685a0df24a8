/*
 * The in-game HUD. It syncs the sound button with the global audio volume, opens the
 * level-information panel on start, and sends Escape to level selection. The pause button pushes
 * the pause menu, freezes the game and logs the paused stage number.
 */
using UnityEngine;

public class GamePlay : BaseMenu
{
	public UITexture soundButton;

	void OnEnable(){
		UniversalAnalytics.LogScreenView(Constants.GA_CATEGORY_TYPE_GAMEPLAY);

		// Only the volumes 0 and 1 are matched, so any other volume leaves the button texture as
		// it was.
		if (AudioListener.volume == 0) {
			soundButton.mainTexture = Resources.Load ("Textures/music-off") as Texture;
		} else if (AudioListener.volume == 1) {
			soundButton.mainTexture = Resources.Load ("Textures/music-on") as Texture;
		}
	}
	void Update ()
	{
		if (Input.GetKeyUp (KeyCode.Escape)) {
			Singleton<MenuManager>.Instance.PushMenu (GameManager.GameState.LevelSelection);
		}
	}

	void Start()
	{
		// Start pushes the level-information panel over the HUD, so each level begins with its
		// goal shown.
		Singleton<MenuManager>.Instance.PushMenu (GameManager.GameState.LevelInformation);
	}

	public void PauseBtnPressed ()
	{
		// The second test adds nothing once the state equals GamePlay. In effect, pausing works
		// only during live play, which blocks a second push of the pause menu.
		if (Singleton<GameManager>.Instance.currentState == GameManager.GameState.GamePlay && Singleton<GameManager>.Instance.currentState != GameManager.GameState.GamePause) {
			Singleton<MenuManager>.Instance.PushMenu (GameManager.GameState.GamePause);
			Singleton<GameManager>.Instance.PauseGame ();
			SoundManager.Instance.PlaySFXClip ((int)SoundManager.SoundClipName.Click, false, 1f);

			// For example, selectedLevel "Level5" splits into ["", "5"], so the event reads "Stage
			// 5 Pause".
			string[] levelString = Singleton<GameManager>.Instance.selectedLevel.Split(new string[]{"Level"},System.StringSplitOptions.None);
			int levelNumber = int.Parse(levelString[1]);

			UniversalAnalytics.LogEvent(Constants.GA_CATEGORY_TYPE_GAMEPLAY, "Pause", "Stage " + levelNumber + " Pause", 0);
		}
	}

	public void SoundButtonClicked(UITexture obj){
		// While paused the sound button does nothing.
		if (Singleton<GameManager>.Instance.currentState == GameManager.GameState.GamePause) {
			return;
		}
		// Toggles the global volume between 0 and 1 and swaps the texture to match; any other
		// volume is left alone.
		if (AudioListener.volume == 0) {
			AudioListener.volume = 1;
			obj.mainTexture = Resources.Load ("Textures/music-on") as Texture;
		} else if (AudioListener.volume == 1) {
			AudioListener.volume = 0;
			obj.mainTexture = Resources.Load ("Textures/music-off") as Texture;
		}
	}
}
