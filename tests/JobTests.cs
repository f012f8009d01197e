using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// the stand-ins and the scripts keep static state
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// one test a job of shared/jobs.md, then the rules that they rest on
public class JobTests {
	/// <summary>
	/// Holds every line printed during one test, including the "sound ..." and "open ..." lines
	/// that several asserts search for.
	/// </summary>
	StringWriter output = new StringWriter ();

	public JobTests () {
		// xUnit makes a new JobTests for each test, so each test gets its own writer and sees only
		// its own output.
		Console.SetOut (output);
		Time.timeScale = 1;
		AudioListener.volume = 1;
		AudioListener.pause = false;
		Application.hasQuit = false;
		Application.levelToLoad = -1;
		// PlayerPrefs keeps its values in a static dictionary that may also have been filled from
		// PlayerPrefs.txt, so these two keys are set outright rather than trusted.
		PlayerPrefs.SetInt ("LevelsCleared", 0);
		PlayerPrefs.SetInt ("count", 0);
		// Both levelno fields are static on the scripts and would otherwise carry the last test's
		// chosen level into the next scene.
		Levels.levelno = 0;
		Levelselection.levelno = 0;
	}

	// builds the scene, then runs the commands
	void Play (int scene, params string[] commands) {
		// Load throws away the old scene but none of the statics reset above, so a test can set
		// them before calling Play.
		Game.Load (scene);
		Run (commands);
	}

	void Run (params string[] commands) {
		foreach (string c in commands)
			Game.Run (c);
	}

	static bool Shown (string name) {
		// Names follow Placeholder's scheme, "Script.field" plus an index for array elements; an
		// unknown name gives null from Find and the test fails with a NullReferenceException.
		return Game.Find (name).activeSelf;
	}

	[Fact]
	public void LoadingScreen () {
		// A wait runs 60 frames a second, so 3.9 then 0.1 seconds is 234 + 6 = 240 frames:
		// Mainpanel must be hidden at 3.9 s and shown by exactly 4 s, and GameMenu's menu must
		// follow one second later.
		Play (0, "wait 3.9");
		Assert.False (Shown ("Mainmainu.Mainpanel"));
		Run ("wait 0.1");
		Assert.True (Shown ("Mainmainu.Mainpanel"));
		Assert.False (Shown ("GameMenu.MainMenu"));
		Run ("wait 1");
		Assert.True (Shown ("GameMenu.MainMenu"));
		Assert.True (Shown ("MainMenu.MainPanel"));
	}

	[Fact]
	public void PlayAndBack () {
		// Scene 0 holds all three menu scripts at once, so each has its own Play and Back buttons
		// and is checked side by side.
		Play (0, "wait 5", "click GameMenu.Play", "click MainMenu.Play", "click Mainmainu.play");
		Assert.True (Shown ("GameMenu.LevelSelection") && Shown ("MainMenu.levelSelectionPanel") && Shown ("Mainmainu.level_selection"));
		Assert.False (Shown ("GameMenu.MainMenu") || Shown ("MainMenu.MainPanel") || Shown ("Mainmainu.Mainpanel"));
		Run ("click GameMenu.Back", "click MainMenu.back", "click Mainmainu.Back");
		Assert.False (Shown ("GameMenu.LevelSelection") || Shown ("MainMenu.levelSelectionPanel") || Shown ("Mainmainu.level_selection"));
		Assert.True (Shown ("GameMenu.MainMenu") && Shown ("MainMenu.MainPanel") && Shown ("Mainmainu.Mainpanel"));
	}

	[Fact]
	public void QuitPrompt () {
		// The key is down for one frame only, and all three scripts must catch it in that same
		// frame.
		Play (0, "key Escape");
		Assert.True (Shown ("GameMenu.Quitpanel") && Shown ("MainMenu.Exit") && Shown ("Mainmainu.Quite"));
		Run ("click GameMenu.No", "click MainMenu.No", "click Mainmainu.QuitNO");
		Assert.False (Shown ("GameMenu.Quitpanel") || Shown ("MainMenu.Exit") || Shown ("Mainmainu.Quite"));
		Assert.False (Application.hasQuit);
		// Application.Quit only sets the flag, so it is cleared before each Yes to prove that this
		// button set it.
		foreach (string yes in new[] { "GameMenu.Yes", "MainMenu.Yes", "Mainmainu.Quityes" }) {
			Application.hasQuit = false;
			Run ("click " + yes);
			Assert.True (Application.hasQuit, yes);
		}
	}

