/*
 * Each test drives the game through Play, mostly with command names such as PlayBtnPressed or wait
 * 5, then checks the returned text, the current state, PlayerPrefs and the stub engine's static
 * fields. The text searched is what the stubs and Program.Print write: play lines, analytics
 * events, chartboost lines and object paths with their labels.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using State = GameManager.GameState;

// One test a job of the game, typed as a player would.
public class JobTests
{
	[Fact]
	public void LaunchShowsTheMainMenuWithItsMusicAndNoAd ()
	{
		// AdsManager.Awake has cached an interstitial, so its absence shows that launching calls
		// no ad show.
		string shown = Play.Launch () + Play.Do ("wait 1");
		Assert.Equal (State.MainMenu, Play.Game.currentState);
		Assert.Contains ("analytics screen Home Screen", shown);
		Assert.True (SoundManager.Instance.mainMenuBGMAudioSource.isPlaying);
		Assert.False (SoundManager.Instance.playBGMAudioSource.isPlaying);
		Assert.DoesNotContain ("interstitial", shown);
	}

	[Fact]
	public void PlayAndACharacterLeadToTheLevelSelection ()
	{
		Play.Launch ();
		Assert.Contains ("[CharacterSelection]", Play.Do ("PlayBtnPressed"));
		// The clip one past Character_1 in SoundClipName order is named Character_2, and the stub
		// AudioSource prints that name.
		Assert.Contains ("play Character_2", Play.Do ("CharacterBtnPressed 2"));
		Assert.Equal (State.LevelSelection, Play.Game.currentState);
	}

	[Fact]
	public void TheLevelGridIsSortedInTwoRowsWithTheLocksShown ()
	{
		Play.Launch ();
		// A stored 1 under Level3 unlocks level 3 before the grid is built.
		PlayerPrefs.SetInt ("Level3", 1);
		Play.Do ("PlayBtnPressed", "CharacterBtnPressed 1");
		UITable grid = GameObject.FindGameObjectWithTag ("ScrollViewGrid").GetComponent<UITable> ();
		var buttons = grid.GetChildList ().Select (button => button.GetComponent<Level> ());
		// Column by column: levels 1 and 2 in the first, 3 and 4 in the second.
		Assert.Equal (new [] { 1, 3, 2, 4 }, buttons.Select (level => level.number));
		// Two columns put index i at column i % 2 and row i / 2, giving x 0, 1, 0, 1 and y 0, 0,
		// -1, -1.
		Assert.Equal (new [] { 0f, 1f, 0f, 1f }, buttons.Select (level => level.transform.localPosition.x));
		Assert.Equal (new [] { 0f, 0f, -1f, -1f }, buttons.Select (level => level.transform.localPosition.y));
		// Locked unless the prefab is open or a key unlocks it.
		Assert.Equal (new [] { false, false, true, true }, buttons.Select (level => level.transform.GetChild (1).gameObject.activeSelf));
		// Only Level3 was set, so Level1 reading 1 shows that the game stored level 1's key
		// itself.
		Assert.Equal (1, PlayerPrefs.GetInt ("Level1"));
		// The level prefabs copied for their values do not stay in the scene.
		Assert.Equal (4, Host.All ().Count (go => go.GetComponent<Level> () != null));
		Play.Do ("Escape");
		Assert.Equal (State.CharacterSelection, Play.Game.currentState);
	}

	[Fact]
	public void ChoosingALevelLoadsItAndCountsTheFirstTimeOnce ()
	{
		string shown = Play.ToGameplay ();
		Assert.Contains ("Stage 1 Played", shown);
		Assert.Contains ("Stage 1 First Time User", shown);
		Assert.Equal ("Level1", Play.Game.selectedLevel);
		Assert.Equal (State.LevelInformation, Play.Game.currentState);
		// Closing the panel, going back and choosing level A again makes a second play, which logs
		// Played but no First Time User.
		shown = Play.Do ("closeLevelInformationPanel", "Escape", "PlayBtnPressed A");
		Assert.Contains ("Stage 1 Played", shown);
		Assert.DoesNotContain ("First Time User", shown);
	}

	[Fact]
	public void TheLevelInformationShowsTheLevelAndItsTimerUntilClosed ()
	{
		string shown = Play.ToGameplay ();
		Assert.Contains ("LevelInformation/Level: 1", shown);
		Assert.Contains ("LevelInformation/Orbs: 3", shown);
		// The timer reads 1:01 while the panel is open; the second that runs after closing brings
		// it to 1:00.
		Assert.Equal ("1:01", Singleton<LevelController>.Instance.timeLbl.text);
		Assert.Contains ("GamePlay/Time: 1:00", Play.Do ("closeLevelInformationPanel"));
		Assert.Equal (State.GamePlay, Play.Game.currentState);
	}

	[Fact]
	public void TheSoundButtonMutesAndUnmutesButNotWhilePaused ()
	{
		Play.ToGameplay ();
		Play.Do ("closeLevelInformationPanel");
		// The texture's name is printed, so music-off is the image the button now shows; muting
		// sets the listener volume to 0.
		Assert.Contains ("GamePlay/Sound: music-off", Play.Do ("SoundButtonClicked Sound"));
		Assert.Equal (0, AudioListener.volume);
		Play.Do ("PauseBtnPressed");
		GamePlay gamePlay = Singleton<MenuManager>.Instance.menus.OfType<GamePlay> ().Single ();
		// Program.Press reaches only behaviours on active objects, so this click on the GamePlay
		// panel is made directly while paused.
		gamePlay.SoundButtonClicked (gamePlay.soundButton);
		Assert.Equal (0, AudioListener.volume);
		Assert.Contains ("GamePlay/Sound: music-on", Play.Do ("ResumeBtnPressed", "SoundButtonClicked Sound"));
		Assert.Equal (1, AudioListener.volume);
	}

	[Fact]
	public void PauseStopsTheTimeOnceAndResumeGoesOn ()
	{
		Play.ToGameplay ();
		Play.Do ("closeLevelInformationPanel");
		// At time scale 0 the five seconds of frames leave Time.time unchanged, so the timer stays
		// at 1:00.
		Assert.Contains ("Stage 1 Pause", Play.Do ("PauseBtnPressed", "wait 5"));
		Assert.Equal (0, Time.timeScale);
		Assert.Equal ("1:00", Singleton<LevelController>.Instance.timeLbl.text);
		// A second press while paused pushes no second pause panel.
		Singleton<MenuManager>.Instance.menus.OfType<GamePlay> ().Single ().PauseBtnPressed ();
		Assert.Contains ("GamePlay/Time: 0:59", Play.Do ("ResumeBtnPressed"));
		Assert.Equal (State.GamePlay, Play.Game.currentState);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void CollectingTheOrbsWinsAndNextUnlocksTheNextLevel ()
	{
		Play.ToGameplay ();
		// Level 1 needs three orbs, as its panel showed: two keep the game running and the third
		// wins.
		Play.Do ("closeLevelInformationPanel", "MagicCollected", "MagicCollected");
		Assert.Equal (State.GamePlay, Play.Game.currentState);
		string shown = Play.Do ("MagicCollected");
		Assert.Equal (State.GameSuccess, Play.Game.currentState);
		Assert.Contains ("play Winner", shown);
		// LogAd's label joins network, type and state; Program left the first two at the enums'
		// first values, CHARTBOOST and INTERSTITIAL.
		Assert.Contains ("Ad Show Call / CHARTBOOST INTERSTITIAL GAMEOVER", shown);
		Assert.Contains ("LevelInformation/Level: 2", Play.Do ("NextBtnPressed"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Level2"));
		// After the last level, Next goes back to the level selection.
		Play.Launch ();
		// Level E takes nine orbs, so nine collections end it before Next is pressed.
		Play.Do ("PlayBtnPressed", "CharacterBtnPressed 1", "PlayBtnPressed E", "closeLevelInformationPanel");
		Play.Do (Enumerable.Repeat ("MagicCollected", 9).ToArray ());
		Play.Do ("NextBtnPressed");
		Assert.Equal (State.LevelSelection, Play.Game.currentState);
	}

	[Fact]
	public void RunningOutOfTimeLoses ()
	{
		Play.ToGameplay ();
		// After the close the timer reads 1:00; 59 more seconds leave one, and the next two run it
		// out.
		Play.Do ("closeLevelInformationPanel", "wait 59");
		Assert.Equal (State.GamePlay, Play.Game.currentState);
		string shown = Play.Do ("wait 2");
		Assert.Equal (State.GameFailure, Play.Game.currentState);
		Assert.Contains ("play GameLose", shown);
		Assert.Contains ("Stage 1 Failed", shown);
		Assert.Contains ("Ad Show Call / CHARTBOOST INTERSTITIAL GAMEOVER", shown);
	}

	[Fact]
	public void MainMenuAndReplayLeaveTheGameAndOnlyPauseWinOrLoseFlagTheMenuAd ()
	{
		Play.ToGameplay ();
		string shown = Play.Do ("MainMenuBtnPressed", "wait 1");
		Assert.Equal (State.MainMenu, Play.Game.currentState);
		// From the information panel only the MAINMENU interstitial shows, without the menu-ad
		// log.
		Assert.DoesNotContain ("Main menu ad shown", shown);
		Assert.Contains ("Ad Show Call / CHARTBOOST INTERSTITIAL MAINMENU", shown);
		Play.Do ("PlayBtnPressed", "CharacterBtnPressed 1", "PlayBtnPressed A", "closeLevelInformationPanel", "PauseBtnPressed");
		// From pause the log appears, showAd is cleared and the time scale returns to 1.
		Assert.Contains ("Main menu ad shown", Play.Do ("MainMenuBtnPressed"));
		Assert.False (Play.Game.showAd);
		Assert.Equal (1, Time.timeScale);
		Play.Do ("PlayBtnPressed", "CharacterBtnPressed 1", "PlayBtnPressed A", "closeLevelInformationPanel", "wait 61");
		Assert.Equal (State.GameFailure, Play.Game.currentState);
		Assert.Contains ("LevelInformation/Level: 1", Play.Do ("ReplayBtnPressed"));
		Assert.Equal ("1:01", Singleton<LevelController>.Instance.timeLbl.text);
	}

	[Fact]
	public void TheBackKeyInGameplayGoesToTheLevelSelection ()
	{
		Play.ToGameplay ();
		Play.Do ("closeLevelInformationPanel", "Escape");
		Assert.Equal (State.LevelSelection, Play.Game.currentState);
	}

	[Fact]
	public void TheBackKeyOnTheMainMenuQuitsWithTheRemindersScheduled ()
	{
		Play.Launch ();
		string shown = Play.Do ("Escape");
		Assert.True (Host.quit);
		// Five reminder calls are printed; the last argument goes from 10 in the first to 20 in
		// the second and 50 in the fifth.
		string[] reminders = shown.Split ('\n').Where (line => line.StartsWith ("android com.nutty.localnotification.GameLocalNotification.CreateNotification (")).ToArray ();
		Assert.Equal (5, reminders.Length);
		Assert.EndsWith ("(The Tiger is ready to Roar!, The Tiger is ready to Roar!, The Tiger is ready to Roar!, 10)", reminders [0]);
		Assert.EndsWith ("help!, 20)", reminders [1]);
		Assert.EndsWith ("Roar!, 50)", reminders [4]);
	}

	[Fact]
	public void TheCrossPromotionAndAdFreeButtonsAndAPurchaseMakingTheGameAdFree ()
	{
		Play.Launch ();
		string shown = Play.Do ("MoreFunBtnPressed", "MoreGamesBtnPressed", "adFreeButtonPressed");
		Assert.Contains ("chartboost more apps at Default", shown);
		Assert.Contains ("More Games Clicked", shown);
		Assert.Contains ("Store Purchase Dialog", shown);
		// Within a second the flag makes the game ad-free, the flag is cleared and the AdsFree
		// label goes; from then on ShowGameStateAd returns early.
		Play.Game.checkInAppStatus = true;
		Assert.DoesNotContain ("AdsFree", Play.Do ("wait 1"));
		Assert.Equal (1, Play.Game.isAdFree);
		Assert.False (Play.Game.checkInAppStatus);
	}

	[Fact]
	public void TheDailyBonusShowsOnceADayUntilHidden ()
	{
		Assert.Contains ("Congo: Daily Bonus!", Play.Launch ());
		Assert.DoesNotContain ("Congo", Play.Do ("hideCongoMessage"));
		// Reloading on the same day finds today's date stored under DailyBonusDay, so the message
		// stays hidden.
		Assert.DoesNotContain ("Congo", Play.Load ("Menus"));
		// Storing yesterday's date makes the next check differ from today, so the message shows
		// again.
		PlayerPrefs.SetString ("DailyBonusDay", System.DateTime.Today.AddDays (-1).ToString ("yyyy-MM-dd"));
		Assert.Contains ("Congo: Daily Bonus!", Play.Load ("Menus"));
	}

	[Fact]
	public void TheMusicFollowsTheStateAndTheSoundsStop ()
	{
		Play.ToGameplay ();
		SoundManager sound = SoundManager.Instance;
		Play.Do ("closeLevelInformationPanel", "PauseBtnPressed");
		Assert.True (sound.mainMenuBGMAudioSource.isPlaying);
		Assert.False (sound.playBGMAudioSource.isPlaying);
		Play.Do ("ResumeBtnPressed", "MagicCollected");
		Assert.False (sound.mainMenuBGMAudioSource.isPlaying);
		Assert.True (sound.playBGMAudioSource.isPlaying);
		// Stopping the effects leaves the gameplay music playing; StopAllSounds stops it too.
		Play.Do ("StopAllRunningSFX");
		Assert.DoesNotContain (sound.sfxAudioSource, source => source.isPlaying);
		Assert.True (sound.playBGMAudioSource.isPlaying);
		Play.Do ("StopAllSounds");
		Assert.False (sound.playBGMAudioSource.isPlaying);
	}

	[Fact]
	public void TheBackgroundTextureScrollsWithTheTime ()
	{
		Play.ToGameplay ();
		Renderer background = GameObject.Find ("Background").GetComponent<Renderer> ();
		float before = background.material.mainTextureOffset.x;
		Play.Do ("wait 2");
		// Two seconds move the offset by 1, half a unit a second, checked to two decimals.
		Assert.Equal (before + 1, background.material.mainTextureOffset.x, 2);
	}
}
