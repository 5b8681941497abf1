/*
 * Plays or stops the attached AudioSource from the stored Music preference. On first run, when
 * "sound" is absent, it stores 1 for both sound and Music.
 */
using System;
using UnityEngine;

[Serializable]
public class MusicController : MonoBehaviour
{
	public MusicController() : base()
	{
	}

	public virtual void Start()
	{
		if (!PlayerPrefs.HasKey("sound"))
		{
			PlayerPrefs.SetInt("sound", 1);
			PlayerPrefs.SetInt("Music", 1);
		}
		this.audio.Stop();
		this.music_on();
	}

	public virtual void music_on()
	{
		if (PlayerPrefs.GetInt("Music") == 1)
		{
			this.audio.Play();
		}
		else
		{
			this.audio.Stop();
		}
	}

	/// <summary>
	/// This only stops playback if Music is already stored as 0, so the caller must update the
	/// preference first.
	/// </summary>
	public virtual void music_off()
	{
		if (PlayerPrefs.GetInt("Music") == 0)
		{
			this.audio.Stop();
		}
	}

	public virtual void Main()
	{
	}
}
