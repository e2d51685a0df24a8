/*
 * The main menu. It clears a pending ad flag, hides the ad-free button once purchased and logs the
 * screen view. Start shows a delayed main-menu ad on every visit except the first and checks the
 * daily bonus. On quit it schedules reminder notifications.
 */
using UnityEngine;

public class MainMenu : BaseMenu
{
	public GameObject adsFreeButton;
	private string[] localNotificationMsgs;
	/// <summary>
	/// The number of reminders scheduled on quit, and the gap in seconds between them.
	/// </summary>
	private int localNotificationCounter = 5;
	private int localNotificationTime = 10;
	void OnEnable ()
	{

		// Consumes the showAd flag set by GamePlayMenus when leaving pause, success or failure.
		if(Singleton<GameManager>.Instance.currentState == GameManager.GameState.MainMenu && Singleton<GameManager>.Instance.showAd && Singleton<GameManager>.Instance.isAdFree != 1){

			Debug.Log("Main menu ad shown");
			Singleton<GameManager>.Instance.showAd = false;

		}

		if (Singleton<GameManager>.Instance.isAdFree == 1) {
			adsFreeButton.SetActive (false);
		}

	

	

		UniversalAnalytics.LogScreenView("Home Screen");
	}

	void Start(){

		localNotificationMsgs = new string[2];
		localNotificationMsgs[0] = "The Tiger is ready to Roar!";
		localNotificationMsgs[1] = "Time to hunt, the Tiger wants your help!";

		// The first visit skips the ad and clears isFirstPlay, so later visits show it after 0.6
		// seconds.
		if (!Singleton<GameManager>.Instance.isFirstPlay) {
			Invoke ("AdsDelayCallback", 0.6f);
		} else {
			Singleton<GameManager>.Instance.isFirstPlay = false;
		}
		/***DailyBonus***/
		DailyBonus.Instance.checkDailyBonus();
	}
	void AdsDelayCallback(){
	
		AdsManager.ShowGameStateAd(eGameStates.MAINMENU);

}
	
	public void PlayBtnPressed ()
	{
		SoundManager.Instance.PlaySFXClip ((int)SoundManager.SoundClipName.Click, false, 1f);
		Singleton<MenuManager>.Instance.PushMenu (GameManager.GameState.CharacterSelection);
		if (Singleton<GameManager>.Instance.isAdFree != 1) {
		}
	}
	
	public void MoreFunBtnPressed ()
	{
		SoundManager.Instance.PlaySFXClip ((int)SoundManager.SoundClipName.Click, false, 1f);
		ChartboostSDK.Chartboost.showMoreApps (ChartboostSDK.CBLocation.Default);
		
		UniversalAnalytics.LogEvent(Constants.GA_CATEGORY_TYPE_CROSSPROMO, "Click", "More Fun Clicked", 0);
	}
	public void MoreGamesBtnPressed ()
	{
		SoundManager.Instance.PlaySFXClip ((int)SoundManager.SoundClipName.Click, false, 1f);
		UniversalAnalytics.LogEvent(Constants.GA_CATEGORY_TYPE_CROSSPROMO, "Click", "More Games Clicked", 0);
	}
	public void adFreeButtonPressed(){
		UniversalAnalytics.LogEvent(Constants.GA_ACTION_TYPE_INAPP, "Store Purchase Dialog", "com.example.adsfree", 0);
	}
	/// <summary>
	/// Schedules the reminders, the messages in turn, one every localNotificationTime seconds.
	/// </summary>
	void OnApplicationQuit(){
		// With 5 reminders and a 10-second gap, the two messages alternate (0,1,0,1,0) at 10, 20,
		// 30, 40 and 50 seconds.
		for (int i = 0; i < localNotificationCounter; i++) {
			string msg = localNotificationMsgs[i % localNotificationMsgs.Length];
			GameLocalNotification.Instance.CreateLocalNotification(msg, msg, msg, (i + 1) * localNotificationTime);
		}
	}
	/***DailyBonus***/
	public void hideCongoMessage() {
		DailyBonus.Instance.hideCongoMessage();
	}
	/***DailyBonus END***/
	void Update(){ // Always add this to all the main menu classes to enable back button on android

		// Escape on the main menu quits the app.
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			Application.Quit();
		}

		// checkInAppStatus is polled each frame. Once set, the button is hidden, the game is
		// marked ad-free and the flag is cleared so this runs once.
		if (Singleton<GameManager>.Instance.checkInAppStatus) {
			adsFreeButton.SetActive (false);
			Singleton<GameManager>.Instance.isAdFree = 1;
			Singleton<GameManager>.Instance.checkInAppStatus = false;
		}
	}
}
