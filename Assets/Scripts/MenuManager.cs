using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shows one panel at a time from a stack. The state is set before a panel is shown, since the
/// panels read it in OnEnable.
/// </summary>
public class MenuManager : MonoBehaviour
{
	public List<BaseMenu> menus = new List<BaseMenu> ();

	private Stack<BaseMenu> shown = new Stack<BaseMenu> ();

	void Start ()
	{
		PushMenu (Singleton<GameManager>.Instance.currentState);
	}

	public void PushMenu (GameManager.GameState state)
	{
		if (shown.Count > 0) {
			shown.Peek ().gameObject.SetActive (false);
		}
		Singleton<GameManager>.Instance.currentState = state;
		shown.Push (menus.Find (menu => menu.state == state));
		shown.Peek ().gameObject.SetActive (true);
	}

	public void PopMenu ()
	{
		shown.Pop ().gameObject.SetActive (false);
		if (shown.Count > 0) {
			Singleton<GameManager>.Instance.currentState = shown.Peek ().state;
			shown.Peek ().gameObject.SetActive (true);
		}
	}
}
