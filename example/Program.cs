// The start: it does the engine's part and no more. It makes the scene of the level "PlayGame" from
// the real scripts, runs its frames of 0.1 s and hands them the player's input, read as commands
// on standard input, one a line (see the README).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Exactly two arguments give the screen size in pixels. Any other count gives 1000 x 500. A
// non-numeric argument throws here, before the command loop's catch.
Screen.width = args.Length == 2 ? int.Parse(args[0]) : 1000;
Screen.height = args.Length == 2 ? int.Parse(args[1]) : 500;
// These are filled by onLoad and stay null until LoadLevel runs below. The lambdas capture the
// variables, so "replay" or "menu" swaps in the new scene's objects for the later commands.
CountDown_GUI countDown = null;
GUI_Script overlay = null;
MusicController music = null;
Finish_Script finish = null;
TeamSelector next = null, back = null;

// Gives a fresh engine object that carries only its name, which is what "show" prints back.
T Named<T>(string name) where T : UnityEngine.Object, new() { return new T { name = name }; }

// Ten textures named kind0 to kind9, one per team index, matching the ten names in flag_name.
Texture2D[] Blanks(string kind) { return Enumerable.Range(0, 10).Select(i => Named<Texture2D>(kind + i)).ToArray(); }

// Loading a level makes the scene anew and starts it, with the race state cleared.
Application.onLoad = level =>
{
	LapTimer.speedCar = 0;
	LapTimer.isLevelFailed = LapTimer.isLevelComp = false;
	countDown = new CountDown_GUI { signalTexture1 = Named<Texture>("signalTexture1"), signalTexture2 = Named<Texture>("signalTexture2"), signalTexture3 = Named<Texture>("signalTexture3"), signalTexture4 = Named<Texture>("signalTexture4") };
	overlay = new GUI_Script
	{
		texPause = new GUIStyle { name = "pause" },
		texSoundOn = new GUIStyle { name = "soundOn" },
		texSoundOff = new GUIStyle { name = "soundOff" },
		texMassage = new GUIStyle { name = "message" },
		loading = Named<Texture2D>("loading"),
		speedText = new Text(),
		paused = Named<GameObject>("paused"),
		failed = Named<GameObject>("failed"),
		complete = Named<GameObject>("complete"),
	};
	music = new MusicController();
	finish = new Finish_Script();
	// The flag, team name and goalkeeper are shared by both buttons, so "next" and "back" step the
	// same displayed team.
	GUITexture flag = new GUITexture();
	GUIText teamName = new GUIText();
	GameObject goalkeeper = Named<GameObject>("goalkeeper");
	TeamSelector Button(btn_Status status)
	{
		// The button starts on the very object held as normal_texture.
		var normal = Named<Texture2D>("normal_texture");
		return new TeamSelector
		{
			Btn_Status = status,
			btn_GUI = new GUITexture { texture = normal },
			normal_texture = normal,
			selector_texture = Named<Texture2D>("selector_texture"),
			flag_GUI = flag,
			flag_texture = Blanks("flag"),
			flag_text = teamName,
			flag_name = Enumerable.Range(0, 10).Select(i => "Team " + i).ToArray(),
			Goalkeeper = goalkeeper,
			uniform_Texture = Blanks("uniform"),
			click_btnsSound = Named<AudioClip>("click_btnsSound"),
		};
	}
	next = Button(btn_Status.Next);
	back = Button(btn_Status.Back);
	// Only these four get Start; the countdown and the finish line have none called here.
	overlay.Start();
	music.Start();
	next.Start();
	back.Start();
};

// One frame: level time and the due invokes, Update, then one GUI pass.
void Frame(Vector2? click, KeyCode? key)
{
	// Running the due invokes before Update and OnGUI means an invoke falling due in this frame
	// already shows in this frame's pass. With timeScale 0, level time stands still and no invoke
	// comes due.
	Time.Advance(0.1f);
	// The key holds for this frame only, since the next Frame overwrites it with null or another
	// key.
	Input.pressed = key;
	overlay.Update();
	// Begin clears the drawn list, so "show" reports just the last pass.
	GUI.Begin(click);
	countDown.OnGUI();
	overlay.OnGUI();
}

// Builds the first scene through onLoad.
Application.LoadLevel("PlayGame");
string line;
while ((line = Console.ReadLine()) != null)
{
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	string arg = words.ElementAtOrDefault(1);
	// Only "next" or "back" picks a button. Otherwise the guarded cases below fail and the line
	// falls to default.
	TeamSelector button = arg == "next" ? next : arg == "back" ? back : null;
	try
	{
		switch (words.FirstOrDefault())
		{
			case "wait":
				// The number of frames is seconds x 10, rounded. "wait 1.25" gives 12.5, which
				// Math.Round turns into 12 frames. A missing number throws ArgumentNullException,
				// and a negative one runs no frame.
				for (int n = (int)Math.Round(float.Parse(arg) * 10); n > 0; n--) Frame(null, null);
				break;
			// "click X Y" runs one frame with that point. A missing Y throws
			// ArgumentNullException, which the catch turns into an unknown command.
			case "click": Frame(new Vector2(float.Parse(arg), float.Parse(words.ElementAtOrDefault(2))), null); break;
			case "escape": Frame(null, KeyCode.Escape); break;
			// These call the mouse handlers at once, without running a frame.
			case "hover" when button != null: button.OnMouseEnter(); break;
			case "leave" when button != null: button.OnMouseExit(); break;
			case "press" when button != null: button.OnMouseUp(); break;
			case "enter" when arg != null: finish.OnTriggerEnter(new Collider { tag = arg }); break;
			case "speed": LapTimer.speedCar = int.Parse(arg); break;
			case "fail": LapTimer.isLevelFailed = true; break;
			case "complete": LapTimer.isLevelComp = true; break;
			case "resume": overlay.resumeBtnScript(); break;
			case "menu": overlay.menuBtnScript(); break;
			case "replay": overlay.replayBtnScript(); break;
			// The preference is set first because music_off only stops the music once Music is 0.
			case "music" when arg == "on":
				PlayerPrefs.SetInt("Music", 1);
				music.music_on();
				break;
			case "music" when arg == "off":
				PlayerPrefs.SetInt("Music", 0);
				music.music_off();
				break;
			case "show":
				foreach (var drawn in GUI.drawn) Console.WriteLine("drawn: " + drawn.name + " " + drawn.rect + (drawn.rotation != 0 ? " rotated " + drawn.rotation : ""));
				Console.WriteLine("speed: " + overlay.speedText.text);
				// Lists only the panels that are active.
				Console.WriteLine("panels: " + string.Join(" ", new[] { overlay.paused, overlay.failed, overlay.complete }.Where(p => p.activeSelf).Select(p => p.name)));
				Console.WriteLine("time scale: " + Time.timeScale);
				Console.WriteLine("team: " + next.flag_text.text + ", flag " + next.flag_GUI.texture.name + ", goalkeeper " + next.Goalkeeper.renderer.material.mainTexture.name);
				Console.WriteLine("next button: " + next.btn_GUI.texture.name);
				Console.WriteLine("music: " + (music.audio.isPlaying ? "playing" : "stopped") + ", level: " + Application.loadedLevelName);
				break;
			// Unmatched cases land here too, such as "music" with another word or "hover" with no
			// button.
			default: Console.WriteLine("unknown command: " + line); break;
		}
	}
	catch (Exception e) when (e is FormatException || e is ArgumentNullException)
	{
		// Only format and null-argument failures are caught. An overflowing int.Parse, for
		// instance, still ends the program.
		Console.WriteLine("unknown command: " + line);
	}
}
