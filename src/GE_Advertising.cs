/*
 * Shows interstitials through GoogleMobileAd and rewarded videos through the Supersonic agent. A
 * caller passes ID arrays to init, which stores them and starts both services. While enabled, the
 * instance subscribes to both services' callbacks. ShowInterstitial mutes the music and keeps a
 * completion callback, which the interstitial-closed handler runs once after restoring the music.
 * Rewarded video callbacks are raised again as this class's own events, and an init success from
 * either service marks the connection so CheckIfOnline can otherwise retry startup.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class GE_Advertising : MonoBehaviour {

	/// <summary>
	/// Set by the first instance to wake; later instances leave it pointing at that first one.
	/// </summary>
	public static GE_Advertising Instance;

	//special vars
	private string appID;
	private string[] _interstitialIDs;

	/// <summary>
	/// Set true by either the Supersonic interstitial init success or the rewarded video init
	/// success; CheckIfOnline reads it to decide whether to start both services again.
	/// </summary>
	private bool _hasConnected = false;

	public bool canShowRewardVideo {
		get {
			return Supersonic.Agent.isRewardedVideoAvailable();
		}
	}

	/// <summary>
	/// Reading this has a side effect: when no interstitial is ready it requests a load and reports
	/// false, so a later read may succeed.
	/// </summary>
	public bool canShowInterstitial {
		get {
			if(!GoogleMobileAd.IsInterstitialReady) {
				GoogleMobileAd.LoadInterstitialAd();
				return false;
			} else {
				return true;
			}
		}
	}

	/// <summary>
	/// appIDs needs at least two entries because index 1 is used, and admobInterstitialIDs needs at
	/// least three because StartAdvertisers reads indexes 0 to 2.
	/// </summary>
	public void init (string[] appIDs, string[] admobInterstitialIDs) {
		appID = appIDs[1];
		_interstitialIDs = admobInterstitialIDs;
		StartAdvertisers();
	}

	void Awake () {
		if(Instance == null) {
			Instance = this;
		}
	}
	void OnEnable () {
		RegisterEvents();
	}

	void OnDisable () {
		UnregisterEvents();
	}

	/// <summary>
	/// Reads the IDs stored by init, so it needs init to have run. The AdMob unit IDs are set
	/// before the first load request, and the agent is started before its rewarded video is
	/// initialised with the device identifier.
	/// </summary>
	public void StartAdvertisers () {
		GoogleMobileAd.Init();
		GoogleMobileAd.SetInterstisialsUnitID(_interstitialIDs[0], _interstitialIDs[1], _interstitialIDs[2]);
		GoogleMobileAd.LoadInterstitialAd();

		string uniqueId = GE_UniqueIdentifier.generateDeviceUniqueIdentifier(true);
		Supersonic.Agent.start();
		Supersonic.Agent.initRewardedVideo(appID, uniqueId);
		Supersonic.Agent.validateIntegration();
	}

	/// <summary>
	/// Each handler added here is removed again in UnregisterEvents, and OnEnable and OnDisable
	/// pair the two calls, so the lists must stay in step.
	/// </summary>
	private void RegisterEvents () {
		//interstitials
		SupersonicEvents.onInterstitialInitSuccessEvent += ISInitSuccess;
		SupersonicEvents.onInterstitialInitFailEvent += ISInitFail;
		SupersonicEvents.onInterstitialShowSuccessEvent += ISShowSuccess;
		SupersonicEvents.onInterstitialShowFailEvent += ISShowFail;
		SupersonicEvents.onInterstitialAvailabilityEvent += ISAvailability;
		SupersonicEvents.onInterstitialAdClickedEvent += ISAdClicked;
		SupersonicEvents.onInterstitialAdClosedEvent += ISDidClose; 

		//reward
		SupersonicEvents.onRewardedVideoAdRewardedEvent += RDidReward;
		SupersonicEvents.onRewardedVideoAdOpenedEvent += RDidOpen;
		SupersonicEvents.onRewardedVideoAdClosedEvent += RDidClose;
		SupersonicEvents.onRewardedVideoInitFailEvent += RDidInitFail;
		SupersonicEvents.onRewardedVideoInitSuccessEvent += RDidInitSuccess;
		SupersonicEvents.onVideoAvailabilityChangedEvent += RAvailabilityChanged;

		//intersitials
		GoogleMobileAd.OnInterstitialLoaded += OnInterstisialsLoaded;
		GoogleMobileAd.OnInterstitialOpened += OnInterstisialsOpen;
		GoogleMobileAd.OnInterstitialClosed += OnInterstisialsClosed;

		Debug.LogWarning("ADS: REGISTERED EVENTS");
	}

	private void UnregisterEvents () {
		//interstitials
		SupersonicEvents.onInterstitialInitSuccessEvent -= ISInitSuccess;
		SupersonicEvents.onInterstitialInitFailEvent -= ISInitFail;
		SupersonicEvents.onInterstitialShowSuccessEvent -= ISShowSuccess;
		SupersonicEvents.onInterstitialShowFailEvent -= ISShowFail;
		SupersonicEvents.onInterstitialAvailabilityEvent -= ISAvailability;
		SupersonicEvents.onInterstitialAdClickedEvent -= ISAdClicked;
		SupersonicEvents.onInterstitialAdClosedEvent -= ISDidClose; 

		//reward
		SupersonicEvents.onRewardedVideoAdRewardedEvent -= RDidReward;
		SupersonicEvents.onRewardedVideoAdOpenedEvent -= RDidOpen;
		SupersonicEvents.onRewardedVideoAdClosedEvent -= RDidClose;
		SupersonicEvents.onRewardedVideoInitFailEvent -= RDidInitFail;
		SupersonicEvents.onRewardedVideoInitSuccessEvent -= RDidInitSuccess;
		SupersonicEvents.onVideoAvailabilityChangedEvent -= RAvailabilityChanged;

		GoogleMobileAd.OnInterstitialLoaded -= OnInterstisialsLoaded;
		GoogleMobileAd.OnInterstitialOpened -= OnInterstisialsOpen;
		GoogleMobileAd.OnInterstitialClosed -= OnInterstisialsClosed;

		Debug.LogWarning("ADS: UNREGISTERED EVENTS");
	}


	System.Action _actionOnInterstitialComplete;
	
	/// <summary>
	/// When no interstitial is ready it returns false without storing the callback; reading
	/// canShowInterstitial has already requested a load. On success the music is silenced, the ad
	/// is shown and the next one requested, and the callback is kept until OnInterstisialsClosed. A
	/// second successful call before a close replaces the earlier callback.
	/// </summary>
	public bool ShowInterstitial (System.Action actionOnInterstitialComplete) {
		Debug.Log("Ads: SHOW INTERSTITIAL");
		// google
		if(canShowInterstitial) {
			MGSoundManager.instance.ChangeMusicVolume(0);
			GoogleMobileAd.ShowInterstitialAd();
			GoogleMobileAd.LoadInterstitialAd();
			_actionOnInterstitialComplete = actionOnInterstitialComplete;
			return true;
		}

		return false;
	}

	/// <summary>
	/// Calls the agent whatever canShowRewardVideo says; the availability is only logged.
	/// </summary>
	public void ShowRewardVideo () {
		Debug.Log("Ads: SHOW REWARD VIDEO " + canShowRewardVideo);
		Supersonic.Agent.showRewardedVideo();
	} 

	/// <summary>
	/// Forwards Unity's pause and resume to the Supersonic agent when one exists.
	/// </summary>
	void OnApplicationPause(bool isPaused) {                 
		if (Supersonic.Agent != null) {
			if(isPaused) {
				Supersonic.Agent.onPause();
			} else{
				Supersonic.Agent.onResume();
			}
		}
	}

	void ISInitSuccess () {
		Debug.Log("Ads: ISInitSuccess");
		_hasConnected = true;
	}

	void ISInitFail (string description) {Debug.LogWarning("Ads: ISInitFail" + description);}
	void ISInitFail (SupersonicError obj) {
		Debug.LogWarning("Ads: ISInitFail" + obj.getCode() + " : " + obj.getDescription());
	}

	void ISShowSuccess () {Debug.Log("Ads: ISShowSuccess");}
	void ISShowFail (string description) {Debug.LogWarning("Ads: ISShowFail " + description);}
	void ISShowFail (SupersonicError obj) {
		Debug.LogWarning("Ads: ISShowFail " + obj.getCode() + " : " + obj.getDescription());
	}

	void ISAvailability (bool available) {Debug.LogWarning("INTERSTITIAL AVAILABLE: " + available);}
	void ISAdClicked () {Debug.LogWarning("Ads: ISAdClicked");}
	void ISDidClose () {
		Debug.LogWarning("Ads: ISDidClose");
	}

	/// <summary>
	/// These three events are raised by RDidClose, RDidOpen and RDidReward, each only when it has
	/// subscribers.
	/// </summary>
	public delegate void RewardAdFinished();
	public event RewardAdFinished OnRewardAdFinished;

	public delegate void RewardAdOpened();
	public event RewardAdOpened OnRewardAdOpened;

	public delegate void RewardAdRewarded();
	public event RewardAdRewarded OnRewardAdRewarded;

	public void RDidInitSuccess () {Debug.LogWarning("Ads: RewardVideo Init Success");
		_hasConnected = true;
	}
	public void RDidInitFail (SupersonicError obj) {Debug.LogWarning("Ads: RewardVideo Init Failure"); }
	public void RDidClose () {
		Debug.LogWarning("Reward Ad CLOSED");
		if (OnRewardAdFinished != null) OnRewardAdFinished();
	}
	public void RDidOpen () {
		Debug.LogWarning("Reward Ad OPENED");
		if (OnRewardAdOpened != null) OnRewardAdOpened();
	}
	public void RDidReward (SupersonicPlacement obj) {
		Debug.LogWarning("Reward Ad REWARDED");
		if (OnRewardAdRewarded != null) OnRewardAdRewarded();
	}
	private void RAvailabilityChanged (bool isAvailable) {Debug.LogWarning("RAvailabilityChanged: " + isAvailable);}


	public void AdMobISLoaded () {
		Debug.LogWarning("AdMob loaded");
	}
	public void AdMobISFailed () {
		Debug.LogWarning("AdMob failed load");
	}
	public void OnInterstisialsLoaded () {
		Debug.LogWarning("OnInterstisialsLoaded");
	}
	public void OnInterstisialsOpen () {
		Debug.LogWarning("OnInterstisialsOpen");
	}
	/// <summary>
	/// Music returns only when the stored musicOn value is above zero, and it defaults to 1 when
	/// never saved. The callback is cleared after running, so a later close without a new
	/// ShowInterstitial runs nothing.
	/// </summary>
	public void OnInterstisialsClosed () {
		Debug.LogWarning("OnInterstisialsClosed");
		if (MGLocalStorage.getInt("musicOn", 1) > 0) {
			MGSoundManager.instance.ChangeMusicVolume(1);
		}
		if (_actionOnInterstitialComplete != null) {
			_actionOnInterstitialComplete();
			_actionOnInterstitialComplete = null;
		}
	}

	/// <summary>
	/// Starts both services again only while no init-success callback has arrived.
	/// </summary>
	public void CheckIfOnline () {
		if(!_hasConnected) {
			StartAdvertisers();
		}
	}
}
