/*
 * Builds the title menu and the riverbed level in code and plays them through the stub Engine,
 * printing the loaded level, the visible screens and the timer text after each step. Menu and
 * Riverbed each call Application.LoadLevel first and then create every object and fill the script
 * fields, all before any frame runs. Riverbed hands the finish trigger's GameObject to both the
 * timer and the hole trigger, and the hole trigger's main camera to the swamp trigger. Main clicks
 * buttons with SendMessage, presses Escape through Engine.Frame or Engine.Run, and fakes physics
 * contacts with enter. shown() is what print and the tests compare.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: builds the title menu and the riverbed level in code, with the fields set as
/// the inspector would, and plays them with the stand-in's Engine.
/// </summary>
public static class Program
{
	/// <summary>
	/// shown() reports names in this order, so expected strings such as "one maincamera" depend on
	/// it; an active object whose name is not listed never appears.
	/// </summary>
	static readonly string[] screens = { "title", "startbutton", "level1", "level2", "level3", "yes", "no", "quitimage",
		"one", "two", "three", "go", "firstimage", "secondimage", "thirdimage", "retry", "unlocked",
		"maincamera", "holecamera", "swampcamera" };

	public static void Menu()
	{
		// This must come before the objects are made: the stub LoadLevel clears Engine.scene, so
		// anything created earlier would be dropped.
		Application.LoadLevel("menu");
		// The fields are filled after AddComponent but before the first Engine.Frame, which is
		// where the stub calls Start, so Start sees them all set.
		var menu = new GameObject("startstate").AddComponent<startstate>();
		menu.title = new GameObject("title");
		menu.startbutton = new GameObject("startbutton");
		menu.level1 = new GameObject("level1");
		menu.level2 = new GameObject("level2");
		menu.level3 = new GameObject("level3");
		menu.yes = new GameObject("yes");
		menu.no = new GameObject("no");
		menu.quitimage = new GameObject("quitimage");
	}

	public static void Riverbed(float seconds)
	{
		Application.LoadLevel("riverbed");
		new GameObject("gamestate").tag = "gamestate";
		var truck = car("truck");
		var car1 = car("car1");
		// Only car1 gets the "enemy" tag; truck and car2 keep a null tag.
		car1.tag = "enemy";
		var car2 = car("car2");

		var level = new GameObject("riverbed_levelstate").AddComponent<riverbed_levelstate>();
		level.car1 = car1;
		level.car2 = car2;
		level.player = truck;
		level.one = new GameObject("one");
		level.two = new GameObject("two");
		level.three = new GameObject("three");
		level.go = new GameObject("go");

		var finish = new GameObject("finishtrigger").AddComponent<finishtrigger>();
		finish.firstimage = new GameObject("firstimage");
		finish.secondimage = new GameObject("secondimage");
		finish.thirdimage = new GameObject("thirdimage");
		finish.retry = new GameObject("retry");
		finish.unlocked = new GameObject("unlocked");
		finish.levelname = "riverbed";

		var time = new GameObject("timer");
		// print reads this Text through GetComponent<Text> on the "timer" object, so it must sit
		// on the same object as the timer script.
		time.AddComponent<Text>();
		var clock = time.AddComponent<timer>();
		clock.counter = seconds;
		clock.player = truck;
		// The timer and the hole trigger both hold this same GameObject, not the finishtrigger
		// component.
		clock.finishtrigger = finish.gameObject;

		var hole = new GameObject("holetrigger").AddComponent<holetrigger>();
		hole.maincam = new GameObject("maincamera");
		hole.holecam = new GameObject("holecamera");
		hole.finishtrigger = finish.gameObject;

		var swamp = new GameObject("swamptrigger").AddComponent<swamptrigger>();
		// Reusing the hole trigger's camera object means a single "maincamera" entry appears in
		// shown().
		swamp.maincamera = hole.maincam;
		swamp.swampcamera = new GameObject("swampcamera");
		// Inactive from the start, so Find and shown() skip it, and Engine.Frame calls neither
		// Start nor Update on its behaviours.
		swamp.swampcamera.SetActive(false);

		new GameObject("pause").AddComponent<pause>();
	}

	// A car with its control and two triggers: NAME-finishtrigger, which the finish ranks and the car
	// removes, and NAMEtrigger.
	static GameObject car(string name)
	{
		var body = new GameObject(name);
		// The first trigger, for example "car1-finishtrigger", goes into carcontrol.trigger, which
		// destroytrigger destroys. The second, "car1trigger", is held in no field and is reached
		// only by name.
		body.AddComponent<carcontrol>().trigger = trigger(body, name + "-finishtrigger");
		trigger(body, name + "trigger");
		return body;
	}

	static GameObject trigger(GameObject body, string name)
	{
		var trigger = new GameObject(name);
		// Parenting puts the trigger in the car's tree. BroadcastMessage to the car then reaches
		// it, and destroying the car also removes it from the scene.
		trigger.transform.parent = body.transform;
		// enter() fetches this Collider to pass to OnTriggerEnter.
		trigger.AddComponent<Collider>();
		return trigger;
	}

	/// <summary>
	/// What Unity's physics does when the collider of that object enters the trigger.
	/// </summary>
	public static void enter(string trigger, string collider)
	{
		// Both names must be found active, or GetComponent or SendMessage runs on null and throws.
		// Only the trigger object's behaviours receive the collider, for example
		// enter("finishtrigger", "truck-finishtrigger").
		GameObject.Find(trigger).SendMessage("OnTriggerEnter", GameObject.Find(collider).GetComponent<Collider>());
	}

	public static string shown()
	{
		return string.Join(" ", screens.Where(name => GameObject.Find(name) != null));
	}

	static void print(string step)
	{
		var time = GameObject.Find("timer");
		// The timer shows "-" when no active "timer" object exists, as in the menu.
		Console.WriteLine("{0}: level {1}; shown: {2}; timer: {3}", step, Application.loadedLevelName, shown(),
			time == null ? "-" : time.GetComponent<Text>().text);
	}

	public static void Main()
	{
		Menu();
		// A zero-second frame runs each Start and the first Update without advancing game time.
		Engine.Frame(0);
		print("title");
		GameObject.Find("startstate").SendMessage("levelscreen");
		print("start clicked");
		Engine.Frame(0.1f, KeyCode.Escape);
		print("Escape, back to the title");
		Engine.Frame(0.1f, KeyCode.Escape);
		print("Escape, the quit prompt");
		GameObject.Find("startstate").SendMessage("noquit");
		print("no clicked");

		Riverbed(60);
		Engine.Frame(0);
		// 4.2 s is 42 frames of 0.1 s.
		Engine.Run(4.2f);
		print("riverbed, after the countdown");
		// Escape counts as pressed only in the first of the ten frames.
		Engine.Run(1, KeyCode.Escape);
		print("Escape, paused for 1 s");
		Engine.Run(1, KeyCode.Escape);
		print("Escape, run on for 1 s");
		enter("swamptrigger", "car1trigger");
		print("car1 in the swamp");
		enter("finishtrigger", "car1-finishtrigger");
		print("car1 over the finish");
		enter("finishtrigger", "truck-finishtrigger");
		print("truck over the finish");
		// Leaves only when some script loads a level with another name. A reload under "riverbed"
		// keeps it looping.
		while (Application.loadedLevelName == "riverbed")
		{
			Engine.Run(1);
			print("1 s later");
		}
	}
}
