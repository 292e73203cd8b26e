// Stand-ins for the game's plug-ins: NGUI's UILabel, iTween's MoveTo, and the ad SDK Adunion4Unity (no ads here:
// each call prints one line). Only what the game calls.
using System;
using System.Collections;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

// Moves its object to "position" over "time" seconds, in local space when "isLocal"; a new move replaces the old.
public class iTween : MonoBehaviour
{
	Vector3 from, to;
	float time, elapsed;
	bool isLocal;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
		tween.isLocal = args["isLocal"] is bool local && local;
		tween.from = tween.isLocal ? target.transform.localPosition : target.transform.position;
		tween.to = (Vector3)args["position"];
		tween.time = Convert.ToSingle(args["time"]);
		tween.elapsed = 0;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float k = time > 0 ? Math.Min(elapsed / time, 1) : 1;
		Vector3 p = from + (to - from) * k;
		if (isLocal)
			transform.localPosition = p;
		else
			transform.position = p;
		if (k >= 1)
			Destroy(this);
	}
}

public class Adunion4Unity
{
	public static Adunion4Unity Instance { get; } = new Adunion4Unity();

	public void showInterstitialAd(string place) { Console.WriteLine("Ad: showInterstitialAd(" + place + ")"); }
	public void showBannerAd(int position) { Console.WriteLine("Ad: showBannerAd(" + position + ")"); }
	public void closeBannerAd() { Console.WriteLine("Ad: closeBannerAd()"); }
	public void linkTo(string place) { Console.WriteLine("Ad: linkTo(" + place + ")"); }
}
