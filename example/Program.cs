/*
 * Runs one scripted round by turning Host frames and calling the scripts' button methods directly,
 * then reporting PlayerPrefs and object state between steps. Register must come first, or
 * LoadLevel finds no builders. Colliders touch only through SendMessage("OnTriggerEnter"), because
 * nothing here detects collisions.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

// Plays the engine's part for one round, as a player would: the main menu, the level screen, a
// race won ahead of the train, and back to the level screen. PlayerPrefs carry over to the next run.
public static class Program
{
	static void Say(string line) { Console.WriteLine("== " + line); }

	static void Saved()
	{
		Say("saved: cash " + PlayerPrefs.GetInt("cash") + ", level " + PlayerPrefs.GetInt("levels") + ", car "
			+ PlayerPrefs.GetString("selectedCar") + ", level2Unlocked " + PlayerPrefs.GetString("level2Unlocked"));
	}

	static T Find<T>() where T : Component { return UnityEngine.Object.FindObjectOfType<T>(); }

	public static void Main()
	{
		Levels.Register();
		Saved();
		// This call is outside a frame, so the level is built at once; the following Frame then
		// runs the new objects' Start.
		Application.LoadLevel("scene1");
		Host.Frame();
		Say("level " + Application.loadedLevelName);
		MainMenu menu = Find<MainMenu>();
		menu.soundFtn();
		Say("sound " + PlayerPrefs.GetInt("sound"));
		// The second call follows the first, so the two printed values show the setting changed
		// and then changed back.
		menu.soundFtn();
		Say("sound " + PlayerPrefs.GetInt("sound"));
		menu.playFtn();
		Host.Frame();
		Say("level " + Application.loadedLevelName);

		levelSelectionScript select = Find<levelSelectionScript>();
		select.playFtn();
		Say("car " + PlayerPrefs.GetString("selectedCar"));
		EventSystem.current.SetSelectedGameObject(GameObject.Find("level1"));
		select.levelSelectftn(1);
		// The loop stops early once "scene0" is loaded, and after 10 frames at most. Through
		// LoadLevelAsync, Host raises progress to 0.3, 0.6 and 0.9 on the first three frames and
		// loads the level on the fourth.
		for (int i = 0; i < 10 && Application.loadedLevelName != "scene0"; i++)
		{
			Host.Frame();
			Say("loading " + select.percentText.text);
		}
		Say("level " + Application.loadedLevelName);

		Host.Frame();
		pauseMenu race = Find<pauseMenu>();
		Collider body = GameObject.Find("body").GetComponent<Collider>();
		// At 20 units a second along z, Run(2) turns 120 frames of 1/60 s and moves the car 40
		// units, unless a script changes the velocity.
		race.rigidbody.velocity = new Vector3(0, 0, 20);
		Host.Run(2);
		race.gameObject.SendMessage("OnTriggerEnter", GameObject.Find("trigger1").GetComponent<Collider>());
		GameObject.Find("Boost").SendMessage("OnTriggerEnter", body);
		Host.Run(3);
		Say("car at " + race.transform.position + ", waypoint " + race.waypointIndex + ", speed shown " + Find<speedSteering>().speedtext.text);
		// The body reaches the line a frame before the train, so carEnd is set first.
		race.finishLine.gameObject.SendMessage("OnTriggerEnter", body);
		Host.Frame();
		race.finishLine.gameObject.SendMessage("OnTriggerEnter", GameObject.Find("Train").GetComponent<Collider>());
		Host.Frame();
		Say(race.levelClearPanel.activeSelf ? "level clear" : "game over");
		Saved();
		race.nextBtnFtn();
		Host.Frame();
		Say("level " + Application.loadedLevelName + ", level panel open: " + Find<levelSelectionScript>().levelPanel.activeSelf);
		// Writes PlayerPrefs.json, so the next run's first Saved line shows this run's results.
		PlayerPrefs.Save();
	}
}
