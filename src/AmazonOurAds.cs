using System;
using UnityEngine;
using com.amazon.mas.cpt.ads;
using GoogleMobileAds.Api;

public class AmazonOurAds: MonoBehaviour {

//Admob-----------------------------------------------------

	//Admob
	private BannerView bannerView; // Banner View Reference

	//Amazon------------------------------------------------------------

	//Amazon Ads-----------------------------------

	//Amazon Add
	private IAmazonMobileAds mobileAds;   // Add reference object.
	
	public bool AdRemove;

	private Ad TopAd;
	private Ad BottomAd;

	//Admob
	private BannerView bannerViewTop; // TOP Banner View Reference
	private BannerView bannerViewBot; // BOT Banner View Reference

	//Amazon
	public bool TopAdShown;
	public bool BottomAdShown;

	public bool AdmobTopAdShown;
	public bool AdmobBottomAdShown;

	//Amazon

	// This is the reference to your apps application key.
	private string appKey;
	private int PrefAmount;

//Admob
	public string adUnitId;
	/// <summary>
	/// Read throughout Awake, so it must be assigned before Awake runs.
	/// </summary>
	public MenuMainLoop MenuMainLoop;

	//Admob
	void OnDisable() {
		
		// Only the load handlers are detached; the views themselves are left in place.
		if (bannerViewTop != null) { 
			bannerViewTop.OnAdLoaded -= HandleTopAdLoaded; 
		}
		if (bannerViewBot != null) { 
			bannerViewBot.OnAdLoaded -= HandleBotAdLoaded; 
		}
	}

