/*
 * The level-complete menu. It requests the game-over ad after a 0.6-second delay. Next works out
 * the following level, unlocks it in PlayerPrefs and sends the game to the loading state for it.
 */
using UnityEngine;
using System;

public class GameSuccess : GamePlayMenus
{
	void OnEnable ()
	{
		if(Singleton<GameManager>.Instance.currentState == GameManager.GameState.GameSuccess && Singleton<GameManager>.Instance.isAdFree != 1){

		}
	}
	void Start(){
		// The ad request is deferred by Invoke rather than made during Start.
		Invoke ("AdsDelayCallback", 0.6f);
	}
	void AdsDelayCallback(){

		AdsManager.ShowGameStateAd(eGameStates.GAMEOVER);

	}

	public void NextBtnPressed(){

		// Split on 'l' is case-sensitive, so only the final "l" in "Level" splits. "Level7"
		// becomes ["Leve", "7"], and currentLevel becomes 8.
		string[] spliteLevelName = Singleton<GameManager>.Instance.selectedLevel.Split ('l');
		int currentLevel = int.Parse (spliteLevelName [1]) + 1;
		Debug.Log (currentLevel);
		GameObject go = Resources.Load("Levels/Level"+currentLevel)as GameObject;
		// After the last level, Next goes back to the level selection.
		if (go == null) {
			Singleton<MenuManager>.Instance.PopMenu ();
			Singleton<GameManager>.Instance.navigationManager.SwitchSceneAndState ("Menus", GameManager.GameState.LevelSelection);
			return;
		}
		Level instantiateLevel = go.GetComponent<Level>();
		

		// Writing the PlayerPrefs key is what unlocks a level. LevelSelection treats a level as
		// open whenever the key exists.
		if (instantiateLevel.isLocked && PlayerPrefs.HasKey ("Level" + currentLevel) == false) {
			PlayerPrefs.SetInt ("Level" + currentLevel, 1);
		}

		Singleton<GameManager>.Instance.selectedLevel="Level"+currentLevel;
		Singleton<MenuManager>.Instance.PopMenu ();
		// Next goes through the Loading state rather than straight to Gameplay, so Loading's
		// analytics and delayed scene switch run.
		Singleton<GameManager>.Instance.navigationManager.SwitchSceneAndState ("Menus",GameManager.GameState.Loading);
		
		
	}
	
}
