/*
 * Downloads a remote JSON config on start and copies its recognized keys into public feature flags
 * and counters, leaving the inspector defaults in place for absent keys or when the request fails.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using SimpleJSON;

public class LoadJSON : MonoBehaviour {

	public bool blocks;
	public bool bird;
	public bool quotes;
	public bool sign;
	public bool toupee;
	public int timeBetweenAds = 60;
	public int playsToNextStayAlive = 3;
	public bool consecutiveStayAlive;

	/// <summary>
	/// Declaring Start as an IEnumerator lets Unity run it as a coroutine that waits for the
	/// download before parsing.
	/// </summary>
	IEnumerator Start () {
		string url = "http://config.example/trump_android.json";
		WWW www = new WWW (url);
		yield return www;
		if (www.error == null) {
			ProcessJSON (www.text);
		} else {
			Debug.Log("ERROR: "+ www.error);
		}
	}

	void ProcessJSON(string data) {
		var node = JSON.Parse(data);
		// Each key is checked separately, so a partial document overrides only the values it
		// contains.
		if (node ["timeBetweenAds"] != null) {
			timeBetweenAds = node ["timeBetweenAds"].AsInt;
		}
		if (node ["blocks"] != null) {
			blocks = node ["blocks"].AsBool;
		}
		if (node ["bird"] != null) {
			bird = node ["bird"].AsBool;
		}
		if (node ["quotes"] != null) {
			quotes = node ["quotes"].AsBool;
		}
		if (node ["sign"] != null) {
			sign = node ["sign"].AsBool;
		}
		if (node ["toupee"] != null) {
			toupee = node ["toupee"].AsBool;
		}
		if (node ["playsToNextStayAlive"] != null) {
			playsToNextStayAlive = node ["playsToNextStayAlive"].AsInt;
		}
		if (node ["consecutiveStayAlive"] != null) {
			consecutiveStayAlive = node ["consecutiveStayAlive"].AsBool;
		}
	}
}
