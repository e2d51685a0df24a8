/*
 * The loading screen. On enable in the Loading state it logs that the stage was played. After half
 * a second it switches to the Gameplay scene and logs a one-time first-play event per level,
 * tracked through PlayerPrefs.
 */
using UnityEngine;
using System;

public class Loading : BaseMenu
{
	void OnEnable ()
	{
		// Only logs when this screen opens in the Loading state.
		if(Singleton<GameManager>.Instance.currentState == GameManager.GameState.Loading){
			string[] levelString = Singleton<GameManager>.Instance.selectedLevel.Split(new string[]{"Level"},StringSplitOptions.None);
			int levelNumber = int.Parse(levelString[1]);

			UniversalAnalytics.LogEvent(Constants.GA_CATEGORY_TYPE_LEVELPROGRESSION, "Level Stats", "Stage " + levelNumber + " Played", 0);
		}
	}
	void Start ()
	{
		// Waits half a second before changing scene.
		Invoke ("LoadNextScene",0.5f);
	}
	public void LoadNextScene ()
	{
		string[] levelString = Singleton<GameManager>.Instance.selectedLevel.Split(new string[]{"Level"},StringSplitOptions.None);
		int levelNumber = int.Parse(levelString[1]);

		Singleton<GameManager>.Instance.navigationManager.SwitchSceneAndState ("Gameplay", GameManager.GameState.GamePlay);

		// A PlayerPrefs key such as "Level3 Analytics" marks a level as already played. The
		// first-time event fires only while the key is missing, and the key is set right after.
		if (!PlayerPrefs.HasKey (Singleton<GameManager>.Instance.selectedLevel + " Analytics")) {
			UniversalAnalytics.LogEvent(Constants.GA_CATEGORY_TYPE_LEVELPROGRESSION, "Level Stats", "Stage " + levelNumber + " First Time User", 0);
		}
		PlayerPrefs.SetInt (Singleton<GameManager>.Instance.selectedLevel + " Analytics", 1);
	}
}
