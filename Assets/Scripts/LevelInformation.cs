/*
 * A panel shown at level start. Awake resets the level timer and fills in the level number and the
 * number of orbs needed.
 */
using UnityEngine;
using System.Text.RegularExpressions;

public class LevelInformation : GamePlayMenus
{
	public UILabel levelCount;
	public UILabel Count;

	void Awake(){

		// The timer is set one above the level's time limit. For a 30-second level it starts at
		// 31.
		Singleton<LevelController>.Instance.time = Singleton<LevelController>.Instance.level.time + 1;
		Singleton<LevelController>.Instance.timeLbl.text = Singleton<LevelController>.Instance.getTime ();

		// Removes every non-digit character: "Level12" becomes "12", which is 12.
		int levelNumber = System.Convert.ToInt32(Regex.Replace(Singleton<GameManager>.Instance.selectedLevel, "[^0-9]", string.Empty));
		levelCount.text = levelNumber.ToString();

		Count.text = Singleton<LevelController>.Instance.level.magicRequired.ToString ();
	}
	
	public void closeLevelInformationPanel ()
	{
		Singleton<MenuManager>.Instance.PopMenu ();
	}
}
