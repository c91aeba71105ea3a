using UnityEngine;
using System.Collections;
using UnityEngine.UI; // Required when Using UI elements.
using System.Collections.Generic;
using SA.Common.Pattern;

public class AdMob : MonoBehaviour {
    GoogleMobileAdBanner banner;
    private bool IsInterstisialsAdReady = false;

	private const string MY_BANNERS_AD_UNIT_ID = "YOUR_BANNER_AD_UNIT_ID";
	private const string MY_INTERSTISIALS_AD_UNIT_ID = "YOUR_INTERSTITIAL_AD_UNIT_ID";
	
	public void DisableBanner(){
		if(banner != null){
			banner.Hide();
		}
	}
	
	void Awake(){
	
		//Banners:
		Singleton<AndroidAdMobController>.Instance.Init(MY_BANNERS_AD_UNIT_ID);
		Singleton<AndroidAdMobController>.Instance.SetBannersUnitID(MY_BANNERS_AD_UNIT_ID);
		
	
		
		
		//Interstisials:
		Singleton<AndroidAdMobController>.Instance.Init(MY_INTERSTISIALS_AD_UNIT_ID);
		Singleton<AndroidAdMobController>.Instance.SetInterstisialsUnitID(MY_INTERSTISIALS_AD_UNIT_ID);
		
		//(Wait for it to load ready)
		Singleton<AndroidAdMobController>.Instance.LoadInterstitialAd ();
		// The ready flag is set only by this event, so IsIntersticialReady stays false until the
		// first load completes.
		Singleton<AndroidAdMobController>.Instance.OnInterstitialLoaded += OnInterstisialsLoaded;
		Singleton<AndroidAdMobController>.Instance.OnInterstitialOpened += OnInterstisialsOpen;
		
	}
	
	
	void OnInterstisialsLoaded(){
		
		IsInterstisialsAdReady = true;
	
	}
	
	void OnInterstisialsOpen(){
		IsInterstisialsAdReady = false;
		
		// Opening uses up the loaded interstitial, so the flag is cleared and the next one is
		// requested straight away for a later call.
		Singleton<AndroidAdMobController>.Instance.LoadInterstitialAd ();
	}
	
	void Start () 
	{
		// Once RemoveBanner has stored hasAds 0, no banner is made and the loop below is not started.
		if(PlayerPrefs.GetInt("hasAds", 1) == 0){
			return;
		}
		ShowBanner();
		
		
		StartCoroutine("ShowLateAd");
		
		
	}
	
	public bool IsIntersticialReady(){
		return IsInterstisialsAdReady;
	}
	//Show the Banner (At start of game)
	public void ShowBanner(){
		// Each call creates a new banner and replaces the stored reference, so only the latest
		// banner can be hidden or shown through this class.
		banner = AndroidAdMob.Client.CreateAdBanner(TextAnchor.UpperCenter, GADBannerSize.SMART_BANNER);
		banner.ShowOnLoad = true;
	}
	public void ShowIntersticialBanner(){
		
		Singleton<AndroidAdMobController>.Instance.ShowInterstitialAd ();
	
	}
	//Hide the banner
	public void HideBanner(){
		// Hide is skipped unless the banner has loaded and is on screen.
		if(banner != null && banner.IsLoaded && banner.IsOnScreen){
			banner.Hide();
		}
	
	}
    
    //Display the banner, refresh if needed
    public void DisplayBanner()
    {
        if (banner != null && banner.IsLoaded && banner.IsOnScreen == false)
        {
            banner.Show();
        }


        
    }


    
    //Make sure banner is always served (should always be)
    IEnumerator ShowLateAd() {
        // Start calls ShowBanner before starting this coroutine, so banner is set by the time this
        // wait ends. Once RemoveBanner has stored hasAds 0, the loop ends without showing it again.
        yield return new WaitForSeconds(5);
        if (PlayerPrefs.GetInt("hasAds", 1) == 0)
        {
            yield break;
        }
        DisplayBanner();

        if (banner.IsOnScreen == false)
        {
            banner.Refresh();
        }

        //Refresh again after five seconds


        StartCoroutine("ShowLateAd");


    }
	
	public void RemoveBanner(){
        // Start and ShowLateAd read the stored 0, so no banner is shown again, now or on a later
        // start.
        PlayerPrefs.SetInt("hasAds", 0);
        PlayerPrefs.Save();
		HideBanner();
	}
	

}
