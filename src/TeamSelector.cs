/*
 * Cycles the player's team through ten entries with Next or Back buttons, shown as GUITextures.
 * Each change updates the flag image, the flag name and the goalkeeper's uniform texture, and
 * saves the index to PlayerPrefs. The index is static, so every TeamSelector instance shares it,
 * and Start restores it from the saved "playerteam" value.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class TeamSelector : MonoBehaviour
{
	[NonSerialized]
	public static int p_flage_no;

	[NonSerialized]
	public static int op_flage_no;

	public GUITexture btn_GUI;

	public Texture2D normal_texture;

	public Texture2D selector_texture;

	public GUITexture flag_GUI;

	public Texture2D[] flag_texture;

	public GUIText flag_text;

	public string[] flag_name;

	public Teams team;

	public btn_Status Btn_Status;

	public GameObject Goalkeeper;

	public Texture2D[] uniform_Texture;

	public AudioClip click_btnsSound;

	public TeamSelector() : base()
	{
		this.team = Teams.Player;
		this.Btn_Status = btn_Status.Next;
	}

	static TeamSelector()
	{
		TeamSelector.p_flage_no = 0;
	}

	public virtual void Start()
	{
		// The saved index is used directly, so it must fall within all three arrays.
		TeamSelector.p_flage_no = PlayerPrefs.GetInt("playerteam");
		this.flag_GUI.texture = this.flag_texture[TeamSelector.p_flage_no];
		this.Goalkeeper.renderer.material.mainTexture = this.uniform_Texture[TeamSelector.p_flage_no];
		this.flag_text.text = this.flag_name[TeamSelector.p_flage_no];
	}

	public virtual void OnMouseEnter()
	{
		this.btn_sound();
		this.btn_GUI.texture = this.selector_texture;
	}

	public virtual void OnMouseExit()
	{
		this.btn_GUI.texture = this.normal_texture;
	}

	public virtual void OnMouseUp()
	{
		this.Action_perform();
	}

	/// <summary>
	/// The index wraps within 0–9: Next from 9 goes to 0, and Back from 0 goes to 9. flag_texture,
	/// uniform_Texture and flag_name therefore need at least ten entries.
	/// </summary>
	public virtual void Action_perform()
	{
		if (this.Btn_Status == btn_Status.Next)
		{
			this.btn_sound();
			if (TeamSelector.p_flage_no < 9)
			{
				TeamSelector.p_flage_no++;
			}
			else
			{
				TeamSelector.p_flage_no = 0;
			}
		}
		else if (this.Btn_Status == btn_Status.Back)
		{
			this.btn_sound();
			if (TeamSelector.p_flage_no > 0)
			{
				TeamSelector.p_flage_no--;
			}
			else
			{
				TeamSelector.p_flage_no = 9;
			}
		}
		// The choice is saved on every press, so leaving the screen keeps the last team shown.
		PlayerPrefs.SetInt("playerteam", TeamSelector.p_flage_no);
		this.flag_GUI.texture = this.flag_texture[TeamSelector.p_flage_no];
		this.Goalkeeper.renderer.material.mainTexture = this.uniform_Texture[TeamSelector.p_flage_no];
		this.flag_text.text = this.flag_name[TeamSelector.p_flage_no];
		Debug.Log(RuntimeServices.op_Addition(" = ", TeamSelector.p_flage_no));
	}

	public virtual void btn_sound()
	{
		// Clicks play only when the sound preference is 1.
		if (PlayerPrefs.GetInt("sound") == 1)
		{
			this.audio.PlayOneShot(this.click_btnsSound);
		}
	}

	public virtual void Main()
	{
	}
}
