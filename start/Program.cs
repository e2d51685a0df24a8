// The start: builds the two scenes the way their scene files would, loads "Menus", then reads
// commands, one a line, and prints the screen after each.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main ()
	{
		// The builders go into Host.scenes first, since loading looks the scene name up there.
		Scenes ();
		Application.LoadLevel ("Menus");
		// Thirty frames, one game second at time scale 1, run Start and the first Updates before
		// the first print.
		Host.Run (Host.FramesPerSecond);
		Print ();
		string line;
		// Ends with the input, or once Application.Quit sets Host.quit, as Escape on the main menu
		// does.
		while (!Host.quit && (line = Console.ReadLine ()) != null) {
			Command (line);
			Print ();
		}
	}

	public static void Scenes ()
	{
		Host.scenes ["Menus"] = () => Build ();
		// Adds a LevelController whose timeLbl is the GamePlay panel's Time label.
		Host.scenes ["Gameplay"] = () => {
			UILabel time = Build ();
			new GameObject ("LevelController").AddComponent<LevelController> ().timeLbl = time;
			GameObject background = new GameObject ("Background");
			background.AddComponent<Renderer> ();
			background.AddComponent<TextOffset> ();
		};
	}

	// What every scene holds; returns the gameplay panel's time label.
	static UILabel Build ()
	{
		// Host.Load holds back Awake and OnEnable until the builder returns, so every field set
		// here is in place first.
		SoundManager sound = new GameObject ("SoundManager").AddComponent<SoundManager> ();
		// One clip per SoundClipName name, ordered by value; names containing Run or Walk get an
		// _loop suffix, which the stub AudioSource prints on play.
		sound.sfxClips = Enum.GetNames (typeof(SoundManager.SoundClipName)).Select (name => new AudioClip { name = name.Contains ("Run") || name.Contains ("Walk") ? name + "_loop" : name }).ToArray ();
		sound.bgmClips = new AudioClip[] { new AudioClip { name = "MenuMusic" }, new AudioClip { name = "GameplayMusic" } };
		sound.sfxAudioCount = 4;
		// Chartboost interstitials, the enums' first values.
		new GameObject ("AdsManager").AddComponent<AdsManager> ().adNetworks = new AdNetworkInfo[] {
			new AdNetworkInfo { showThisAdAt = eGameStates.MAINMENU, adPriority = 1 },
			new AdNetworkInfo { showThisAdAt = eGameStates.GAMEOVER, adPriority = 1 },
		};
		MenuManager menus = new GameObject ("MenuManager").AddComponent<MenuManager> ();

		MainMenu main = Panel<MainMenu> (menus, GameManager.GameState.MainMenu);
		main.adsFreeButton = Label (main, "AdsFree", "Ads Free").gameObject;
		DailyBonus bonus = Child (main, "DailyBonus").AddComponent<DailyBonus> ();
		bonus.congoMessage = Label (bonus, "Congo", "Daily Bonus!").gameObject;
		// Hidden at the start, so only the daily check shows it.
		bonus.congoMessage.SetActive (false);

		Panel<CharacterSelection> (menus, GameManager.GameState.CharacterSelection);
		LevelSelection levels = Panel<LevelSelection> (menus, GameManager.GameState.LevelSelection);
		GameObject grid = Child (levels, "Grid");
		// The tag lets FindGameObjectWithTag find the grid, which carries both the table and the
		// scroll view.
		grid.tag = "ScrollViewGrid";
		grid.AddComponent<UITable> ();
		levels.scrollView = grid.AddComponent<UIScrollView> ();
		Panel<Loading> (menus, GameManager.GameState.Loading);

		GamePlay play = Panel<GamePlay> (menus, GameManager.GameState.GamePlay);
		play.soundButton = Child (play, "Sound").AddComponent<UITexture> ();
		UILabel time = Label (play, "Time", "");
		LevelInformation information = Panel<LevelInformation> (menus, GameManager.GameState.LevelInformation);
		information.levelCount = Label (information, "Level", "");
		information.Count = Label (information, "Orbs", "");

		Panel<GamePause> (menus, GameManager.GameState.GamePause);
		Panel<GameSuccess> (menus, GameManager.GameState.GameSuccess);
		Panel<GameFailure> (menus, GameManager.GameState.GameFailure);
		return time;
	}

	// A hidden panel under the menu manager.
	static T Panel<T> (MenuManager menus, GameManager.GameState state) where T : BaseMenu
	{
		// Each GameState value gets exactly one panel, which PushMenu finds in the menus list by
		// its state.
		T panel = Child (menus, state.ToString ()).AddComponent<T> ();
		panel.gameObject.SetActive (false);
		panel.state = state;
		menus.menus.Add (panel);
		return panel;
	}

	static GameObject Child (Component parent, string name)
	{
		GameObject go = new GameObject (name);
		// Setting the parent moves the object from the root list to the end of the parent's
		// children.
		go.transform.parent = parent.transform;
		return go;
	}

	static UILabel Label (Component parent, string name, string text)
	{
		UILabel label = Child (parent, name).AddComponent<UILabel> ();
		label.text = text;
		return label;
	}

	// "Escape", "wait N", or "Method [arg ...]": a button press sent to every active behaviour that
	// has the public method. One game second runs after it.
	public static void Command (string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		// A blank line does nothing, not even run frames.
		if (words.Length == 0) {
			return;
		} else if (words [0] == "wait") {
			// Runs N game seconds with no extra second after them: wait 2 is 60 frames. At time
			// scale 0 the frames still run, but Time.time stands still.
			Host.Run (Host.FramesPerSecond * int.Parse (words [1]));
			return;
		} else if (words [0] == "Escape") {
			// Input reports the key only during the next frame that Host.Run runs.
			Host.Press (KeyCode.Escape);
		} else if (!Press (words)) {
			Console.WriteLine ("nothing answers " + line);
		}
		Host.Run (Host.FramesPerSecond);
	}

	static bool Press (string[] words)
	{
		bool answered = false;
		foreach (MonoBehaviour b in Host.Behaviours ()) {
			// Matches by name and parameter count only, taking the first such method; every
			// matching behaviour is called.
			MethodInfo m = b.GetType ().GetMethods ().FirstOrDefault (method => method.Name == words [0] && method.GetParameters ().Length == words.Length - 1);
			// The list was taken before any call, so activity and destruction are checked again
			// here.
			if (m != null && b && b.gameObject.activeInHierarchy) {
				// An exception thrown by the call is logged, and the loop goes on.
				Host.Call (b, m, m.GetParameters ().Select ((p, i) => Argument (p.ParameterType, words [i + 1])).ToArray ());
				answered = true;
			}
		}
		return answered;
	}

	// A GameObject or component is the active object of that name.
	static object Argument (Type type, string word)
	{
		// SoundButtonClicked Sound passes the matching component of the active object named Sound;
		// CharacterBtnPressed 2 gets the int 2 from ChangeType.
		if (type == typeof(GameObject)) {
			return GameObject.Find (word);
		} else if (typeof(Component).IsAssignableFrom (type)) {
			return GameObject.Find (word).components.FirstOrDefault (type.IsInstanceOfType);
		}
		return Convert.ChangeType (word, type, CultureInfo.InvariantCulture);
	}

	// The state, then each active object that shows something.
	public static void Print ()
	{
		// For example [MainMenu], which the tests search for.
		Console.WriteLine ("[" + Singleton<GameManager>.Instance.currentState + "]");
		foreach (GameObject go in Host.All ().Where (go => go.activeInHierarchy)) {
			// Only the direct parent's name is prefixed, so the label prints as GamePlay/Time:
			// 1:00.
			string at = (go.transform.parent == null ? "" : go.transform.parent.gameObject.name + "/") + go.name + ": ";
			UILabel label = go.GetComponent<UILabel> ();
			UITexture texture = go.GetComponent<UITexture> ();
			Renderer renderer = go.GetComponent<Renderer> ();
			if (label) {
				Console.WriteLine (at + label.text);
			}
			if (texture) {
				Console.WriteLine (at + (texture.mainTexture ? texture.mainTexture.name : "blank"));
			}
			if (renderer) {
				// Two decimals, such as (0.50, 0.00).
				Console.WriteLine (at + "offset " + renderer.material.mainTextureOffset);
			}
		}
	}
}
