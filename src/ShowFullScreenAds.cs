/*
 * Shows a preloaded fullscreen ad on every third call from Start or ShowAdsOnCount, or on every
 * call for cheaters, and keeps a static queue of loaded ads that is refilled after each show.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using System;

public class ShowFullScreenAds : MonoBehaviour
{	
	private const int MAX_ADS_IN_QUEUE = 5;
	static int showCount = 0;
	static readonly Queue<FullscreenAdsWrapper> ads = new Queue<FullscreenAdsWrapper>();
	static FullscreenAdsWrapper creatingAd = null;
	static Action<FullscreenAdsWrapper> iu;
	
	void Start () {
		ShowAdsOnCount();
	}
	
	public static void ShowAdsOnCount() {
		if(DataModel.PlayerInfo.IsCheater){
			LoadFullScreen();
			return;
		}
		if(DataModel.PlayerInfo.PaidOnce){
			return;
		}
		
		// The counter cycles 1, 2, 0, so the third call shows an ad.
		showCount=(showCount+1)%3;
		if(showCount==0) {
			LoadFullScreen();
		}
	}
	
	static public void CreateAds(){
		if(ads.Count>=MAX_ADS_IN_QUEUE){
			return;
		}
		PlatformConfiguration pc = Configurator.Instance.PlatformConfiguration;
        creatingAd = new FullscreenAdsWrapper(pc.admobInterstitialID);
		creatingAd.AdLoaded+=(wrapper)=>{
			// Ads enter the queue only once their AdLoaded event fires, so a dequeued ad has
			// finished loading.
			ads.Enqueue(wrapper);  
		};	
	}
	
	static public FullscreenAdsWrapper LoadFullScreen(bool force=false) {	
		if(DataModel.PlayerInfo.PaidOnce&&!force){
			return null;
		}
		FullscreenAdsWrapper retAds = null;
		if(ads.Count>0){
			retAds = ads.Dequeue();
			retAds.Show();
		}		
		// A replacement request is started after each show.
		if(creatingAd==null || ads.Count<MAX_ADS_IN_QUEUE){
			CreateAds();				
		}	
		return retAds;
	} 	
}
