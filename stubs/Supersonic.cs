// Stand-in for the Supersonic ad SDK: no ad network; it answers as a service that is up. As with the
// SDK, its answers come through SupersonicEvents on a later frame.
using System;
using System.Collections.Generic;
using UnityEngine;

public class Supersonic
{
	public static Supersonic Agent = new Supersonic();
	bool _videoAvailable;

	public void start()
	{
		Debug.Log("Supersonic: start");
		SupersonicEvents.listen();
	}

	public void initRewardedVideo(string appKey, string userId)
	{
		Debug.Log("Supersonic: initRewardedVideo " + appKey + " for " + userId);
		SupersonicEvents.answer(() => {
			_videoAvailable = true;
			SupersonicEvents.rewardedVideoInitSuccess();
		});
	}

	public void validateIntegration() { Debug.Log("Supersonic: validateIntegration"); }

	public bool isRewardedVideoAvailable() { return _videoAvailable; }

	public void showRewardedVideo()
	{
		if(_videoAvailable)
			SupersonicEvents.answer(SupersonicEvents.rewardedVideoShown);
	}

	public void onPause() { Debug.Log("Supersonic: onPause"); }
	public void onResume() { Debug.Log("Supersonic: onResume"); }
}

public class SupersonicEvents : MonoBehaviour
{
	static SupersonicEvents _listener;
	static Queue<Action> _answers = new Queue<Action>();

	public static event Action onInterstitialInitSuccessEvent, onInterstitialShowSuccessEvent, onInterstitialAdClickedEvent, onInterstitialAdClosedEvent;
	public static event Action<SupersonicError> onInterstitialInitFailEvent, onInterstitialShowFailEvent, onRewardedVideoInitFailEvent;
	public static event Action<bool> onInterstitialAvailabilityEvent, onVideoAvailabilityChangedEvent;
	public static event Action<SupersonicPlacement> onRewardedVideoAdRewardedEvent;
	public static event Action onRewardedVideoAdOpenedEvent, onRewardedVideoAdClosedEvent, onRewardedVideoInitSuccessEvent;

	internal static void listen()
	{
		if(_listener == null)
		{
			_answers.Clear();
			_listener = new GameObject("SupersonicEvents").AddComponent<SupersonicEvents>();
		}
	}

	internal static void answer(Action a) { _answers.Enqueue(a); }

	internal static void rewardedVideoInitSuccess()
	{
		onRewardedVideoInitSuccessEvent();
		onVideoAvailabilityChangedEvent(true);
	}

	internal static void rewardedVideoShown()
	{
		onRewardedVideoAdOpenedEvent();
		onRewardedVideoAdRewardedEvent(new SupersonicPlacement());
		onRewardedVideoAdClosedEvent();
	}

	void Update()
	{
		while(_answers.Count > 0)
			_answers.Dequeue()();
	}
}

public class SupersonicError
{
	int _code;
	string _description;
	public SupersonicError(int code, string description) { _code = code; _description = description; }
	public int getCode() { return _code; }
	public string getDescription() { return _description; }
}

public class SupersonicPlacement
{
}
