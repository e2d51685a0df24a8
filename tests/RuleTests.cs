/*
 * Checks four rules the game depends on: ordering levels by the number in their names, spreading
 * sound effects over audio sources, keeping an existing saved key when moving to the next level,
 * and picking an ad for a game state. The tests that launch start from cleared PlayerPrefs and
 * objects.
 */
using System;
using System.Collections;
using System.Linq;
using ChartboostSDK;
using UnityEngine;
using Xunit;

// The rules that the jobs rest on.
public class RuleTests
{
	[Fact]
	public void LevelsSortByTheirNumberAndANameWithoutOneIsRefused ()
	{
		IComparer sorter = new LevelSorter ();
		GameObject[] levels = { new GameObject ("Level10"), new GameObject ("Level9") };
		// Numeric order puts Level9 before Level10, where plain string order would put Level10
		// first.
		Array.Sort (levels, sorter);
		Assert.Equal ("Level9", levels [0].name);
		Assert.Throws<FormatException> (() => sorter.Compare (new GameObject ("Level"), levels [0]));
	}

	[Fact]
	public void LoopingClipsShareSourceZeroAndTheOthersTheRest ()
	{
		Play.Launch ();
		SoundManager sound = SoundManager.Instance;
		// Forty non-looping clicks cycle through every source after index 0, and source 0 stays
		// empty.
		for (int i = 0; i < 40; i++) {
			sound.PlaySFXClip ((int)SoundManager.SoundClipName.Click, false, 1f);
		}
		Assert.Null (sound.sfxAudioSource [0].clip);
		Assert.All (sound.sfxAudioSource.Skip (1), source => Assert.Equal ("Click", source.clip.name));
		sound.PlaySFXClip ((int)SoundManager.SoundClipName.FastRun, true, 1f);
		Assert.Equal ("FastRun_loop", sound.sfxAudioSource [0].clip.name);
		Assert.Equal (0.45f, sound.sfxAudioSource [0].pitch);
		Assert.Equal (0.5f, sound.sfxAudioSource [0].volume);
		// The same looping clip keeps playing; another one replaces it.
		Assert.Equal ("", Play.Out (() => sound.PlaySFXClip ((int)SoundManager.SoundClipName.FastRun, true, 1f)));
		Assert.Contains ("play SlowWalk_loop", Play.Out (() => sound.PlaySFXClip ((int)SoundManager.SoundClipName.SlowWalk, true, 1f)));
	}

	[Fact]
	public void NextKeepsAKeyThatIsAlreadySet ()
	{
		Play.ToGameplay ();
		PlayerPrefs.SetInt ("Level2", 7);
		// Three collected magics finish the first level, so Next moves to Level2; the preset value
		// 7 must survive.
		Play.Do ("closeLevelInformationPanel", "MagicCollected", "MagicCollected", "MagicCollected", "NextBtnPressed");
		Assert.Equal ("Level2", Play.Game.selectedLevel);
		Assert.Equal (7, PlayerPrefs.GetInt ("Level2"));
	}

	[Fact]
	public void AnAdIsTheReadyOneOfTheStateWithTheLowestPriorityAndNoneWhenAdFree ()
	{
		Play.Launch ();
		Singleton<AdsManager>.Instance.adNetworks = new [] {
			new AdNetworkInfo { showThisAdAt = eGameStates.GAMEOVER, adPriority = 3 },
			new AdNetworkInfo { showThisAdAt = eGameStates.GAMEOVER, adPriority = 2 },
			new AdNetworkInfo { showThisAdAt = eGameStates.MAINMENU, adPriority = 1 },
		};
		// Of the two GAMEOVER entries, priority 2 beats 3; the MAINMENU entry is not considered.
		Assert.Contains ("Ad Show Call / CHARTBOOST INTERSTITIAL GAMEOVER / 2", Play.Out (() => AdsManager.ShowGameStateAd (eGameStates.GAMEOVER)));
		// Once the interstitial is shown, no ad is expected until it is cached again.
		Chartboost.showInterstitial (CBLocation.Default);
		Assert.DoesNotContain ("Ad Show Call", Play.Out (() => AdsManager.ShowGameStateAd (eGameStates.GAMEOVER)));
		Chartboost.cacheInterstitial (CBLocation.Default);
		// Ad-free mode suppresses even the ready MAINMENU ad, so nothing is printed.
		Play.Game.isAdFree = 1;
		Assert.Equal ("", Play.Out (() => AdsManager.ShowGameStateAd (eGameStates.MAINMENU)));
	}
}
