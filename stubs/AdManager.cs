// A stand-in for the ad services: it shows no ad and prints one line naming the ad that was asked for.
using System;

public class AdManager
{
	public static void showUnityAd() { Console.WriteLine("ad: Unity ad asked for"); }

	public static void showAdMobAd() { Console.WriteLine("ad: AdMob ad asked for"); }
}