	//Amazon
	void Awake() {

		// Get a reference to the service.
		mobileAds = AmazonMobileAdsImpl.Instance;
		mobileAds.AddAdFailedToLoadListener( EventHandler );
		mobileAds.AddAdLoadedListener( EventHandlerLoaded );

//Admob
		AdRemove = MenuMainLoop.AdRemove;

		// Paid copies always count as ad-free, whatever MenuMainLoop.AdRemove says, so Amazon
		// banners are only created for free copies without ad removal.
		if (!MenuMainLoop.FreeVersion) {
			AdRemove = true;
		}



//Admob
		if (MenuMainLoop.FreeVersion && !AdRemove) {


		// Set the application key. It is best practice to call this method in your `Awake` method.
		SetApplicationKey();
		// The application key is set before the banners are created, so they are built under this
		// game's key.
		EnableGeoLocation();

		CreateTopBanner ();
		CreateBottomBanner ();


//Admob			
		}



//Admob
		if (MenuMainLoop.ZombieFortress) { adUnitId = "ADMOB_UNIT_ZOMBIE_FORTRESS"; }
		// If several game flags are true, the last match wins. If none match, adUnitId keeps
		// whatever value it already had.
		if (MenuMainLoop.ZombieDinoGame) { adUnitId = "ADMOB_UNIT_ZOMBIE_DINO"; }
		if (MenuMainLoop.ZombieIceAgeGame) { adUnitId =  "ADMOB_UNIT_ZOMBIE_ICE_AGE"; }
		if (MenuMainLoop.ZombieSafariGame) { adUnitId = "ADMOB_UNIT_ZOMBIE_SAFARI"; }
		if (MenuMainLoop.ZombieTrophyGame) { adUnitId = "ADMOB_UNIT_ZOMBIE_TROPHY"; }
		if (MenuMainLoop.AssassinGame) { adUnitId = "ADMOB_UNIT_ASSASSIN"; }
		if (MenuMainLoop.IceAgeGame) { adUnitId = "ADMOB_UNIT_ICE_AGE"; }
		if (MenuMainLoop.Safari2Game) { adUnitId = "ADMOB_UNIT_SAFARI2"; }
		if (MenuMainLoop.Dino2Game) { adUnitId =  "ADMOB_UNIT_DINO2"; }
		if (MenuMainLoop.TrophyHuntGame) { adUnitId =  "ADMOB_UNIT_TROPHY_HUNT"; }
		if (MenuMainLoop.DinoSafariGame) { adUnitId = "ADMOB_UNIT_DINO_SAFARI"; }
		if (MenuMainLoop.Safari4x4Game) { adUnitId = "ADMOB_UNIT_SAFARI4X4"; }

	
		// Store builds override the default unit. Kindle is checked last, so it wins if both flags
		// are set. On Amazon builds the zombie titles keep their default unit, since none is
		// listed for them here.
		if (MenuMainLoop.AmazonVersion) {
			
			
			if (MenuMainLoop.AssassinGame) { adUnitId =  "ADMOB_UNIT_ASSASSIN_AMAZON"; }
			if (MenuMainLoop.IceAgeGame) { adUnitId =  "ADMOB_UNIT_ICE_AGE_AMAZON"; }
			if (MenuMainLoop.Safari2Game) { adUnitId = "ADMOB_UNIT_SAFARI2_AMAZON"; }
			if (MenuMainLoop.Dino2Game) { adUnitId =   "ADMOB_UNIT_DINO2_AMAZON"; }
			if (MenuMainLoop.TrophyHuntGame) { adUnitId = "ADMOB_UNIT_TROPHY_HUNT_AMAZON"; }
			if (MenuMainLoop.DinoSafariGame) { adUnitId = "ADMOB_UNIT_DINO_SAFARI_AMAZON"; }
			if (MenuMainLoop.Safari4x4Game) { adUnitId = "ADMOB_UNIT_SAFARI4X4_AMAZON"; }
			
			
		}
		
		if (MenuMainLoop.KindleVersion) {
			
			
			if (MenuMainLoop.ZombieFortress) { adUnitId = "ADMOB_UNIT_ZOMBIE_FORTRESS_KINDLE"; }
			if (MenuMainLoop.ZombieDinoGame) { adUnitId = "ADMOB_UNIT_ZOMBIE_DINO_KINDLE"; }
			if (MenuMainLoop.ZombieIceAgeGame) { adUnitId =  "ADMOB_UNIT_ZOMBIE_ICE_AGE_KINDLE"; }
			if (MenuMainLoop.ZombieSafariGame) { adUnitId = "ADMOB_UNIT_ZOMBIE_SAFARI_KINDLE"; }
			if (MenuMainLoop.ZombieTrophyGame) { adUnitId = "ADMOB_UNIT_ZOMBIE_TROPHY_KINDLE"; }
		
			if (MenuMainLoop.AssassinGame) { adUnitId =  "ADMOB_UNIT_ASSASSIN_KINDLE"; }
			if (MenuMainLoop.IceAgeGame) { adUnitId =  "ADMOB_UNIT_ICE_AGE_KINDLE"; }
			if (MenuMainLoop.Safari2Game) { adUnitId = "ADMOB_UNIT_SAFARI2_KINDLE"; }
			if (MenuMainLoop.Dino2Game) { adUnitId =   "ADMOB_UNIT_DINO2_KINDLE"; }
			if (MenuMainLoop.TrophyHuntGame) { adUnitId = "ADMOB_UNIT_TROPHY_HUNT_KINDLE"; }
			if (MenuMainLoop.DinoSafariGame) { adUnitId = "ADMOB_UNIT_DINO_SAFARI_KINDLE"; }
			if (MenuMainLoop.Safari4x4Game) { adUnitId = "ADMOB_UNIT_SAFARI4X4_KINDLE"; }
			
			
		}


	}
	
