/*
 * Drives the in-race HUD through OnGUI: the speed readout, the pause and sound buttons, the start
 * message, and the paused, failed and complete panels. It reads static LapTimer flags to pick
 * which panels to show. The button handlers undo a pause by restoring Time.timeScale and hiding
 * every panel. The static isPause flag is reset in Start and set both by the pause button and by
 * Escape in Update.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class GUI_Script : MonoBehaviour
{
	/// <summary>
	/// Captured once in the constructor, so a later resolution change does not move the buttons.
	/// </summary>
	private float SW;

	private float SH;

	public GUIStyle texPause;

	public Texture texBGPause;

	public GUIStyle texResume;

	public GUIStyle texMenu;

	public GUIStyle texMassage;

	public GUIStyle texMassage1;

	public Texture texBGFailed;

	public GUIStyle texRetry;

	private bool isRun;

	private bool playOnce;

	public Texture texBGComp;

	public GUIStyle texplayAgain;

	public Texture2D loading;

	private bool loadingStatus;

	private int i;

	[NonSerialized]
	public static bool isPause;

	public GUIStyle texSoundOn;

	public GUIStyle texSoundOff;

	public Text speedText;

	public GameObject paused;

	public GameObject failed;

	public GameObject complete;

	public GUI_Script() : base()
	{
		this.SW = Screen.width;
		this.SH = Screen.height;
	}

	static GUI_Script()
	{
		GUI_Script.isPause = false;
	}

	public virtual void Start()
	{
		GUI_Script.isPause = false;
		this.isRun = false;
		this.playOnce = false;
		// isRun stays false for 2 seconds, and texMassage is drawn as a button until then.
		this.Invoke("letGo", 2f);
		this.loadingStatus = false;
	}

	public virtual void letGo()
	{
		this.isRun = true;
	}

	public virtual void OnGUI()
	{
		// setSpeedFormate returns an object, and concatenating it with string.Empty turns it into
		// the displayed text.
		this.speedText.text = RuntimeServices.op_Addition(this.setSpeedFormate(LapTimer.speedCar), string.Empty);
		if (!GUI_Script.isPause && !LapTimer.isLevelFailed)
		{
			// Sizes are fractions of screen height, so the buttons stay square-ish on any aspect
			// ratio. This button sits 0.119·SH from the right edge.
			if (GUI.Button(new Rect(this.SW - this.SH * 0.119f, this.SH * 0.02f, this.SH * 0.11f, this.SH * 0.11f), string.Empty, this.texPause))
			{
				GUI_Script.isPause = true;
				Time.timeScale = 0;
				AdManager.showUnityAd();
			}
			// Any stored value other than "True", including an unset key, shows the sound-off
			// button.
			if (PlayerPrefs.GetString("SoundOn") == "True")
			{
				if (GUI.Button(new Rect(this.SW - this.SH * 0.33f, this.SH * 0.02f, this.SH * 0.13f, this.SH * 0.11f), string.Empty, this.texSoundOn))
				{
					PlayerPrefs.SetString("SoundOn", "False");
					PlayerPrefs.Save();
				}
			}
			else if (GUI.Button(new Rect(this.SW - this.SH * 0.33f, this.SH * 0.02f, this.SH * 0.13f, this.SH * 0.11f), string.Empty, this.texSoundOff))
			{
				PlayerPrefs.SetString("SoundOn", "True");
				PlayerPrefs.Save();
			}
		}
		if (GUI_Script.isPause)
		{
			this.paused.SetActive(true);
		}
		if (!this.isRun)
		{
			GUI.Button(new Rect(this.SW * 0.2f, this.SH * 0.1f + this.SH * 0.2f, this.SW * 0.65f, this.SH * 0.07f), string.Empty, this.texMassage);
		}
		// The activeSelf check limits the ad to the call that first opens the failed panel.
		if (LapTimer.isLevelFailed && !this.failed.activeSelf)
		{
			this.failed.SetActive(true);
			AdManager.showUnityAd();
		}
		if (LapTimer.isLevelComp)
		{
			this.complete.SetActive(true);
		}
		// This is the centre of a square of side 0.1·width in the top-right corner. For a width of
		// 1000, the square spans x 900–1000 and y 0–100, and the pivot is (950, 50).
		float pivotX = Screen.width - Screen.width * 0.1f + Screen.width * 0.1f / 2f;
		float pivotY = Screen.width * 0.1f / 2f;
		if (this.loadingStatus)
		{
			// i is also incremented after this block, so while loading each call advances the
			// angle by 20 degrees.
			GUIUtility.RotateAroundPivot(this.i++ * 10, new Vector2(pivotX, pivotY));
			GUI.DrawTexture(new Rect(Screen.width - Screen.width * 0.1f, 0f, Screen.width * 0.1f, Screen.width * 0.1f), this.loading);
		}
		this.i++;
	}

	public virtual void resumeBtnScript()
	{
		Time.timeScale = 1;
		this.paused.SetActive(false);
		this.failed.SetActive(false);
		this.complete.SetActive(false);
		GUI_Script.isPause = false;
	}

	public virtual void menuBtnScript()
	{
		Time.timeScale = 1;
		this.paused.SetActive(false);
		this.failed.SetActive(false);
		this.complete.SetActive(false);
		Application.LoadLevel("Menu");
		AdManager.showAdMobAd();
	}

	public virtual void replayBtnScript()
	{
		Time.timeScale = 1;
		this.paused.SetActive(false);
		this.failed.SetActive(false);
		this.complete.SetActive(false);
		Application.LoadLevel("PlayGame");
	}

	/// <summary>
	/// Pads the speed to three digits: 7 becomes "007" and 42 becomes "042". A value of 120 is
	/// returned unchanged as an int.
	/// </summary>
	public virtual object setSpeedFormate(int speed)
	{
		if (speed <= 99)
		{
			return (speed <= 9) ? RuntimeServices.op_Addition("00", speed) : RuntimeServices.op_Addition("0", speed);
		}
		else
		{
			return speed;
		}
	}

	public virtual void Update()
	{
		// Escape only sets the pause state; the paused panel then appears on the next OnGUI call
		// through isPause.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			GUI_Script.isPause = true;
			Time.timeScale = 0;
		}
	}

	public virtual void Main()
	{
	}
}
