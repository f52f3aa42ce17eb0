// Stand-in for Google's analytics plugin: nothing is sent; each hit is printed as one line.
using System;
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour
{
	void Start() { Debug.Log("GoogleAnalyticsV4: started"); }

	void hit(string type, params object[] values) { Debug.Log("GoogleAnalyticsV4: " + type + " " + String.Join(" / ", values)); }

	public void LogEvent(string eventCategory, string eventAction, string eventLabel) { hit("event", eventCategory, eventAction, eventLabel); }
	public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value) { hit("event", eventCategory, eventAction, eventLabel, value); }
	public void LogException(string description, bool isFatal) { hit("exception", description, isFatal); }
	public void LogItem(string transID, string name, string sku, string category, double price, long quantity) { hit("item", transID, name, sku, category, price, quantity); }
	public void LogScreen(string title) { hit("screen", title); }
	public void LogSocial(string socialNetwork, string socialAction, string socialTarget) { hit("social", socialNetwork, socialAction, socialTarget); }
	public void LogTiming(string timingCategory, long timingInterval, string timingName, string timingLabel) { hit("timing", timingCategory, timingInterval, timingName, timingLabel); }
	public void LogTransaction(string transID, string affiliation, double revenue, double tax, double shipping) { hit("transaction", transID, affiliation, revenue, tax, shipping); }
}