	/// <summary>
	/// Starts from the default key, then narrows it by platform. The iOS flags are tested before
	/// Kindle, and anything else counts as Android or Amazon. Android zombie titles keep the
	/// default key.
	/// </summary>
	public void SetApplicationKey() {
		// Fetched again here, so this method also works when called before Awake.
		mobileAds = AmazonMobileAdsImpl.Instance;



		appKey = "AMAZON_APP_KEY_DEFAULT"; // Global


		if ( MenuMainLoop.IphoneVersion || MenuMainLoop.IpadVersion || MenuMainLoop.UniversalVersion) {

			if (MenuMainLoop.ZombieFortress) { appKey = "AMAZON_APP_KEY_ZOMBIE_FORTRESS_IOS"; }
			if (MenuMainLoop.ZombieDinoGame) { appKey = "AMAZON_APP_KEY_ZOMBIE_DINO_IOS"; } 
			if (MenuMainLoop.ZombieIceAgeGame) { appKey = "AMAZON_APP_KEY_ZOMBIE_ICE_AGE_IOS";}
			if (MenuMainLoop.ZombieSafariGame) { appKey = "AMAZON_APP_KEY_ZOMBIE_SAFARI_IOS";}
			if (MenuMainLoop.ZombieTrophyGame) { appKey = "AMAZON_APP_KEY_ZOMBIE_TROPHY_IOS";}

			if (MenuMainLoop.IceAgeGame) { appKey = "AMAZON_APP_KEY_ICE_AGE_IOS";}

			if (MenuMainLoop.Dino2Game) {appKey = "AMAZON_APP_KEY_DINO2_IOS"; }
			if (MenuMainLoop.TrophyHuntGame) { appKey = "AMAZON_APP_KEY_TROPHY_HUNT_IOS";}
			
			if (MenuMainLoop.IphoneVersion) {
				
				if (MenuMainLoop.AssassinGame) { appKey = "AMAZON_APP_KEY_ASSASSIN_IPHONE"; } // iPhone
				if (MenuMainLoop.Safari2Game) {appKey = "AMAZON_APP_KEY_SAFARI2_IPHONE"; }
				if (MenuMainLoop.DinoSafariGame) { appKey = "AMAZON_APP_KEY_DINO_SAFARI_IPHONE"; }
				if (MenuMainLoop.Safari4x4Game) { appKey = "AMAZON_APP_KEY_SAFARI4X4_IOS";}
				
			}
			
			// Tested after the iPhone block, so a build flagged as both ends up with the iPad key.
			if (MenuMainLoop.IpadVersion) {
				
				if (MenuMainLoop.AssassinGame) { appKey = "AMAZON_APP_KEY_ASSASSIN_IPAD"; } // iPad
				if (MenuMainLoop.Safari2Game) {appKey = "AMAZON_APP_KEY_SAFARI2_IPAD"; }
				if (MenuMainLoop.DinoSafariGame) { appKey = "AMAZON_APP_KEY_DINO_SAFARI_IPAD"; }
				if (MenuMainLoop.Safari4x4Game) { appKey = "AMAZON_APP_KEY_SAFARI4X4_IOS";}
				
			}
			
			
		} else if (MenuMainLoop.KindleVersion) {
			

			if (MenuMainLoop.ZombieFortress) { appKey = "AMAZON_APP_KEY_ZOMBIE_FORTRESS_KINDLE"; }
			if (MenuMainLoop.ZombieDinoGame) { appKey = "AMAZON_APP_KEY_ZOMBIE_DINO_KINDLE"; } 
			if (MenuMainLoop.ZombieIceAgeGame) { appKey = "AMAZON_APP_KEY_ZOMBIE_ICE_AGE_KINDLE";}
			if (MenuMainLoop.ZombieSafariGame) { appKey = "AMAZON_APP_KEY_ZOMBIE_SAFARI_KINDLE";}
			if (MenuMainLoop.ZombieTrophyGame) { appKey = "AMAZON_APP_KEY_ZOMBIE_TROPHY_KINDLE";}

			
			if (MenuMainLoop.AssassinGame) { appKey = "AMAZON_APP_KEY_ASSASSIN_KINDLE"; }
			if (MenuMainLoop.IceAgeGame) { appKey = "AMAZON_APP_KEY_ICE_AGE_KINDLE";}
			if (MenuMainLoop.Safari2Game) {appKey = "AMAZON_APP_KEY_SAFARI2_KINDLE"; }
			if (MenuMainLoop.Dino2Game) {appKey = "AMAZON_APP_KEY_DINO2_KINDLE"; }
			if (MenuMainLoop.TrophyHuntGame) { appKey = "AMAZON_APP_KEY_TROPHY_HUNT_KINDLE";}
			if (MenuMainLoop.DinoSafariGame) { appKey = "AMAZON_APP_KEY_DINO_SAFARI_KINDLE"; }
			if (MenuMainLoop.Safari4x4Game) { appKey = "AMAZON_APP_KEY_SAFARI4X4_KINDLE";}
			
		}else { //Android or Amazon
			
			
			if (MenuMainLoop.AssassinGame) { appKey = "AMAZON_APP_KEY_ASSASSIN_ANDROID"; }
			if (MenuMainLoop.IceAgeGame) { appKey = "AMAZON_APP_KEY_ICE_AGE_ANDROID";}
			if (MenuMainLoop.Safari2Game) {appKey = "AMAZON_APP_KEY_SAFARI2_ANDROID"; }
			if (MenuMainLoop.Dino2Game) {appKey = "AMAZON_APP_KEY_DEFAULT"; }
			if (MenuMainLoop.TrophyHuntGame) { appKey = "AMAZON_APP_KEY_TROPHY_HUNT_ANDROID";}
			if (MenuMainLoop.DinoSafariGame) { appKey = "AMAZON_APP_KEY_DINO_SAFARI_ANDROID"; }
			if (MenuMainLoop.Safari4x4Game) { appKey = "AMAZON_APP_KEY_SAFARI4X4_ANDROID";}
			
		}//end platform
		
		// Create an ApplicationKey instance and pass it the Amazon Application Key.
		ApplicationKey key = new ApplicationKey();
		key.StringValue = appKey;
		
		// Send the Application key to the Amazon Mobile Ads API.
		mobileAds.SetApplicationKey(key);
		
	}
	
