/*
 * The pause menu. Resume plays a click, pops this menu off the stack and unpauses the game.
 */
using UnityEngine;

public class GamePause : GamePlayMenus
{

	void OnEnable(){

		if(Singleton<GameManager>.Instance.currentState == GameManager.GameState.GamePause && Singleton<GameManager>.Instance.isAdFree != 1){
		}

	}

	public void ResumeBtnPressed ()
	{
		SoundManager.Instance.PlaySFXClip ((int)SoundManager.SoundClipName.Click, false, 1f);
		// The menu is popped before the game is unpaused.
		Singleton<MenuManager>.Instance.PopMenu ();
		Singleton<GameManager>.Instance.UnPauseGame();
	}
}
