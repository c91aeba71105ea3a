// Stand-in for the Android ad plugin (its Singleton pattern and its AdMob controller and banner), written from
// AdMob.cs's calls. Ads are not rebuilt: there is no network and no ad. A banner or interstitial load
// completes on the next frame, as a real one completes later, and what would show, hide or refresh an ad ends
// in a log line.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace SA.Common.Pattern
{
	public abstract class Singleton<T> : MonoBehaviour where T : MonoBehaviour
	{
		static T instance;

		static Singleton()
		{
			Host.Resetting += () => instance = null;
		}

		/// <summary>Made once, on an object of its own.</summary>
		public static T Instance => instance ??= new GameObject(typeof(T).Name).AddComponent<T>();
	}
}

public enum GADBannerSize { SMART_BANNER }

public static class AndroidAdMob
{
	public static AndroidAdMobController Client => SA.Common.Pattern.Singleton<AndroidAdMobController>.Instance;
}

public class AndroidAdMobController : SA.Common.Pattern.Singleton<AndroidAdMobController>
{
	readonly Dictionary<GoogleMobileAdBanner, int> bannersLoading = new Dictionary<GoogleMobileAdBanner, int>();
	int interstitialRequested = -1;
	bool interstitialLoaded;

	public event Action OnInterstitialLoaded = delegate { };

	public event Action OnInterstitialOpened = delegate { };

	/// <summary>Unit ids name an account's ads on the network; with no network they have no use here.</summary>
	public void Init(string adUnitId)
	{
	}

	public void SetBannersUnitID(string adUnitId)
	{
	}

	public void SetInterstisialsUnitID(string adUnitId)
	{
	}

	public GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size)
	{
		GoogleMobileAdBanner banner = new GoogleMobileAdBanner { controller = this };
		Load(banner);
		return banner;
	}

	internal void Load(GoogleMobileAdBanner banner) => bannersLoading[banner] = Host.frame;

	public void LoadInterstitialAd() => interstitialRequested = Host.frame;

	public void ShowInterstitialAd()
	{
		if (interstitialLoaded)
		{
			interstitialLoaded = false;
			Host.Log("interstitial shown");
			OnInterstitialOpened();
		}
	}

	void Update()
	{
		foreach (GoogleMobileAdBanner banner in bannersLoading.Where(pair => pair.Value < Host.frame).Select(pair => pair.Key).ToList())
		{
			bannersLoading.Remove(banner);
			banner.Loaded();
		}
		if (interstitialRequested >= 0 && interstitialRequested < Host.frame)
		{
			interstitialRequested = -1;
			interstitialLoaded = true;
			Host.Log("interstitial loaded");
			OnInterstitialLoaded();
		}
	}
}

public class GoogleMobileAdBanner
{
	internal AndroidAdMobController controller;

	public bool ShowOnLoad;

	public bool IsLoaded { get; private set; }

	public bool IsOnScreen { get; private set; }

	internal void Loaded()
	{
		IsLoaded = true;
		if (ShowOnLoad)
		{
			Show();
		}
	}

	public void Show()
	{
		IsOnScreen = true;
		Host.Log("banner shown");
	}

	public void Hide()
	{
		IsOnScreen = false;
		Host.Log("banner hidden");
	}

	/// <summary>Asks for a new ad: the banner is loaded again a frame later.</summary>
	public void Refresh()
	{
		IsLoaded = false;
		Host.Log("banner refreshed");
		controller.Load(this);
	}
}