	public void RegisterApplication() {
		
		// Register the application with the Amazon Mobile Ads API.
		mobileAds.RegisterApplication();
		
	}
	
	public void EnableTesting() {
		
		// Create an instance of the ShouldEnable class.
		ShouldEnable enable = new ShouldEnable();
		enable.BooleanValue = true;
		
		// The argument for enableTesting is an instance of the ShouldEnable class.
		mobileAds.EnableTesting(enable);
		
	}
	
	public void EnableGeoLocation() {
		
		// Create an instance of the ShouldEnable class.
		ShouldEnable enable = new ShouldEnable();
		enable.BooleanValue = true;
		
		// The argument for enableGeoLocation is an instance of the ShouldEnable class.
		mobileAds.EnableGeoLocation(enable);
		
	}
	
	
	
	/// <summary>
	/// Only creates the ad object. Nothing is fetched until ShowTopBanner.
	/// </summary>
	public void CreateTopBanner() {
		
		// Create a Placement for the top banner.
		Placement placement = new Placement();
		placement.Dock = Dock.TOP;
		placement.HorizontalAlign = HorizontalAlign.CENTER;
		placement.AdFit = AdFit.FIT_AD_SIZE;

		TopAd = mobileAds.CreateFloatingBannerAd(placement);
	}
	
	public void CreateBottomBanner() {
		
		// Create a Placement for the bottom banner.
		Placement placement = new Placement();
		placement.Dock = Dock.BOTTOM;
		placement.HorizontalAlign = HorizontalAlign.CENTER;
		placement.AdFit = AdFit.FIT_AD_SIZE;
		
		BottomAd = mobileAds.CreateFloatingBannerAd(placement);
	}
	
	
	// User-Defined Methods.
	public void HideBanners() {

		
		// Skipped if the ad service is not available.
		if (mobileAds != null) {

			// The next line closes the ad and removes it from the view.
			mobileAds.CloseFloatingBannerAd(TopAd);
			TopAdShown = false;

			// The next line closes the ad and removes it from the view.
			mobileAds.CloseFloatingBannerAd(BottomAd);
			BottomAdShown = false;
		}			

		//Admob TOP
		if (bannerViewTop != null) {

			bannerViewTop.Hide();
			AdmobTopAdShown = false;
		}


		//Admob BOT
		if (bannerViewBot != null) {

			bannerViewBot.Hide();
			AdmobBottomAdShown = false;
		}
		
	}

	/// <summary>
	/// Closes only the Amazon bottom banner. An AdMob bottom banner stays visible, and unlike
	/// HideBanners there is no null check on mobileAds.
	/// </summary>
	public void HideBottomBanners() {

			// The next line closes the ad and removes it from the view.
			mobileAds.CloseFloatingBannerAd(BottomAd);
			BottomAdShown = false;
		
	}
	
	public void ShowTopBanner() {
		
		// Contact Amazon Ad Server and Load the Floating Ad. Show a top Banner.
		mobileAds.LoadAndShowFloatingBannerAd(TopAd);
		
		// Set when the load is requested, not when an ad arrives, so it stays true after a failed
		// load. EventHandler relies on that to choose the replacement side.
		TopAdShown = true;

	}
	