	[Fact]
	public void SoundOnAndOff () {
		Play (0, "click GameMenu.Soundon");
		Assert.True (AudioListener.pause);
		Assert.True (Shown ("GameMenu.SoundOff") && !Shown ("GameMenu.SoundOn"));
		Run ("click GameMenu.Soundoff", "click MainMenu.SoundOn");
		Assert.False (AudioListener.pause);
		Assert.True (Shown ("GameMenu.SoundOn") && !Shown ("GameMenu.SoundOff"));
		Assert.Equal (0, AudioListener.volume);
		Assert.True (Shown ("MainMenu.Soundf") && !Shown ("MainMenu.Soundn"));
		Run ("click MainMenu.SoundOff");
		Assert.Equal (1, AudioListener.volume);
		Assert.True (Shown ("MainMenu.Soundn") && !Shown ("MainMenu.Soundf"));
		Run ("click Mainmainu.Sound");
		Assert.Equal (0, AudioListener.volume);
		// Placeholder names the elements of a Sprite array by index, so the sprite's name shows
		// which element the script assigned.
		Assert.Equal ("Mainmainu.soundImages1", Game.Find ("Mainmainu.sound_button").GetComponent<Image> ().sprite.name);
		Run ("click Mainmainu.Sound");
		Assert.Equal (1, AudioListener.volume);
		Assert.Equal ("Mainmainu.soundImages0", Game.Find ("Mainmainu.sound_button").GetComponent<Image> ().sprite.name);
	}

	[Fact]
	public void MoreGames () {
		Play (0, "click GameMenu.More", "click MainMenu.More", "click Mainmainu.More");
		// Splitting on the link prefix gives one more piece than there are matches, so 3 means one
		// "open" line per script.
		Assert.Equal (3, output.ToString ().Split ("open https://play.google.com/store/apps/developer?id=").Length - 1);
	}

	[Fact]
	public void LockedLevels () {
		PlayerPrefs.SetInt ("LevelsCleared", 4);
		PlayerPrefs.SetInt ("count", 2);
		Play (0);
		// Lock objects are the only placeholders that start shown, so a hidden lock is one that a
		// script hid because its level counts as open.
		Assert.False (Shown ("Levels.lockImages2"));
		Assert.True (Shown ("Levels.lockImages3"));
		Assert.False (Shown ("Levelselection.lockImages1") || Shown ("levels.lockimages1"));
		Assert.True (Shown ("Levelselection.lockImages2") && Shown ("levels.lockimages2"));
	}

	[Fact]
	public void StartALevel () {
		PlayerPrefs.SetInt ("count", 3);
		Play (0, "click Levels.Level1");
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (1, Levels.levelno);
		// Starting a level is expected to reset "count" from 3 back to 0.
		Assert.Equal (0, PlayerPrefs.GetInt ("count"));
		Play (0, "click Levelselection.level_5");
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (5, Levelselection.levelno);
		Play (0, "click levels.level10");
		Assert.Equal (11, Application.loadedLevel);
		// Each "sound X.click" line comes from the AudioSource clip that Load gives every holder,
		// named after the script's type.
		Assert.Contains ("sound Levels.click", output.ToString ());
		Assert.Contains ("sound Levelselection.click", output.ToString ());
		Assert.Contains ("sound levels.click", output.ToString ());
	}

	[Fact]
	public void ChooseACar () {
		Play (0);
		// CarSelection has no "lock" in its name, so it starts hidden and is shown by hand before
		// the car buttons are used.
		Game.Find ("levels.CarSelection").SetActive (true);
		Run ("click levels.Car2");
		Assert.Equal (2, levels.CarSelect);
		Assert.False (Shown ("levels.CarSelection"));
		Assert.True (Shown ("levels.level_selection"));
		Run ("click levels.NextCar", "click levels.NextCar");
		// Report prints the scroll value with Number, so two NextCar clicks must print exactly
		// "0.4".
		Assert.Contains ("levels.CarChanger scroll 0.4", output.ToString ());
		Run ("click levels.PreviousCar", "click levels.PreviousCar", "click levels.PreviousCar");
		Assert.Equal (0, Game.Find ("levels.CarChanger").GetComponent<ScrollRect> ().horizontalScrollbar.value);
	}

