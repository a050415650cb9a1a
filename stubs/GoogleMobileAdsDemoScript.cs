// Plain stand-in for the AdMob plug-in's script: no ad network is reachable here.
using System;
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour {
	public void ShowInterstitial () {
		Console.WriteLine ("AdMob interstitial shown");
	}
}
