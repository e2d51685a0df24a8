/*
 * Loads the level prefab named by the game manager's selected level, counts its time down during
 * gameplay and shows it in the label, and counts orbs toward the level's requirement. Running out
 * of time pushes the failure panel and meeting the requirement pushes the success panel; pushing a
 * panel changes the state away from GamePlay, so both checks stop after either outcome.
 */
using UnityEngine;

/// <summary>
/// Runs the selected level: the countdown and the orbs collected.
/// </summary>
public class LevelController : MonoBehaviour
{
	public Level level;
	public float time;
	public UILabel timeLbl;

	private int magicCollected;

	void Awake ()
	{
		GameObject go = Resources.Load ("Levels/" + Singleton<GameManager>.Instance.selectedLevel) as GameObject;
		level = go.GetComponent<Level> ();
		time = level.time;
	}

	void Update ()
	{
		if (Singleton<GameManager>.Instance.currentState != GameManager.GameState.GamePlay) {
			return;
		}
		time -= Time.deltaTime;
		if (time <= 0) {
			// Clamped so the label reads 0:00 rather than a negative time.
			time = 0;
			SoundManager.Instance.PlaySFXClip ((int)SoundManager.SoundClipName.GameLose, false, 1f);
			Singleton<MenuManager>.Instance.PushMenu (GameManager.GameState.GameFailure);
		}
		timeLbl.text = getTime ();
	}

	/// <summary>
	/// Whole seconds left as m:ss.
	/// </summary>
	public string getTime ()
	{
		// Truncates toward zero; for example, 75.8 becomes 75 and shows as "1:15".
		int seconds = (int)time;
		return seconds / 60 + ":" + (seconds % 60).ToString ("00");
	}

	/// <summary>
	/// Called when the tiger reaches an orb.
	/// </summary>
	public void MagicCollected ()
	{
		if (Singleton<GameManager>.Instance.currentState != GameManager.GameState.GamePlay) {
			return;
		}
		SoundManager.Instance.PlaySFXClip ((int)SoundManager.SoundClipName.MagicCollect, false, 1f);
		magicCollected++;
		if (magicCollected == level.magicRequired) {
			SoundManager.Instance.PlaySFXClip ((int)SoundManager.SoundClipName.Winner, false, 1f);
			Singleton<MenuManager>.Instance.PushMenu (GameManager.GameState.GameSuccess);
		}
	}
}
