using UnityEngine;

public class CharacterSelection : BaseMenu
{
	/// <summary>
	/// Characters count from 1; each plays its own clip.
	/// </summary>
	public void CharacterBtnPressed (int character)
	{
		SoundManager.Instance.PlaySFXClip ((int)SoundManager.SoundClipName.Character_1 + character - 1, false, 1f);
		Singleton<MenuManager>.Instance.PushMenu (GameManager.GameState.LevelSelection);
	}
}
