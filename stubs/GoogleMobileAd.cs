// Stand-in for Google's AdMob plugin: no ad network. An interstitial loads on the frame after it is
// asked for, opens at once when shown and closes on a later frame, as a user dismisses it.
using System;
using UnityEngine;

public class GoogleMobileAd : MonoBehaviour
{
	static GoogleMobileAd _sdk;
	static string[] _unitIDs;
	static bool _loading, _showing;
	public static bool IsInterstitialReady;
	public static event Action OnInterstitialLoaded, OnInterstitialOpened, OnInterstitialClosed;

	public static void Init()
	{
		if(_sdk == null)
		{
			IsInterstitialReady = _loading = _showing = false;
			_sdk = new GameObject("GoogleMobileAd").AddComponent<GoogleMobileAd>();
		}
	}

	public static void SetInterstisialsUnitID(params string[] unitIDs) { _unitIDs = unitIDs; }

	public static void LoadInterstitialAd() { _loading = _sdk != null && _unitIDs != null && !IsInterstitialReady; }

	public static void ShowInterstitialAd()
	{
		if(!IsInterstitialReady)
			return;
		Debug.Log("GoogleMobileAd: interstitial shown");
		IsInterstitialReady = false;
		_showing = true;
		OnInterstitialOpened();
	}

	void Update()
	{
		if(_showing)
		{
			_showing = false;
			Debug.Log("GoogleMobileAd: interstitial closed");
			OnInterstitialClosed();
		}
		if(_loading)
		{
			_loading = false;
			IsInterstitialReady = true;
			Debug.Log("GoogleMobileAd: interstitial loaded for " + _unitIDs[0]);
			OnInterstitialLoaded();
		}
	}
}
