using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job, through the scripts as the game joins them; they share static engine state.
public class ScriptTests
{
	readonly StringWriter output = new StringWriter();

	readonly GUI_Script overlay = new GUI_Script
	{
		texPause = new GUIStyle { name = "pause" },
		texSoundOn = new GUIStyle { name = "soundOn" },
		texSoundOff = new GUIStyle { name = "soundOff" },
		texMassage = new GUIStyle { name = "message" },
		speedText = new Text(),
		paused = new GameObject(),
		failed = new GameObject(),
		complete = new GameObject(),
	};

	/// <summary>
	/// Setting the output last keeps whatever setup prints out of the captured text.
	/// </summary>
	public ScriptTests()
	{
		Screen.width = 1000;
		Screen.height = 500;
		Time.timeScale = 1;
		Application.LoadLevel("PlayGame");
		PlayerPrefs.DeleteAll();
		LapTimer.isLevelFailed = LapTimer.isLevelComp = false;
		Input.pressed = null;
		overlay.Start();
		Console.SetOut(output);
	}

	/// <summary>
	/// An optional click point counts as a mouse click inside this pass.
	/// </summary>
	string[] Pass(Vector2? click = null)
	{
		GUI.Begin(click);
		overlay.OnGUI();
		return GUI.drawn.Select(d => d.name).ToArray();
	}

	[Fact]
	public void CountdownDrawsFourSignalsOneSecondEachGrowingPerEvent()
	{
		var countDown = new CountDown_GUI();
		countDown.signalTexture1 = new Texture { name = "1" };
		countDown.signalTexture2 = new Texture { name = "2" };
		countDown.signalTexture3 = new Texture { name = "3" };
		countDown.signalTexture4 = new Texture { name = "go" };
		string DrawnAt(float time)
		{
			Time.timeSinceLevelLoad = time;
			GUI.Begin(null);
			countDown.OnGUI();
			return string.Join(" ", GUI.drawn.Select(d => d.name));
		}
		Assert.Equal("", DrawnAt(0.5f));
		Assert.Equal("1", DrawnAt(1.5f));
		// On the 1000 x 500 screen, signal 1 sits at 450, 200 with size 100 x 50.
		Assert.Equal(new Rect(450, 200, 100, 50), GUI.drawn[0].rect);
		DrawnAt(1.5f);
		// A second pass at the same time draws it at 101 x 51, so the growth follows passes, not
		// elapsed time.
		Assert.Equal(new Rect(450, 200, 101, 51), GUI.drawn[0].rect);
		Assert.Equal(new[] { "2", "3", "go", "" }, new[] { 2.5f, 3.5f, 4.5f, 5.5f }.Select(DrawnAt));
		// A replay offset of 2 moves the signals two seconds later: nothing at 1.5, "1" at 3.5,
		// "go" at 6.5.
		countDown.animationInReplay = 2;
		Assert.Equal(new[] { "", "1", "go" }, new[] { 1.5f, 3.5f, 6.5f }.Select(DrawnAt));
	}

	[Fact]
	public void FinishLineLogsTheResultForPlayerAndAIOnly()
	{
		var finish = new Finish_Script();
		foreach (var tag in new[] { "Player", "AI", "Untagged" })
		{
			finish.OnTriggerEnter(new Collider { tag = tag });
		}
		// The "Untagged" collider adds no line.
		Assert.Equal("You Win the Game\nYou Lose the Game\n", output.ToString());
	}

	[Fact]
	public void SpeedReadoutPadsToThreeDigits()
	{
		// Speeds below 100 get leading zeros: 7 shows as "007".
		Assert.Equal(new[] { "007", "042", "123" }, new[] { 7, 42, 123 }.Select(speed =>
		{
			LapTimer.speedCar = speed;
			Pass();
			return overlay.speedText.text;
		}));
	}

