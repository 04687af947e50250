// Stand-in for the studio's ad manager (an ad service), not the manager: each ad call only logs which
// ad was asked for. Ads is the live instance, set in Awake and kept across scene loads.
using UnityEngine;

public class Kaizen : MonoBehaviour
{
	public static Kaizen Ads;
	public static int PLAYER_CASH;
	public string UnityID;

	void Awake ()
	{
		Ads = this;
		DontDestroyOnLoad (gameObject);
	}

	public void ShowGamePauseAd () => Debug.Log ("Ad asked for: game pause");

	public void ShowLevelFailedAd () => Debug.Log ("Ad asked for: level failed");

	public void ShowLevelCompleteAd () => Debug.Log ("Ad asked for: level complete");

	public void ShowBackToMainAd () => Debug.Log ("Ad asked for: back to main");

	public void ShowRewardBasedVideo () => Debug.Log ("Ad asked for: reward based video");
}

/// <summary>The same ad manager under another name.</summary>
public class Zalrevio : Kaizen { }
