/*
 * When a failed level's menu opens, records the failure in analytics with the stage number. About
 * 0.6 seconds later it requests the game-over ad.
 */
using UnityEngine;
using System;

public class GameFailure : GamePlayMenus
{

	void OnEnable ()
	{

		if(Singleton<GameManager>.Instance.currentState == GameManager.GameState.GameFailure && Singleton<GameManager>.Instance.isAdFree != 1){

		}

		// Splitting "Level12" on "Level" gives ["", "12"], so index 1 holds the digits that
		// int.Parse reads.
		string[] levelString = Singleton<GameManager>.Instance.selectedLevel.Split(new string[]{"Level"},StringSplitOptions.None);
		int levelNumber = int.Parse(levelString[1]);

		UniversalAnalytics.LogEvent(Constants.GA_CATEGORY_TYPE_LEVELPROGRESSION, "Level Stats", "Stage " + levelNumber + " Failed", 0);
	}
	void Start(){
		Invoke ("AdsDelayCallback", 0.6f);
	}
	void AdsDelayCallback(){

		AdsManager.ShowGameStateAd(eGameStates.GAMEOVER);

	}
}
