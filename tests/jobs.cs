/*
 * Checks with xunit what the example's scenes do under the stub Engine: which screens are shown,
 * which cars are controllable, what the timer reads and which level ends up loaded. Each test
 * starts with Program.Menu or Program.Riverbed, and their LoadLevel call clears the scene and
 * pending coroutines left by any earlier test. Timings are reached with Engine.Run in 0.1 s
 * frames, usually in pairs that bracket an expected moment, such as 1.9 s then 0.2 s around the 2
 * s mark.
 */
using UnityEngine;
using System.Linq;
using Xunit;

/// <summary>
/// One test a job, through the scripts as the example joins them. The scene and the clock are
/// static, so all of them stand in this one class.
/// </summary>
public class jobs
{
	public jobs()
	{
		// LoadLevel does not reset timeScale, so a value left by an earlier test would scale
		// deltaTime and every WaitForSeconds in the next.
		Time.timeScale = 1;
	}

	static T get<T>()
	{
		// The component must sit on an active object named after its type, as Program names
		// "timer" and "finishtrigger"; otherwise Find returns null and this throws.
		return GameObject.Find(typeof(T).Name).GetComponent<T>();
	}

	static void riverbed(float seconds, float played = 0)
	{
		Program.Riverbed(seconds);
		// The zero-second frame runs every Start before time passes, so played counts from the
		// level's start; riverbed(6.5f, 5.1f) then plays 51 frames.
		Engine.Frame(0);
		Engine.Run(played);
	}

	static string controlable()
	{
		// All three car objects must still be found active, or this throws.
		return string.Join(" ", new[] { "truck", "car1", "car2" }.Where(car => GameObject.Find(car).GetComponent<carcontrol>().controlable));
	}

	[Fact]
	public void title_menu()
	{
		Program.Menu();
		Engine.Frame(0);
		Assert.Equal("title startbutton", Program.shown());
		GameObject.Find("startstate").SendMessage("levelscreen");
		Assert.Equal("level1 level2 level3", Program.shown());
		// Escape counts as pressed only in this frame, since Frame resets the key at its end.
		Engine.Frame(0.1f, KeyCode.Escape);
		Assert.Equal("title startbutton", Program.shown());
		Engine.Frame(0.1f, KeyCode.Escape);
		Assert.Equal("yes no quitimage", Program.shown());
		GameObject.Find("startstate").SendMessage("noquit");
		Assert.Equal("title startbutton", Program.shown());
	}

	[Fact]
	public void pause()
	{
		riverbed(60);
		var text = get<timer>().timeleft;
		Engine.Run(1, KeyCode.Escape);
		Assert.Equal("60", text.text);
		Engine.Run(5);
		Assert.Equal("60", text.text);
		Engine.Run(1.2f, KeyCode.Escape);
		Assert.Equal("59", text.text);
	}

	[Fact]
	public void countdown()
	{
		riverbed(60);
		// Running 0.9 s and then 0.2 s brackets the 1 s mark; the later checks fall at 2.1, 3.1,
		// 4.1 and 5.1 s.
		Engine.Run(0.9f);
		Assert.Equal("maincamera", Program.shown());
		Engine.Run(0.2f);
		Assert.Equal("one maincamera", Program.shown());
		Engine.Run(1);
		Assert.Equal("two maincamera", Program.shown());
		Engine.Run(1);
		Assert.Equal("three maincamera", Program.shown());
		// No car is controllable at 3.1 s, and all three are by 4.1 s.
		Assert.Equal("", controlable());
		Engine.Run(1);
		Assert.Equal("go maincamera", Program.shown());
		Assert.Equal("truck car1 car2", controlable());
		Engine.Run(1);
		Assert.Equal("maincamera", Program.shown());
	}

