/*
 * The base for the pause, success and failure menus, with the shared Main Menu and Replay
 * handlers. Each handler pops the current menu, switches scene and state through the navigation
 * manager, unpauses, and plays a click.
 */
using UnityEngine;

public class GamePlayMenus : BaseMenu
{
	
	public void MainMenuBtnPressed(){

		// Leaving from pause, success or failure sets showAd. MainMenu.OnEnable reads that flag
		// and clears it.
		if(Singleton<GameManager>.Instance.currentState == GameManager.GameState.GamePause ||Singleton<GameManager>.Instance.currentState == GameManager.GameState.GameSuccess ||Singleton<GameManager>.Instance.currentState == GameManager.GameState.GameFailure){
			Singleton<GameManager>.Instance.showAd = true;
		}

		Singleton<MenuManager>.Instance.PopMenu ();
		Singleton<GameManager>.Instance.navigationManager.SwitchSceneAndState ("Menus", GameManager.GameState.MainMenu);
		// The game is unpaused after the scene switch is requested, so time is not left frozen in
		// the next scene.
		Singleton<GameManager>.Instance.UnPauseGame();
		SoundManager.Instance.PlaySFXClip ((int)SoundManager.SoundClipName.Click, false, 1f);
	}
	
	public void ReplayBtnPressed(){
		Singleton<MenuManager>.Instance.PopMenu ();
		Singleton<GameManager>.Instance.navigationManager.SwitchSceneAndState ("Gameplay", GameManager.GameState.GamePlay);
		Singleton<GameManager>.Instance.UnPauseGame();
		SoundManager.Instance.PlaySFXClip ((int)SoundManager.SoundClipName.Click, false, 1f);
	}
}