	[Fact]
	public void PauseButtonAndEscapePauseAndResumeUnpauses()
	{
		// The point 960, 40 falls inside the pause button.
		Pass(new Vector2(960, 40));
		Assert.True(GUI_Script.isPause && overlay.paused.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("ad: Unity ad asked for\n", output.ToString());
		// The pause button is no longer drawn while paused.
		Assert.DoesNotContain("pause", Pass());
		overlay.resumeBtnScript();
		Assert.False(GUI_Script.isPause || overlay.paused.activeSelf || overlay.failed.activeSelf || overlay.complete.activeSelf);
		Assert.Equal(1, Time.timeScale);
		// Escape goes through Update, and the following GUI pass shows the pause.
		Input.pressed = KeyCode.Escape;
		overlay.Update();
		Pass();
		Assert.True(GUI_Script.isPause && overlay.paused.activeSelf);
		Assert.Equal(0, Time.timeScale);
		// The output still holds a single ad line, so the Escape pause asked for no second ad.
		Assert.Equal("ad: Unity ad asked for\n", output.ToString());
	}

	[Fact]
	public void SoundButtonShowsTheStoredStateAndSwitchesIt()
	{
		// With the preferences cleared, the button shows sound off.
		Assert.Contains("soundOff", Pass());
		Pass(new Vector2(850, 40));
		// The sound switch is stored as the text "True" or "False".
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.Contains("soundOn", Pass());
		Pass(new Vector2(850, 40));
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Assert.Contains("soundOff", Pass());
	}

	[Fact]
	public void StartMessageStaysForTwoSecondsOfScaledTime()
	{
		// 1.9 s of level time passes, then five seconds at scale 0 add nothing, so the message
		// still shows. Another 0.2 s brings the level time to 2.1 and the message goes.
		Time.Advance(1.9f);
		Time.timeScale = 0;
		Time.Advance(5);
		Assert.Contains("message", Pass());
		Time.timeScale = 1;
		Time.Advance(0.2f);
		Assert.DoesNotContain("message", Pass());
	}

	[Fact]
	public void RaceEndShowsItsPanelAndTheFailureAdOnce()
	{
		LapTimer.isLevelFailed = true;
		Pass();
		// Two passes still give one ad line, and the pause and sound buttons are hidden.
		var drawn = Pass();
		Assert.True(overlay.failed.activeSelf);
		Assert.Equal("ad: Unity ad asked for\n", output.ToString());
		Assert.DoesNotContain("pause", drawn);
		Assert.DoesNotContain("soundOff", drawn);
		Assert.False(overlay.complete.activeSelf);
		// The complete panel shows even while the failure flag is still set.
		LapTimer.isLevelComp = true;
		Pass();
		Assert.True(overlay.complete.activeSelf);
	}

	[Fact]
	public void MenuAndReplayRestoreTimeAndLoadTheirLevel()
	{
		Time.timeScale = 0;
		overlay.paused.SetActive(true);
		overlay.menuBtnScript();
		Assert.Equal(1, Time.timeScale);
		Assert.False(overlay.paused.activeSelf);
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal("ad: AdMob ad asked for\n", output.ToString());
		overlay.replayBtnScript();
		Assert.Equal("PlayGame", Application.loadedLevelName);
	}

	[Fact]
	public void MusicDefaultsOnAndFollowsTheStoredSwitch()
	{
		// With empty preferences, Start stores 1 for both "sound" and "Music" and plays.
		var music = new MusicController();
		music.Start();
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.True(music.audio.isPlaying);
		// While Music is 1, music_off leaves the music playing.
		music.music_off();
		Assert.True(music.audio.isPlaying);
		PlayerPrefs.SetInt("Music", 0);
		music.music_off();
		Assert.False(music.audio.isPlaying);
		PlayerPrefs.SetInt("Music", 1);
		music.music_on();
		Assert.True(music.audio.isPlaying);
	}

	static TeamSelector Selector(btn_Status status, GUITexture flag, GUIText name, GameObject goalkeeper)
	{
		return new TeamSelector
		{
			Btn_Status = status,
			btn_GUI = new GUITexture(),
			normal_texture = new Texture2D { name = "normal" },
			selector_texture = new Texture2D { name = "selector" },
			flag_GUI = flag,
			flag_text = name,
			Goalkeeper = goalkeeper,
			flag_texture = Enumerable.Range(0, 10).Select(i => new Texture2D { name = "flag" + i }).ToArray(),
			uniform_Texture = Enumerable.Range(0, 10).Select(i => new Texture2D { name = "uniform" + i }).ToArray(),
			flag_name = Enumerable.Range(0, 10).Select(i => "team" + i).ToArray(),
			click_btnsSound = new AudioClip { name = "click" },
		};
	}

	[Fact]
	public void TeamSelectionWrapsStoresAndShowsTheTeam()
	{
		GUITexture flag = new GUITexture();
		GUIText name = new GUIText();
		GameObject goalkeeper = new GameObject();
		TeamSelector next = Selector(btn_Status.Next, flag, name, goalkeeper);
		TeamSelector back = Selector(btn_Status.Back, flag, name, goalkeeper);
		string Shown() { return PlayerPrefs.GetInt("playerteam") + " " + flag.texture.name + " " + name.text + " " + goalkeeper.renderer.material.mainTexture.name; }
		// Starting from the cleared index 0, next gives 1. Back twice wraps 1 to 0 to 9, a fresh
		// Start shows the stored 9, and next from 9 wraps to 0.
		next.Start();
		next.OnMouseUp();
		Assert.Equal("1 flag1 team1 uniform1", Shown());
		back.OnMouseUp();
		back.OnMouseUp();
		Assert.Equal("9 flag9 team9 uniform9", Shown());
		next.Start();
		Assert.Equal("flag9", flag.texture.name);
		next.OnMouseUp();
		Assert.Equal("0 flag0 team0 uniform0", Shown());
	}

	[Fact]
	public void SelectorButtonHighlightsAndClicksWhenSoundIsOn()
	{
		TeamSelector next = Selector(btn_Status.Next, new GUITexture(), new GUIText(), new GameObject());
		PlayerPrefs.SetInt("sound", 1);
		next.OnMouseEnter();
		Assert.Equal("selector", next.btn_GUI.texture.name);
		Assert.Equal("sound: one shot click\n", output.ToString());
		next.OnMouseExit();
		Assert.Equal("normal", next.btn_GUI.texture.name);
		PlayerPrefs.SetInt("sound", 0);
		// With sound at 0, hovering adds no click sound.
		next.OnMouseEnter();
		Assert.Equal("sound: one shot click\n", output.ToString());
	}
}
