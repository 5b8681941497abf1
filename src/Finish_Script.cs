/*
 * Logs a lose message when a collider tagged AI enters this trigger, and a win message for one
 * tagged Player.
 */
using System;
using UnityEngine;

[Serializable]
public class Finish_Script : MonoBehaviour
{
	public Finish_Script() : base()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.collider.tag == "AI")
		{
			Debug.Log("You Lose the Game");
		}
		if (other.collider.tag == "Player")
		{
			Debug.Log("You Win the Game");
		}
	}

	public virtual void Main()
	{
	}
}
