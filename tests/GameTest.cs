using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// The engine's state is static, so the tests run one at a time, each from a fresh start.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
	protected GameTest()
	{
		Host.Reset();
		Levels.Register();
		// The game's own once-per-session flags, as at a new start of the app.
		Adsinitialization.once = adInitialize.initializeOnce = InAppMenu.initOnce = true;
		levelSelectionScript.backFromLevel = false;
	}

	protected static T Find<T>() where T : Component { return Object.FindObjectOfType<T>(); }
	protected static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
	protected static bool Active(string name) { return GameObject.Find(name) != null; }
	protected static int Count(string line) { return Host.Log.Count(l => l.Contains(line)); }
	protected static bool Logged(string line) { return Count(line) > 0; }
	protected static void Click(string button) { EventSystem.current.SetSelectedGameObject(GameObject.Find(button)); }

	protected static void Load(string level)
	{
		Application.LoadLevel(level);
		Host.Frame();
	}

	protected static void Key(KeyCode key)
	{
		Host.Press(key);
		Host.Frame();
	}

	// A contact that the physics would send: what touches (by its collider) enters the trigger.
	protected static void Touch(Component trigger, string what)
	{
		GameObject toucher = GameObject.Find(what) ?? new GameObject(what);
		trigger.gameObject.SendMessage("OnTriggerEnter", toucher.GetComponent<Collider>() ?? toucher.AddComponent<Collider>());
	}

	// The race of the given level, reached through the main menu as the player reaches it.
	protected static pauseMenu Race(int level)
	{
		PlayerPrefs.SetInt("levels", level);
		Load("scene1");
		Load("scene0");
		return Find<pauseMenu>();
	}
}
