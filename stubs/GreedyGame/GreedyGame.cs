// Stand-in for the GreedyGame ad network (Android SDK and its Unity loader): a banner that
// shows and hides, an interstitial that "shows", and a rewarded video that plays a blank ad
// and reports it watched. Availability goes to the IAgentListener handed over in GGAdConfig.
using System;
using GreedyGame.Commons;
using UnityEngine;

public class GreedyGameAgent
{
	public static readonly GreedyGameAgent Instance = new GreedyGameAgent();
	IAgentListener listener;
	public bool bannerShown { get; private set; }

	public void init(GGAdConfig config)
	{
		listener = config.getListener();
		refresh();
	}

	// Looks for a campaign again; the blank one is always found here.
	public void refresh()
	{
		if (listener == null) return;
		listener.onFound();
		listener.onAvailable("blank-campaign");
	}

	public void showBanner() { if (!bannerShown) EngineLoop.Out.WriteLine("ad: banner shown"); bannerShown = true; }
	public void removeBanner() { if (bannerShown) EngineLoop.Out.WriteLine("ad: banner hidden"); bannerShown = false; }
	public void showInterstitial() { EngineLoop.Out.WriteLine("ad: interstitial shown"); }

	public void showRewardedVideo(Action onWatched)
	{
		EngineLoop.Out.WriteLine("ad: rewarded video played (blank)");
		onWatched?.Invoke();
	}
}

// The loader script on the scene's "Greedy" object.
public class GreedyCampaignLoader : MonoBehaviour
{
	public void refreshCalled() { GreedyGameAgent.Instance.refresh(); }
}
