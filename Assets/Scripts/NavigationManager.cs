/*
 * Sets the state first so the loaded scene's menus open on it.
 */
using UnityEngine;

public class NavigationManager
{
	public void SwitchSceneAndState (string scene, GameManager.GameState state)
	{
		Singleton<GameManager>.Instance.currentState = state;
		Application.LoadLevel (scene);
	}
}