	[Fact]
	public void timer_runs_out_into_a_retry()
	{
		// Game time left runs 10.85, then 9.85, then 0.45 s, and the text is expected to read
		// "11", "10" and "0".
		riverbed(10.85f);
		var text = get<timer>().timeleft;
		Assert.Equal("11", text.text);
		// The text is expected green-dominant with 10.85 s left and red-dominant with 9.85 s left.
		Assert.True(text.color.g > text.color.r);
		Engine.Run(1);
		Assert.Equal("10", text.text);
		Assert.True(text.color.r > text.color.g);
		Engine.Run(9.4f);
		Assert.Equal("0", text.text);
		// Once time is out, only the truck has lost control.
		Assert.Equal("car1 car2", controlable());
		Engine.Run(1.9f);
		Assert.Equal("maincamera", Program.shown());
		Engine.Run(0.2f);
		Assert.Equal("retry maincamera", Program.shown());
		// The name stays "riverbed", but the reload cleared the scene, so Find no longer sees the
		// old timer.
		Engine.Run(3);
		Assert.Equal("riverbed", Application.loadedLevelName);
		Assert.Null(GameObject.Find("timer"));
	}

	[Fact]
	public void finish_second_unlocks_the_next_level()
	{
		// A 6.5 s timer with 5.1 s played is past the countdown and leaves 1.4 s.
		riverbed(6.5f, 5.1f);
		Program.enter("finishtrigger", "car1-finishtrigger");
		// The collider's name equals its object's name, because the stub AddComponent copies it.
		Assert.Equal("car1-finishtrigger", get<finishtrigger>().first);
		Assert.Equal("truck car2", controlable());
		// The stub Destroy removes the object at once, so Find already returns null.
		Assert.Null(GameObject.Find("car1-finishtrigger"));
		Program.enter("finishtrigger", "truck-finishtrigger");
		Assert.Equal("secondimage maincamera", Program.shown());
		Engine.Run(1.9f);
		Assert.Equal("secondimage maincamera", Program.shown());
		Engine.Run(0.2f);
		Assert.Equal("secondimage unlocked maincamera", Program.shown());
		Engine.Run(1);
		Assert.Equal("secondimage unlocked maincamera", Program.shown());
		Engine.Run(3);
		Assert.Equal("desert2", Application.loadedLevelName);
	}

	[Fact]
	public void finish_third_sends_to_a_retry()
	{
		riverbed(60, 5.1f);
		Program.enter("finishtrigger", "car1-finishtrigger");
		Program.enter("finishtrigger", "car2-finishtrigger");
		Program.enter("finishtrigger", "truck-finishtrigger");
		Assert.Equal("thirdimage maincamera", Program.shown());
		Engine.Run(2.1f);
		Assert.Equal("thirdimage retry maincamera", Program.shown());
		Engine.Run(3);
		Assert.Equal("riverbed", Application.loadedLevelName);
		Assert.Null(GameObject.Find("finishtrigger"));
	}

	[Fact]
	public void hole_takes_only_the_truck()
	{
		riverbed(6.5f, 5.1f);
		Program.enter("holetrigger", "car1trigger");
		Assert.Equal("maincamera", Program.shown());
		Program.enter("holetrigger", "trucktrigger");
		Assert.Equal("holecamera", Program.shown());
		Engine.Run(2.1f);
		Assert.Equal("retry holecamera", Program.shown());
		// With 1.4 s left when the truck fell, "1" after 2.1 more seconds means the timer held its
		// value.
		Assert.Equal("1", get<timer>().timeleft.text);
	}

	[Fact]
	public void swamp_takes_any_collider()
	{
		riverbed(60);
		// A finish trigger collider is enough to switch to the swamp camera.
		Program.enter("swamptrigger", "car2-finishtrigger");
		Assert.Equal("swampcamera", Program.shown());
	}

	[Fact]
	public void ad_before_a_reload()
	{
		riverbed(60);
		// The stub Advertisement is always ready. The finish trigger survives 1.9 s and is gone by
		// 2.1 s, through a reload of the same level.
		get<finishtrigger>().showad();
		Engine.Run(1.9f);
		Assert.NotNull(GameObject.Find("finishtrigger"));
		Engine.Run(0.2f);
		Assert.Null(GameObject.Find("finishtrigger"));
		Assert.Equal("riverbed", Application.loadedLevelName);
	}
}
