/*
 * Holds the settings for one ad slot: the game state it is shown at, its network, its type and its
 * priority, plus runtime flags for whether it loaded or failed.
 */
using UnityEngine;
using System;

[System.Serializable]
public class AdNetworkInfo {

	public eGameStates showThisAdAt;
	public eAdsNetworkType adNetworkType;
	public eAdsType adType;
	public int adPriority;
	

	/// <summary>
	/// Runtime state that is kept private, so Unity does not serialize it with the public settings.
	/// </summary>
	private bool adReady;

	private bool adFailedToLoad;

	public bool AdReady {
		get { return adReady; }
		set { adReady = value; }
	}

	public bool AdFailedToLoad {
		get { return adFailedToLoad; }
		set { adFailedToLoad = value; }
	}

	
}
