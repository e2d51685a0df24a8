/*
 * Builds the level-selection grid. Level prefabs are loaded from Resources and sorted by number,
 * and a button is made for each one, with a lock overlay unless PlayerPrefs holds an unlock key.
 * The buttons are then renamed so that alphabetic table sorting lays them out in two rows.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Text.RegularExpressions;

public class LevelSelection : BaseMenu
{
	/// <summary>
	/// Set by CreateLevel and read later by SortLevelButtons.
	/// </summary>
	UITable grid;
	public UIScrollView scrollView;

	public ArrayList levels = new ArrayList ();

	int levelNo = 1;

	void OnEnable ()
	{
		UniversalAnalytics.LogScreenView("Level Selection");

		if (scrollView != null) {
			scrollView.ResetPosition ();
		}
	}

	void AdsDelayCallback(){
	}
	void Start ()
	{
		// Level 1 is always marked unlocked before any button is built.
		PlayerPrefs.SetInt ("Level1", 1);
		UnityEngine.Object[] levelsAvailable = Resources.LoadAll ("Levels"); 
		// Numeric sorting keeps Level10 after Level9, where plain string order would put it after
		// Level1.
		System.Collections.IComparer myComparer = new LevelSorter ();
		Array.Sort (levelsAvailable, myComparer);
	
		// The level count is stored only the first time and is not refreshed if more level prefabs
		// are added later.
		if (!PlayerPrefs.HasKey ("TotalLevels"))
			PlayerPrefs.SetInt ("TotalLevels", levelsAvailable.Length);
		foreach (UnityEngine.Object go in levelsAvailable) {
			levels.Add (CreateLevel (go as GameObject));
			++levelNo;
		}

		GameObject leveGrid = GameObject.FindGameObjectWithTag ("ScrollViewGrid");
		UITable uGrid = leveGrid.GetComponent<UITable> ();
		uGrid.Reposition ();
		// Two rows, so columns is the level count halved and rounded up. For example, 7 levels
		// gives (7+1)/2 = 4 columns.
		uGrid.columns = (levelsAvailable.Length + 1) / 2;

		SortLevelButtons ();
	}
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Singleton<MenuManager>.Instance.PushMenu (GameManager.GameState.CharacterSelection);
		}
	}
	public void PlayBtnPressed (GameObject level)
	{
		// Level.number from the clicked button becomes "LevelN", the format the Loading and
		// gameplay menus parse.
		Singleton<GameManager>.Instance.selectedLevel = "Level" + level.GetComponent<Level> ().number;
		Singleton<MenuManager>.Instance.PushMenu (GameManager.GameState.Loading);
		SoundManager.Instance.PlaySFXClip ((int)SoundManager.SoundClipName.Click, false, 1f);

	}
	GameObject CreateLevel (GameObject go)
	{
		// Create button for every level
		GameObject btnSelectLevelHolder = GameObject.FindGameObjectWithTag ("ScrollViewGrid");
		// The prefab is instantiated only to copy its Level data into the button, then destroyed.
		GameObject newLevelObject = Instantiate (go) as GameObject;
		GameObject newLevelBtn = (GameObject)Instantiate (Resources.Load ("Templates/LevelBtn"));
		newLevelBtn.name = go.name;

		// Child index 1 of the LevelBtn template is treated as the lock overlay.
		GameObject LockObject = newLevelBtn.transform.GetChild (1).gameObject ;
		LockObject.SetActive(false);

		newLevelBtn.transform.parent = btnSelectLevelHolder.transform;
		newLevelBtn.transform.localScale = new Vector3 (1, 1, 1);
		newLevelBtn.GetComponent<Level> ().ShallowCopy (newLevelObject.GetComponent<Level> ());
		Destroy (newLevelObject);

		Level level = newLevelBtn.GetComponent<Level> ();
		UILabel[] btnLabels = newLevelBtn.GetComponentsInChildren<UILabel> ();

		// The first two child labels of the template get the level title and the orb goal.
		btnLabels [0].text = "Level" + " " + level.number;
		btnLabels [1].text = "Collect" + " " + level.magicRequired + " " + "Orbs";
		

		
		// A level stays locked only while it is flagged isLocked and has no PlayerPrefs key.
		// Otherwise the overlay is hidden and the button's copy is marked unlocked.
		if ((PlayerPrefs.HasKey ("Level" + level.number) == false) && level.isLocked) {
				LockObject.SetActive(true);
			}  else {
				LockObject.SetActive(false);
				level.isLocked = false;
			
		}
		grid = btnSelectLevelHolder.transform.GetComponent<UITable> ();
		grid.Reposition ();
		grid.repositionNow = true;
		return newLevelBtn;
	}

	/// <summary>
	/// Renames children so that sorting by name puts even-indexed buttons in row one and
	/// odd-indexed buttons in row two. With 4 columns and 7 buttons, indices 0,2,4,6 become A–D,
	/// and 1,3,5 start at columns+1 = 5, giving F, G and H.
	/// </summary>
	void SortLevelButtons ()
	{
		if (grid != null) {
			int charOne = 0;
			int charTwo = grid.columns + 1;
			
			
			Transform[] children = grid.GetChildList ().ToArray ();
			Debug.Log ("children.Length:" + children.Length);
			for (int i = 0; i < children.Length; i++) {
				if (i % 2 == 0) {
					Debug.Log (((char)(charOne + 'A')));
					children [i].gameObject.name = ((char)(charOne + 'A')).ToString();
					charOne++;
				} else if (i % 2 != 0) {
					children [i].gameObject.name = ((char)(charTwo + 'A')).ToString();
					charTwo++;	
				}

			}
			// The sort mode is set after the renaming, so the next Reposition orders children by
			// their new names.
			grid.sorting = UITable.Sorting.Alphabetic;
			grid.Reposition ();

		}
	}

}

/// <summary>
/// Orders level prefabs by the number inside their names, so "Level2" comes before "Level10".
/// </summary>
public class LevelSorter : System.Collections.IComparer
{
	int System.Collections.IComparer.Compare (object x,
	                                          object y)
	{
		// Removes all non-digits from each name before converting it to an int.
		int first = Convert.ToInt32 (Regex.Replace (((GameObject)x).name, @"[^0-9]", string.Empty));
		int second = Convert.ToInt32 (Regex.Replace (((GameObject)y).name, @"[^0-9]", string.Empty));
		
		return ( new CaseInsensitiveComparer ().Compare (first, second) );
	}
}
