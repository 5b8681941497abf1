/*
 * Draws a four-stage countdown image over the screen after the level loads, one texture per
 * one-second window starting at 1 + animationInReplay seconds. Each window has its own counter
 * field that grows by one on every OnGUI call inside that window, so the current image expands
 * outward from near the centre. The counters are never reset here. Because the comparisons are
 * strict, a moment exactly on a whole-second boundary draws nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class CountDown_GUI : MonoBehaviour
{
	public int oneI;

	public int secondI;

	public int thirdI;

	public int GoSignalCount;

	public Texture signalTexture1;

	public Texture signalTexture2;

	public Texture signalTexture3;

	public Texture signalTexture4;

	public int animationInReplay;

	public CountDown_GUI() : base()
	{
	}

	public virtual void OnGUI()
	{
		// OnGUI can run several times per frame (layout and repaint events), so the counters grow
		// per GUI event rather than per frame.
		if (Time.timeSinceLevelLoad > 1 + animationInReplay && Time.timeSinceLevelLoad < 2 + animationInReplay)
		{
			// oneI / 2 is integer division. With an 800x600 screen and oneI = 5: x = 360 - 2 =
			// 358, y = 240 - 2 = 238, width = 85, height = 65.
			float x = Screen.width * 0.45f - this.oneI / 2;
			float y = Screen.height * 0.4f - this.oneI / 2;
			float width = Screen.width * 0.1f + this.oneI;
			// The post-increment happens after the value is read, so all four values in this call
			// use the same count.
			float height = Screen.height * 0.1f + this.oneI++;
			GUI.DrawTexture(new Rect(x, y, width, height), this.signalTexture1);
		}
		else if (Time.timeSinceLevelLoad > 2 + animationInReplay && Time.timeSinceLevelLoad < 3 + animationInReplay)
		{
			float x = Screen.width * 0.45f - this.secondI / 2;
			float y = Screen.height * 0.4f - this.secondI / 2;
			float width = Screen.width * 0.1f + this.secondI;
			float height = Screen.height * 0.1f + this.secondI++;
			GUI.DrawTexture(new Rect(x, y, width, height), this.signalTexture2);
		}
		else if (Time.timeSinceLevelLoad > 3 + animationInReplay && Time.timeSinceLevelLoad < 4 + animationInReplay)
		{
			float x = Screen.width * 0.45f - this.thirdI / 2;
			float y = Screen.height * 0.4f - this.thirdI / 2;
			float width = Screen.width * 0.1f + this.thirdI;
			float height = Screen.height * 0.1f + this.thirdI++;
			GUI.DrawTexture(new Rect(x, y, width, height), this.signalTexture3);
		}
		else if (Time.timeSinceLevelLoad > 4 + animationInReplay && Time.timeSinceLevelLoad < 5 + animationInReplay)
		{
			float x = Screen.width * 0.45f - this.GoSignalCount / 2;
			float y = Screen.height * 0.4f - this.GoSignalCount / 2;
			float width = Screen.width * 0.1f + this.GoSignalCount;
			float height = Screen.height * 0.1f + this.GoSignalCount++;
			GUI.DrawTexture(new Rect(x, y, width, height), this.signalTexture4);
		}
	}

	public virtual void Main()
	{
	}
}
