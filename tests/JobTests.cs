/*
 * Plays the game's menus and levels through Program.Run as typed commands, then checks the printed
 * frame and the in-memory PlayerPrefs. xUnit makes a new instance for each test, so the
 * constructor boots a fresh run at scene 0 every time. Play keeps only the last command's output,
 * LevelTap turns a level number into its grid tap, and Level walks from the menu into a level. In
 * the assertions, "button N" names the GUI skin style N, so a style number marks which screen or
 * state is drawn.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using N = System.Numerics;

// Each job of ../shared/JOBS.md played through the player's scenes as a user types it, then the
// rules that the jobs rest on. The engine is static, so the tests of this class run one by one.
public class JobTests
{
	public JobTests()
	{
		// Debug.Log writes to standard error, so this keeps logs such as camera switches out of
		// test output.
		Console.SetError(TextWriter.Null);
		Program.Start();
	}

	// What the last command printed.
	static string Play(params string[] commands)
	{
		// Earlier outputs are dropped; with no commands the result is empty.
		string output = "";
		foreach (string command in commands)
			output = Program.Run(command);
		return output;
	}

	static string LevelTap(int level)
	{
		// Levels 1 to 8 sit in two rows of four. Level 6 gives (6-1)%4 = 1, so x = 300 + 400 = 700
		// and y = 600, making "tap 700 600". Level 9 has its own spot.
		return level == 9 ? "tap 900 800" : "tap " + (300 + 400 * ((level - 1) % 4)) + " " + (level <= 4 ? 350 : 600);
	}

	// Through the menu into a level with that mode's progress set, to its first frame.
	static string Level(int mode, int level, int progress)
	{
		Play("tap 900 500");
		PlayerPrefs.SetInt(mode == 0 ? "LevelsClearedInAm" : "LevelsClearedInPro", progress);
		// "tap 1650 900" loads the level at the end of its frame. The extra wait runs the new
		// scene's first frame, which is what Level returns.
		return Play(mode == 0 ? "tap 500 500" : "tap 1300 500", LevelTap(level), "tap 1650 900", "wait 0.02");
	}

	static RCCCarControllerV2 Car()
	{
		// Find skips inactive objects, so this only works while the bus is active.
		return GameObject.Find("Bus").GetComponent<RCCCarControllerV2>();
	}

	[Fact]
	public void MainMenuOpensStoreModesSettingsAndQuits()
	{
		Assert.Contains("sound click\nurl https://play.google.com/store/apps/developer?id=", Play("tap 100 100"));
		string modes = Play("tap 900 500");
		Assert.StartsWith("sound click\n", modes);
		Assert.Contains("button 47 ", modes);
		string settings = Play("tap 100 950", "tap 100 900");
		Assert.StartsWith("sound click\n", settings);
		Assert.Contains("button 11 ", settings);
		// quit follows the click sound because happened keeps the order things were recorded.
		Assert.StartsWith("sound click\nquit\n", Play("tap 100 950", "tap 1700 900"));
		Assert.True(Engine.quit);
	}

	[Theory]
	[InlineData("tap 300 400", 0, "button 8 ", "button 49 ", "button 6 ")]
	[InlineData("tap 900 400", 1, "button 9 ", "button 50 ", "button 6 ")]
	[InlineData("tap 1500 400", 2, "button 9 ", "button 49 ", "button 7 ")]
	public void SettingsSaveTheControlTypeAndItsIcons(string tap, int type, string first, string second, string third)
	{
		string settings = Play("tap 100 900", tap);
		Assert.Equal(type, PlayerPrefs.GetInt("ControlType"));
		Assert.Contains(first, settings);
		Assert.Contains(second, settings);
		Assert.Contains(third, settings);
	}

	[Fact]
	public void SettingsSwitchTheSoundAndGoBack()
	{
		string off = Play("tap 100 900", "tap 500 800");
		// SoundStatus 1 means sound off and volume 0; 0 means on.
		Assert.Equal(1, PlayerPrefs.GetInt("SoundStatus"));
		Assert.Contains("volume 0\n", off);
		Assert.Contains("button 13 ", off);
		string on = Play("tap 1400 800");
		Assert.Equal(0, PlayerPrefs.GetInt("SoundStatus"));
		Assert.Contains("volume 1\n", on);
		Assert.Contains("button 12 ", on);
		Assert.Contains("button 0 ", Play("tap 100 950"));
	}

	[Fact]
	public void ModeSelectionSavesTheModeAndOpensItsProgress()
	{
		Play("tap 900 500");
		PlayerPrefs.SetInt("LevelsClearedInPro", 3);
		string grid = Play("tap 1300 500");
		Assert.Equal(1, PlayerPrefs.GetInt("Mode"));
		Assert.Contains("button 20 ", grid);
		Assert.DoesNotContain("button 21 ", grid);
		Assert.DoesNotContain("button 20 ", Play("tap 100 950", "tap 500 500"));
		Assert.Equal(0, PlayerPrefs.GetInt("Mode"));
		Assert.Contains("button 0 ", Play("tap 100 950", "tap 100 950"));
	}

	[Fact]
	public void LevelSelectionOpensLevelsByProgressAndPlaysTheSelectedOne()
	{
		Play("tap 900 500");
		PlayerPrefs.SetInt("LevelsClearedInAm", 3);
		// With progress 3, tapping the locked level 4 leaves the style-30 marker in place. Levels
		// 3 and 9 move it. Picking the other mode at 728 puts it back at the first slot.
		Assert.Contains("button 30 192 216 ", Play("tap 500 500", LevelTap(4)));
		Assert.Contains("button 30 960 216 ", Play(LevelTap(3)));
		Assert.Contains("button 30 768 702 ", Play(LevelTap(9)));
		Assert.Contains("button 47 ", Play(LevelTap(3), "tap 100 950"));
		Assert.Contains("button 30 192 216 ", Play("tap 1300 500"));
		Play("tap 100 950");
		string load = Play("tap 500 500", LevelTap(3), "tap 1650 900");
		// The scene changes after the frame has been drawn, so this output still shows scene 0
		// with the loading texture. loadedLevel is already 3.
		Assert.Contains("sound click\nload 3\nscene 0  timeScale 1  volume 1\ntexture loading 0 0 1920 1080\n", load);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void EscapeStepsBackAndQuitsFromTheMainMenu()
	{
		// Escape steps back a screen: level grid to mode screen, then main menu, settings to main
		// menu, and main menu to quit.
		Assert.Contains("button 47 ", Play("tap 900 500", "tap 500 500", "key Escape"));
		Assert.Contains("button 0 ", Play("key Escape"));
		Assert.Contains("button 0 ", Play("tap 100 900", "key Escape"));
		Assert.StartsWith("quit\n", Play("key Escape"));
	}

	[Fact]
	public void FirstStartSeedsPreferences()
	{
		// 0.6 s is 30 frames, enough for the start-up seeding to be written.
		Play("wait 0.6");
		Assert.Equal(1, PlayerPrefs.GetInt("LevelsClearedInAm"));
		Assert.Equal(1, PlayerPrefs.GetInt("LevelsClearedInPro"));
		Assert.Equal(0, PlayerPrefs.GetInt("SoundStatus"));
		Assert.Equal(1, PlayerPrefs.GetInt("ControlType"));
		Assert.False(PlayerPrefs.HasKey("Load"));

		Program.Start();
		PlayerPrefs.SetInt("SoundStatus", 1);
		PlayerPrefs.SetInt("PauseCounter", 1);
		// 23 frames pass without Load; it appears within the next 3.
		Assert.Contains("volume 0\n", Play("wait 0.46"));
		Assert.False(PlayerPrefs.HasKey("Load"));
		Play("wait 0.06");
		Assert.Equal(1, PlayerPrefs.GetInt("Load"));
	}

	[Fact]
	public void LevelStartTakesControlTypeCountdownAndBriefing()
	{
		// ControlType is written only after the menu's first frame has run.
		Play("wait 0.02");
		PlayerPrefs.SetInt("ControlType", 2);
		string briefing = Level(1, 3, 3);
		Assert.True(Car().useAccelerometerForSteer);
		Assert.False(Car().steeringWheelControl);
		Assert.Contains("texture briefing 0 0 1920 1080\nlabel 31 \"Ready for More Challenges?", briefing);
		Assert.Contains("label 32 \"03:00\" ", Play("key Space"));
	}

	[Fact]
	public void DrivingTicksTheCountdownAndPlacesTheBusByDistance()
	{
		Level(0, 1, 1);
		// "tap 10 10" closes the briefing.
		Assert.Contains("label 32 \"05:58\" ", Play("tap 10 10", "wait 1.5"));
		// 64.8 is 6% of the 1080-pixel height, and 96 × 54 is 5% of 1920 × 1080.
		Assert.Contains("texture bus 1080 64.8 96 54\n", Play("move 0 0 300"));
		Assert.Contains("texture bus 633.6 64.8 96 54\n", Play("move 0 0 -100"));

		Program.Start();
		string freeRoam = Play(Level(0, 9, 1), "tap 10 10", "move 0 0 300");
		Assert.Contains("texture progress bar ", freeRoam);
		Assert.DoesNotContain("texture bus ", freeRoam);
		Assert.DoesNotContain("label 32 ", freeRoam);
	}

	[Fact]
	public void OnScreenButtonsSwitchCameraAndControlsAndPause()
	{
		Level(0, 1, 1);
		// The on-screen buttons are 120 pixels square at x 1780 to 1900, with tops at y 20, 160
		// and 300. A tap at y 80 hits pause, 220 hits camera and 360 hits switch.
		Play("tap 10 10", "tap 1840 220");
		Assert.Equal(1, GameObject.Find("Camera").GetComponent<RCCCarCamera>().view);
		// From the seeded type 1, each switch goes 1 → 2 → 0 → 1.
		int[] cycle = { 2, 0, 1 };
		foreach (int type in cycle)
		{
			Play("tap 1840 360");
			Assert.Equal(type, PlayerPrefs.GetInt("ControlType"));
			Assert.Equal(type == 2, Car().useAccelerometerForSteer);
			Assert.Equal(type == 1, Car().steeringWheelControl);
		}
		Assert.Contains("timeScale 0", Play("tap 1840 80"));
	}

	[Fact]
	public void PauseStopsTimeAndCountsEverySecondShowing()
	{
		Level(0, 1, 1);
		string paused = Play("tap 10 10", "tap 1840 80");
		Assert.Contains("timeScale 0  volume 0\n", paused);
		// Pausing deactivates the buttons and Canvas objects, so nothing is drawn from them and
		// Find returns null.
		Assert.DoesNotContain("guitexture", paused);
		Assert.Null(GameObject.Find("Canvas"));
		Assert.Equal(1, PlayerPrefs.GetInt("PauseCounter"));
		Assert.Equal(0, PlayerPrefs.GetInt("Pause"));
		// With timeScale 0, deltaTime is 0, so game time and pending Invokes stand still.
		Play("wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("PauseCounter"));
		string resumed = Play("tap 1130 430");
		Assert.Contains("timeScale 1  volume 1\nguitexture pause ", resumed);
		Assert.NotNull(GameObject.Find("Canvas"));
		GameControllerScript game = GameObject.Find("GameController").GetComponent<GameControllerScript>();
		// The second pause runs with the controller's Buttons field cleared and that object no
		// longer findable by its scene name; the assertions below show pausing still works.
		game.Buttons.name = "Buttons(Clone)";
		game.Buttons = null;
		Play("key Escape");
		Assert.Equal(2, PlayerPrefs.GetInt("PauseCounter"));
		Assert.Equal(1, PlayerPrefs.GetInt("Pause"));
		Assert.Contains("guitexture pause ", Play("tap 1130 430"));
		// In the pause panel, y 430 resumes, 620 goes to the main menu and 800 restarts the level.
		Assert.Contains("load 1\n", Play("key Escape", "tap 1130 800"));
		Play("wait 0.02");
		Assert.Equal(0, PlayerPrefs.GetInt("Pause"));
		Assert.Contains("load 0\n", Play("key Escape", "tap 1130 620"));
	}

	[Fact]
	public void SoundSwitchedOffInTheSettingsStaysOffInLevels()
	{
		Play("tap 100 900", "tap 500 800", "tap 100 950");
		Assert.Contains("volume 0\n", Level(0, 1, 1));
		Assert.Contains("timeScale 1  volume 0\n", Play("tap 10 10", "tap 1840 80", "tap 1130 430"));
	}

	[Fact]
	public void GameOverWhenTheCountdownEndsOrIsCalled()
	{
		Level(1, 3, 3);
		// 181 s (9050 frames) outlasts the 03:00 countdown.
		string over = Play("tap 10 10", "wait 181");
		Assert.Contains("timeScale 0  volume 0\ntexture menu panel ", over);
		Assert.Contains("button 45 ", over);
		Assert.Equal(1, PlayerPrefs.GetInt("GameOver"));
		Assert.Contains("button 45 ", Play("key Escape"));
		Assert.Contains("load 3\n", Play("tap 1130 700"));
		Play("wait 0.02");
		Assert.Equal(0, PlayerPrefs.GetInt("GameOver"));
		// send calls the public gameOver on every behaviour, just as the countdown ending does.
		Assert.Contains("button 45 ", Play("tap 10 10", "send gameOver"));
		Assert.Equal(1, PlayerPrefs.GetInt("GameOver"));
		Assert.Contains("load 0\n", Play("tap 1130 450"));
	}

	[Fact]
	public void LevelClearRaisesProgressAndOpensTheNextLevel()
	{
		Level(0, 2, 2);
		// NextObjective clears the level and raises mode-0 progress from 2 to 3.
		string clear = Play("tap 10 10", "send NextObjective");
		Assert.Contains("button 42 ", clear);
		Assert.Contains("button 44 ", clear);
		Assert.Equal(1, PlayerPrefs.GetInt("LevelClear"));
		Assert.Equal(3, PlayerPrefs.GetInt("LevelsClearedInAm"));
		Assert.Contains("button 42 ", Play("key Escape"));
		// Level clear: 430 loads the next level, 800 replays the current one and 620 returns to
		// the menu.
		Assert.Contains("load 3\n", Play("tap 1130 430"));
		Play("wait 0.02", "tap 10 10", "send NextObjective");
		Assert.Contains("load 3\n", Play("tap 1130 800"));
		Play("wait 0.02", "tap 10 10", "send NextObjective");
		Assert.Contains("load 0\n", Play("tap 1130 620"));
		Assert.Contains("button 21 ", Play("wait 0.02", "tap 900 500", "tap 500 500"));
	}

	[Fact]
	public void LevelClearKeepsEachModesProgressAndEndsAfterLevelSeven()
	{
		Play("wait 0.02");
		PlayerPrefs.SetInt("LevelsClearedInAm", 5);
		Level(1, 8, 10);
		string clear = Play("tap 10 10", "send NextObjective");
		// Per the test name, no next-level button is drawn after level 7. Neither mode's progress
		// changes.
		Assert.DoesNotContain("button 44 ", clear);
		Assert.Equal(10, PlayerPrefs.GetInt("LevelsClearedInPro"));
		Assert.Equal(5, PlayerPrefs.GetInt("LevelsClearedInAm"));
	}

	[Fact]
	public void UnknownControlTypeStartsWithoutSteeringAndSwitchesToZero()
	{
		Play("wait 0.02");
		// 7 matches no control type, so neither steering flag is set.
		PlayerPrefs.SetInt("ControlType", 7);
		Level(0, 1, 1);
		Assert.False(Car().useAccelerometerForSteer);
		Assert.False(Car().steeringWheelControl);
		Play("tap 10 10", "tap 1840 360");
		Assert.Equal(0, PlayerPrefs.GetInt("ControlType"));
	}

	[Fact]
	public void GuideArrowFollowsTheBusAndTurnsTowardItsTarget()
	{
		Level(0, 2, 2);
		// The arrow is found at (32, 10, 100), 2 to the right of the bus at (30, 0, 100) and 10
		// above it.
		Assert.Contains("Arrow  active True  position (32, 10, 100) ", Play("tap 10 10", "move 30 0 100", "objects"));

		Program.Start();
		Level(0, 3, 3);
		Assert.Equal(6f, GameObject.Find("Arrow").GetComponent<ArrowDirection>().rotationSpeed);

		Program.Start();
		Level(0, 8, 8);
		Play("wait 5");
		Quaternion turned = GameObject.Find("Arrow").transform.rotation;
		// The arrow's rotation is copied into System.Numerics to rotate +Z into its forward
		// direction.
		N.Vector3 forward = N.Vector3.Transform(N.Vector3.UnitZ, new N.Quaternion(turned.x, turned.y, turned.z, turned.w));
		// Scenes puts target 2 at (50·2, 0, 100·3) = (100, 0, 300). A dot product over 0.9999
		// means less than about 0.81° apart.
		N.Vector3 towardTarget = N.Vector3.Normalize(new N.Vector3(100, 0, 300) - new N.Vector3(0, 5, 0));
		Assert.True(N.Vector3.Dot(forward, towardTarget) > 0.9999f);
	}
}
