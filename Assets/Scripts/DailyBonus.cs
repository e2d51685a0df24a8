using UnityEngine;
using System;

/// <summary>
/// Shows its congratulation message on the first check of each calendar day.
/// </summary>
public class DailyBonus : MonoBehaviour
{
	public GameObject congoMessage;

	private static DailyBonus instance;

	public static DailyBonus Instance {
		get {
			return instance;
		}
	}

	void Awake ()
	{
		if (Instance == null) {
			instance = this;
		}
	}

	public void checkDailyBonus ()
	{
		string today = DateTime.Today.ToString ("yyyy-MM-dd");
		if (PlayerPrefs.GetString ("DailyBonusDay") != today) {
			PlayerPrefs.SetString ("DailyBonusDay", today);
			congoMessage.SetActive (true);
		}
	}

	public void hideCongoMessage ()
	{
		congoMessage.SetActive (false);
	}
}
