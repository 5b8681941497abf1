using System;
using UnityEngine;

/// <summary>
/// The race state that the overlay reads. The car and timing scripts that set it are not part of
/// this project.
/// </summary>
[Serializable]
public class LapTimer : MonoBehaviour
{
	[NonSerialized]
	public static int speedCar;

	[NonSerialized]
	public static bool isLevelFailed;

	[NonSerialized]
	public static bool isLevelComp;
}