	[Fact]
	public void TheChosenLevel () {
		// Set before Play so the values are in place when Load runs the scene's first frame.
		Levelselection.levelno = 4;
		Levels.levelno = 6;
		Play (1);
		Assert.True (Shown ("levelactive.Level4") && Shown ("levelactive.Task4"));
		Assert.False (Shown ("levelactive.Level3") || Shown ("levelactive.Level6"));
		Assert.True (Shown ("LevelsSelection.Level6"));
		Assert.False (Shown ("LevelsSelection.Level4"));
		// 2.9 s is 174 frames and the extra 0.1 s makes 180, so Task4 must disappear exactly at 3
		// seconds.
		Run ("wait 2.9");
		Assert.True (Shown ("levelactive.Task4"));
		Run ("wait 0.1");
		Assert.False (Shown ("levelactive.Task4"));
	}

	[Fact]
	public void Countdown () {
		Play (1);
		Text timer = Game.Find ("Timer.Timertext").GetComponent<Text> ();
		// 2:30 is 150 seconds; after 1 + 148 = 149 s the time-out panel is still hidden, and it
		// shows within the next 1.1 s.
		Assert.Equal ("2:30", timer.text);
		Run ("wait 1");
		Assert.Equal ("2:29", timer.text);
		Run ("wait 148");
		Assert.False (Shown ("Timer.Laitime"));
		Run ("wait 1.1");
		Assert.True (Shown ("Timer.Laitime"));
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void PauseMenu () {
		Play (1, "click Gameplaymenu.paused");
		Assert.True (Shown ("Gameplaymenu.pause"));
		Assert.Equal (0, Time.timeScale);
		Run ("click Gameplaymenu.resume", "click Mainmainu.Pause");
		Assert.False (Shown ("Gameplaymenu.pause"));
		Assert.True (Shown ("Mainmainu.pauser"));
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (0, AudioListener.volume);
		Run ("click Mainmainu.Resume", "click CanvesScripts.pause");
		Assert.Equal (1, AudioListener.volume);
		Assert.False (Shown ("Mainmainu.pauser"));
		Assert.True (Shown ("CanvesScripts.pause_panel"));
		Run ("click CanvesScripts.resume");
		Assert.Equal (1, Time.timeScale);
		foreach (string restart in new[] { "Gameplaymenu.restart", "Mainmainu.Restart", "CanvesScripts.Restart" }) {
			// Any scene number other than 0 builds the same level scene, so scene 4 differs only
			// in Application.loadedLevel, which a restart must keep.
			Play (4, "click CanvesScripts.pause", "click " + restart);
			Assert.Equal (4, Application.loadedLevel);
			Assert.Equal (1, Time.timeScale);
		}
		foreach (string menu in new[] { "Gameplaymenu.menu", "Mainmainu.Manu", "CanvesScripts.menu" }) {
			Play (4, "click Gameplaymenu.paused", "click " + menu);
			Assert.Equal (0, Application.loadedLevel);
			Assert.Equal (1, Time.timeScale);
		}
	}

	[Fact]
	public void NextLevel () {
		// CanvesScripts.next is expected to load the next scene number, 4 to 5.
		Play (4, "click CanvesScripts.next");
		Assert.Equal (5, Application.loadedLevel);
		Levels.levelno = 3;
		// With Levels.levelno 3, Next goes back to scene 1 with level 4 chosen.
		Play (4, "click Gameplaymenu.Next");
		Assert.Equal (1, Application.loadedLevel);
		Assert.True (Shown ("LevelsSelection.Level4"));
		Levelselection.levelno = 7;
		Play (4, "click Mainmainu.Next");
		Assert.Equal (1, Application.loadedLevel);
		Assert.True (Shown ("levelactive.Level8"));
	}

	[Fact]
	public void FinishOrFail () {
		Levels.levelno = 3;
		// Finishing level 3 saves 4 as cleared at once, but the complete panel waits a full
		// second: hidden after 0.9 s, shown after 1.0 s.
		Play (1, "hit Finished", "wait 0.9");
		Assert.Equal (4, PlayerPrefs.GetInt ("LevelsCleared"));
		Assert.False (Shown ("completeandfail.lcomplete"));
		Run ("wait 0.1");
		Assert.True (Shown ("completeandfail.lcomplete"));
		Assert.Equal (0, Time.timeScale);
		Play (1, "hit levelfail");
		Assert.True (Shown ("completeandfail.levelfail"));
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void TaskDone () {
		Play (1);
		// The stone placeholder starts hidden, so it is shown first to prove that the "hhh" hit
		// hides it.
		Game.Find ("control2.stone").SetActive (true);
		Run ("hit hhh");
		Assert.False (Shown ("control2.stone"));
		Assert.True (Shown ("control2.taskcom"));
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void SeaAnimals () {
		// A trigger with tag Finish and one with tag Pick go to every shown script; the animals
		// are expected at 2 s, and level_1's complete panel about 4 s later.
		Play (1, "enter Finish", "enter Pick", "wait 1.9");
		Assert.False (Shown ("level_1.seaanimal1") || Shown ("Level4to7.seaanimal4"));
		Run ("wait 0.1");
		Assert.True (Shown ("level_1.seaanimal1") && Shown ("level_1.seaanimal4"));
		Assert.True (Shown ("Level4to7.seaanimal1") && Shown ("Level4to7.seaanimal4"));
		Assert.False (Shown ("Level4to7.pickanimals"));
		Assert.False (Shown ("level_1.level_complete"));
		Run ("wait 4");
		Assert.True (Shown ("level_1.level_complete"));
	}

	[Fact]
	public void Movement () {
		Play (1, "wait 0.5");
		// Load's own frame at zero time already calls Update once, so half a second gives 30 + 1 =
		// 31 Updates, here 5 degrees each, hence -155.
		Assert.Equal (-5 * 31, Game.Find ("Rotate").transform.eulerAngles.y, 2);
		Assert.Equal (5, Game.Find ("moveToPlayer").transform.position.x, 2);
		Assert.Equal (5, Game.Find ("moveFromPlayer").transform.position.x, 2);
		Run ("wait 1");
		// Compared exactly, with no tolerance, since the movers are expected to stop on x = 10,
		// the x where Placeholder puts every Transform field.
		Assert.Equal (10, Game.Find ("moveToPlayer").transform.position.x);
		Assert.Equal (10, Game.Find ("moveFromPlayer").transform.position.x);
	}

	[Fact]
	public void Sounds () {
		Play (1, "wait 1.9", "click CanvesScripts.pick", "click Gameplaymenu.paused");
		// During the first 1.9 s, before any pause, no SoundManager clip may play.
		Assert.DoesNotContain ("SoundManager.clips0", output.ToString ());
		Assert.Contains ("sound CanvesScripts.pick_click", output.ToString ());
		Assert.Contains ("sound Gameplaymenu.click", output.ToString ());
		Run ("click Gameplaymenu.resume", "wait 6.2");
		string heard = output.ToString ();
		int first = heard.IndexOf ("sound SoundManager.clips0");
		// The SoundManager clips must play in order 0, 1, 2 and then 0 again during the 6.2
		// resumed seconds.
		Assert.True (first > 0 && first < heard.IndexOf ("sound SoundManager.clips1"));
		Assert.True (heard.IndexOf ("sound SoundManager.clips1") < heard.IndexOf ("sound SoundManager.clips2"));
		Assert.True (heard.LastIndexOf ("sound SoundManager.clips0") > heard.IndexOf ("sound SoundManager.clips2"));
	}

	[Fact]
	public void MusicPause () {
		// The music_controler that Load adds to the pause panel is what sets AudioListener.pause
		// here.
		Play (1, "click CanvesScripts.pause");
		Assert.True (AudioListener.pause);
		Run ("click CanvesScripts.resume");
		Assert.False (AudioListener.pause);
	}

	[Fact]
	public void SavedProgressIsNeverLowered () {
		PlayerPrefs.SetInt ("LevelsCleared", 6);
		Levels.levelno = 3;
		Play (1, "hit Finished");
		// Clearing level 3 would give 4, which is lower than the saved 6, so 6 must stay.
		Assert.Equal (6, PlayerPrefs.GetInt ("LevelsCleared"));
		PlayerPrefs.SetInt ("LevelsCleared", 0);
		Run ("hit Finished");
		// A second Finished hit in the same scene must not save progress again, so the 0 just
		// written stays.
		Assert.Equal (0, PlayerPrefs.GetInt ("LevelsCleared"));
	}

	[Fact]
	public void NothingPastLevelTen () {
		Levelselection.levelno = 10;
		Play (4, "click Mainmainu.Next");
		// From level 10, Next raises levelno to 11 but is expected to request no scene, so scene 4
		// stays loaded.
		Assert.Equal (4, Application.loadedLevel);
		Assert.Equal (11, Levelselection.levelno);
	}

	[Fact]
	public void WaitsHoldWhileTimeIsStopped () {
		Levelselection.levelno = 2;
		// With timeScale 0 each frame adds no scaled time, so a WaitForSeconds stays asleep
		// through the 5 paused seconds; 3 seconds after resuming the task panel is gone.
		Play (1, "click Gameplaymenu.paused", "wait 5");
		Assert.True (Shown ("levelactive.Task2"));
		Run ("click Gameplaymenu.resume", "wait 3");
		Assert.False (Shown ("levelactive.Task2"));
	}
}
