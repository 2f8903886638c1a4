// Stand-in for the Chartboost ad SDK (an ad service, not rebuilt): it only logs the request.
using UnityEngine;

namespace ChartboostSDK {

	public enum CBLocation { Startup }

	public class Chartboost {
		public static void showInterstitial(CBLocation location){
			Debug.Log("Chartboost interstitial requested at " + location);
		}
	}
}