	public void ShowBottomBanner() {
		
		// Contact Amazon Ad Server and Load the Floating Ad. Show a Bottom Banner.
		mobileAds.LoadAndShowFloatingBannerAd(BottomAd);
		
		BottomAdShown = true;

	}
	

//Admob
	public void RequestTopBanner() {

		// Each call destroys the previous view before building a new one.
		if (bannerViewTop != null) { bannerViewTop.Destroy(); }
		bannerViewTop = new BannerView (adUnitId, AdSize.SmartBanner, AdPosition.Top);
		// Called when an ad request has successfully loaded.
		bannerViewTop.OnAdLoaded += HandleTopAdLoaded;

		// Create an empty ad request.
		AdRequest request = createAdRequest();
		
		// Load the top banner with the request.
		bannerViewTop.LoadAd(request);

		// Marked shown as soon as the request is sent, before any ad has loaded.
		AdmobTopAdShown = true;
	}
	
	public void RequestBottomBanner() {

		if (bannerViewBot != null) { bannerViewBot.Destroy(); }
		bannerViewBot = new BannerView (adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
		// Called when an ad request has successfully loaded.
		bannerViewBot.OnAdLoaded += HandleBotAdLoaded;
		
		// Create an empty ad request.
		AdRequest request = createAdRequest();
		
		// Load the bottom banner with the request.
		bannerViewBot.LoadAd(request);
		
		AdmobBottomAdShown = true;
	}
	
	
	// Returns an empty ad request.
	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder().Build();
	}
	
	/// <summary>
	/// Amazon failure callback, registered for every build. The failed ad passed in is ignored.
	/// TopAdShown picks the AdMob side, so if both Amazon banners were showing, only the top one is
	/// replaced. Amazon builds get no AdMob fallback.
	/// </summary>
	private void EventHandler(Ad args) {

		if (!MenuMainLoop.AmazonVersion) {

			if (TopAdShown) {
				RequestTopBanner ();
			} else {
				RequestBottomBanner ();
			}
		}
	}	
	
	
	//Admob
	
	// The methods that you need to implement to handle the different callbacks.
	
	public void HandleTopAdLoaded(object sender, EventArgs args)
	{
		
		// Once an ad has loaded during unpaused gameplay, the top view is destroyed rather than
		// hidden. It survives only on the menu or while paused. Destroying it means the next
		// RequestTopBanner builds a fresh view.
		if (!MenuMainLoop.MenuScreen && !MenuMainLoop.OurDinoMainLoop.OurSceneController.GamePaused) {
			
			//Admob
			if (bannerViewTop != null) { 
				
				bannerViewTop.Destroy(); 
				bannerViewTop = null;
				AdmobTopAdShown = false;
			}
			
		}
		
	}
	
	
	
	
	public void HandleBotAdLoaded(object sender, EventArgs args)
	{

		// The bottom banner follows a different rule from the top one: it is removed on the menu
		// and in unpaused gameplay, and kept only while the game is paused.
		if (MenuMainLoop.MenuScreen) {

			//Admob
			if (bannerViewBot != null) { 
				
				bannerViewBot.Destroy(); 
				bannerViewBot = null;
				AdmobBottomAdShown = false;
			}
			
		} else {
			
			if (!MenuMainLoop.OurDinoMainLoop.OurSceneController.GamePaused) {
				
				//Admob
				if (bannerViewBot != null) { 
					
					bannerViewBot.Destroy(); 
					bannerViewBot = null;
					AdmobBottomAdShown = false;
				}
				
				
			}
		}
		
		
	}
	
	
	//---
	
	
	private void EventHandlerLoaded(Ad args) {
		
		// With ||, both Amazon banners close unless the menu is showing and the game is paused at
		// the same time.
		if ( ( (!MenuMainLoop.MenuScreen) || (!MenuMainLoop.OurDinoMainLoop.OurSceneController.GamePaused) ) ) {
			
			if (mobileAds != null) {
				
				// The next line closes the ad and removes it from the view.
				mobileAds.CloseFloatingBannerAd(TopAd);
				TopAdShown = false;
				
				// The next line closes the ad and removes it from the view.
				mobileAds.CloseFloatingBannerAd(BottomAd);
				BottomAdShown = false;
				
			}
			
		}
		
	}//end function
	

	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
	}

}//end class
