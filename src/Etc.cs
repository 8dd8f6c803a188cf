/*
 * Builds a store rating link from the platform, game and free/pro flags on MenuMainLoop, shows a
 * native rate popup, and saves the player's answer in PlayerPrefs; it also builds short purchase
 * and restore messages. DoRateMe tests one flag block per game to choose an iTunes ID for iPhone
 * or iPad and a Google Play or Amazon URL for Android, then hands them to MobileNativeRateUs.
 * OnRatePopUpClose is subscribed before the popup starts so the answer is stored. MenuMainLoop has
 * to be assigned before DoRateMe runs, since every branch reads its flags.
 */
using UnityEngine;

public class Etc : MonoBehaviour 
{	
	int PrefAm;
	/// <summary>
	/// Set by DoRateMe to the chosen iTunes ID; if no game flag matches on an Apple build it keeps
	/// whatever value it already held, such as one set in the inspector.
	/// </summary>
	public string AppleID;
	/// <summary>
	/// Rebuilt by DoRateMe on Android builds as a store URL prefix followed by the package name of
	/// each matching game.
	/// </summary>
	public string AndroidID;
	/// <summary>
	/// Supplies every platform, game and FreeVersion flag that DoRateMe branches on.
	/// </summary>
	public MenuMainLoop  MenuMainLoop;

	/// <summary>
	/// iTunes IDs are inspector fields; DoRateMe copies one of them into AppleID according to the
	/// game flag and FreeVersion.
	/// </summary>
	[Header("Zombie Versions")]
	[Header("Rate Me ID's - Apple")]
	public string ZombieFortressFreeItunesID = "YOUR_ITUNES_ID";
	public string ZombieFortressProItunesID = "YOUR_ITUNES_ID";
	public string ZombieDinoFreeItunesID = "YOUR_ITUNES_ID";
	public string ZombieDinoProItunesID = "YOUR_ITUNES_ID";
	public string ZombieIceAgeFreeItunesID = "YOUR_ITUNES_ID";
	public string ZombieIceAgeProItunesID = "YOUR_ITUNES_ID";
	public string ZombieSafariFreeItunesID = "YOUR_ITUNES_ID";
	public string ZombieSafariProItunesID = "YOUR_ITUNES_ID";
	public string ZombieTrophyFreeItunesID = "YOUR_ITUNES_ID";
	public string ZombieTrophyProItunesID = "YOUR_ITUNES_ID";
	
	/// <summary>
	/// Assassin, DinoSafari, Safari4x4 and Safari2 each have HD IDs, picked when IphoneVersion is
	/// false; IceAge, Dino2 and TrophyHunt have one pair used on both devices.
	/// </summary>
	[Header("Hunter Versions")]
	public string AssassinFreeItunesID = "YOUR_ITUNES_ID";
	public string AssassinProItunesID = "YOUR_ITUNES_ID";
	public string AssassinHDProItunesID = "YOUR_ITUNES_ID";
	public string AssassinHDFreeItunesID = "YOUR_ITUNES_ID";
	public string DinoSafariProItunesID = "YOUR_ITUNES_ID";
	public string DinoSafariFreeItunesID = "YOUR_ITUNES_ID";
	public string DinoSafariHDProItunesID = "YOUR_ITUNES_ID";
	public string DinoSafariHDFreeItunesID = "YOUR_ITUNES_ID";
	public string Safari4x4ProItunesID = "YOUR_ITUNES_ID";
	public string Safari4x4nFreeItunesID = "YOUR_ITUNES_ID";
	public string Safari4x4HDProItunesID = "YOUR_ITUNES_ID";
	public string Safari4x4HDFreeItunesID = "YOUR_ITUNES_ID";
	public string IceAgeProItunesID = "YOUR_ITUNES_ID";
	public string IceAgeFreeItunesID = "YOUR_ITUNES_ID";
	public string Safari2ProItunesID = "YOUR_ITUNES_ID";
	public string Safari2FreeItunesID = "YOUR_ITUNES_ID";
	public string Safari2HDProItunesID = "YOUR_ITUNES_ID";
	public string Safari2HDFreeItunesID = "YOUR_ITUNES_ID";
	public string Dino2ProItunesID = "YOUR_ITUNES_ID";
	public string Dino2FreeItunesID = "YOUR_ITUNES_ID";
	public string TrophyHuntProItunesID = "YOUR_ITUNES_ID";
	public string TrophyHuntFreeItunesID = "YOUR_ITUNES_ID";
	[Header("Zombie Versions")]	
	[Header("Rate Me ID's - Android")]
	public string ZombieFortressFreeAndroidID = "com.examplestudio.zombiefortressfree";
	public string ZombieFortressProAndroidID = "com.examplestudio.zombiefortresspro";
	public string ZombieDinoFreeAndroidID = "com.examplestudio.zombiefortressdinofree";
	public string ZombieDinoProAndroidID = "com.examplestudio.zombiefortressdinopro";
	public string ZombieIceAgeFreeAndroidID = "com.examplestudio.zombiefortressiceagefree";
	public string ZombieIceAgeProAndroidID = "com.examplestudio.zombiefortressiceagepro";
	public string ZombieSafariFreeAndroidID = "com.examplestudio.zombiefortresssafarifree";
	public string ZombieSafariProAndroidID = "com.examplestudio.zombiefortresssafaripro";
	public string ZombieTrophyFreeAndroidID = "com.examplestudio.zombiefortresstrophyfree";
	public string ZombieTrophyProAndroidID = "com.examplestudio.zombiefortresstrophypro";

	[Header("Hunter Versions")]	
	public string AssassinProAndroidID = "com.examplegames.dinosaurassassinhd";
	public string AssassinFreeAndroidID = "com.examplegames.dinosaurassassinfree";
	public string IceAgeProAndroidID = "com.examplestudio.iceagehunterpro";
	public string IceAgeFreeAndroidID = "com.examplestudio.iceagehunter";
	public string Safari2ProAndroidID = "com.examplegames.safari2";
	public string Safari2FreeAndroidID = "com.examplegames.safari2androidfree";
	public string Dino2ProAndroidID = "com.examplestudio.dinosafari2pro";
	public string Dino2FreeAndroidID = "com.examplestudio.dinosafari2";
	
	public string TrophyHuntProAndroidID = "com.trophyhuntpro";
	public string TrophyHuntFreeAndroidID = "com.trophyhunt";
	public string DinoSafariProAndroidID = "com.examplegames.dinosaursafari";
	public string DinoSafariFreeAndroidID = "com.examplegames.dinosaursafarifree";
	
	public string Safari4x4ProAndroidID = "com.examplegames.jeepsafari";
	public string Safari4x4nFreeAndroidID = "com.examplegames.jeepsafarifree";
						

	[Header("Rate Me ID's - Android Amazon")]
	
	[Header("Hunter Versions")]	
	public string AssassinProAmazonAndroidID = "com.exampleapps.dinosaurassassinprokindle";
	public string AssassinFreeAmazonAndroidID = "com.exampleapps.dinosaurassassinfreekindle";
	public string IceAgeProAmazonAndroidID = "com.exampleapps.iceagehunterprokindle";
	public string IceAgeFreeAmazonAndroidID = "com.exampleapps.iceagehunterkindle";
	public string Safari2ProAmazonAndroidID = "com.exampleapps.safari2prokindle";
	public string Safari2FreeAmazonAndroidID = "com.exampleapps.safari2kindle";
	public string Dino2ProAmazonAndroidID = "com.exampleapps.dinosafari2prokindle";
	public string Dino2FreeAmazonAndroidID = "com.exampleapps.dinosafari2kindle";
	
	public string TrophyHuntProAmazonAndroidID = "com.exampleapps.trophyhuntprokindle";
	public string TrophyHuntFreeAmazonAndroidID = "com.exampleapps.trophyhuntkindle";

	public string DinoSafariProAmazonAndroidID = "com.examplestudio.dinosaursafariprokindle";
	public string DinoSafariFreeAmazonAndroidID = "com.examplestudio.dinosaursafarikindle";

	public string Safari4x4ProAmazonAndroidID = "com.examplestudio.safari4x4prokindle";
	public string Safari4x4nFreeAmazonAndroidID = "com.examplestudio.safari4x4kindle";					

	/// <summary>
	/// For the Rate Me / Love Me popup.
	/// </summary>
	public void DoRateMe()
	{
		
		// The Apple path runs when either device flag is set. Each game block assigns AppleID
		// rather than appending, so if several game flags are on, the last matching block in this
		// order decides the ID.
		if(MenuMainLoop.IphoneVersion || MenuMainLoop.IpadVersion == true)
		{	
			// Zombie games use the same ID on iPhone and iPad, so they are resolved before the
			// device split below.
			if(MenuMainLoop.ZombieFortress == true)
			{
				if(MenuMainLoop.FreeVersion == true)
				{
					AppleID = ZombieFortressFreeItunesID;
				}
				else
				{
					AppleID = ZombieFortressProItunesID;
				}
			}
			
			if(MenuMainLoop.ZombieDinoGame == true)
			{
				if(MenuMainLoop.FreeVersion == true)
				{
					AppleID = ZombieDinoFreeItunesID;
				}
				else
				{
					AppleID = ZombieDinoProItunesID;
				}
			}
			
			if(MenuMainLoop.ZombieIceAgeGame == true)
			{
				if(MenuMainLoop.FreeVersion == true)
				{
					AppleID = ZombieIceAgeFreeItunesID;
				}
				else
				{
					AppleID = ZombieIceAgeProItunesID;
				}
			}
			
			if(MenuMainLoop.ZombieSafariGame == true)
			{
				if(MenuMainLoop.FreeVersion == true)
				{
					AppleID = ZombieSafariFreeItunesID;
				}
				else
				{
					AppleID = ZombieSafariProItunesID;
				}
			}
			
			if(MenuMainLoop.ZombieTrophyGame == true)
			{
				if(MenuMainLoop.FreeVersion == true)
				{
					AppleID = ZombieTrophyFreeItunesID;
				}
				else
				{
					AppleID = ZombieTrophyProItunesID;
				}
			}
			
			// With IphoneVersion set the plain IDs are used, even if IpadVersion is also set;
			// otherwise the iPad flag brought control here and the HD IDs are used. Example:
			// IpadVersion and Safari2Game on, FreeVersion off, gives Safari2HDProItunesID.
			if(MenuMainLoop.IphoneVersion == true)
			{
				if(MenuMainLoop.AssassinGame == true)
				{
					if(MenuMainLoop.FreeVersion == true)
					{
						AppleID = AssassinFreeItunesID;
					}
					else
					{
						AppleID = AssassinProItunesID;
					}
				}
				
				if(MenuMainLoop.Safari2Game == true)
				{
					if(MenuMainLoop.FreeVersion == true)
					{
						AppleID = Safari2FreeItunesID;
					}
					else
					{
						AppleID = Safari2ProItunesID;
					}
				}
				
				if(MenuMainLoop.DinoSafariGame == true)
				{
					if(MenuMainLoop.FreeVersion == true)
					{
						AppleID = DinoSafariFreeItunesID;
					}
					else
					{
						AppleID = DinoSafariProItunesID;
					}
				}
				
				if(MenuMainLoop.Safari4x4Game == true)
				{
					if(MenuMainLoop.FreeVersion == true)
					{
						AppleID = Safari4x4nFreeItunesID;
					}
					else
					{
						AppleID = Safari4x4ProItunesID;
					}
				}
			}
			else
			{
				// iPad branch: the same four games as the iPhone branch, each mapped to its HD ID.
				if(MenuMainLoop.AssassinGame == true)
				{
					if(MenuMainLoop.FreeVersion == true)
					{
						AppleID = AssassinHDFreeItunesID;
					}
					else
					{
						AppleID = AssassinHDProItunesID;
					}
				}
				
				if(MenuMainLoop.Safari2Game == true)
				{
					if(MenuMainLoop.FreeVersion == true)
					{
						AppleID = Safari2HDFreeItunesID;
					}
					else
					{
						AppleID = Safari2HDProItunesID;
					}
				}
				
				if(MenuMainLoop.DinoSafariGame == true)
				{
					if(MenuMainLoop.FreeVersion == true)
					{
						AppleID = DinoSafariHDFreeItunesID;
					}
					else
					{
						AppleID = DinoSafariHDProItunesID;
					}
				}
				
				if(MenuMainLoop.Safari4x4Game == true)
				{
					if(MenuMainLoop.FreeVersion == true)
					{
						AppleID = Safari4x4HDFreeItunesID;
					}
					else
					{
						AppleID = Safari4x4HDProItunesID;
					}
				}
			}
		
								
			// Games without HD IDs are tested after the split, so they apply to both devices and
			// override any earlier match.
			if(MenuMainLoop.IceAgeGame == true)
			{
				if(MenuMainLoop.FreeVersion == true)
				{
					AppleID = IceAgeFreeItunesID;
				}
				else
				{
					AppleID = IceAgeProItunesID;
				}
			}
			
			if(MenuMainLoop.Dino2Game == true)
			{
				if(MenuMainLoop.FreeVersion == true)
				{
					AppleID = Dino2FreeItunesID;
				}
				else
				{
					AppleID = Dino2ProItunesID;
				}
			}
			
			if(MenuMainLoop.TrophyHuntGame == true)
			{
				if(MenuMainLoop.FreeVersion == true)
				{
					AppleID = TrophyHuntFreeItunesID;
				}
				else
				{
					AppleID = TrophyHuntProItunesID;
				}
			}
		}

		// The Android path is tested independently of the Apple one; a build with both kinds of
		// flag gets both an AppleID and an AndroidID.
		if(MenuMainLoop.AndroidVersion == true)
		{	
								
			// AmazonVersion selects the Amazon store's download URL instead of the Google Play
			// market scheme.
			if(MenuMainLoop.AmazonVersion == true)
			{	
				// Assigning the prefix, rather than appending, discards the URL from any earlier
				// call before a package name is added.
				AndroidID = "http://www.amazon.com/gp/mas/dl/android?p=";
				
				// These blocks append, so each game flag that is on adds its package name in turn.
				// Example: AssassinGame and FreeVersion on gives this prefix followed by
				// AssassinFreeAmazonAndroidID.
				if(MenuMainLoop.AssassinGame == true)
				{
					if(MenuMainLoop.FreeVersion == true)
					{
						AndroidID += AssassinFreeAmazonAndroidID;
					}
					else
					{
						AndroidID += AssassinProAmazonAndroidID;
					}
				}
				
				if(MenuMainLoop.IceAgeGame == true)
				{
					if(MenuMainLoop.FreeVersion == true)
					{
						AndroidID += IceAgeFreeAmazonAndroidID;
					}
					else
					{
						AndroidID += IceAgeProAmazonAndroidID;
					}
				}
				
				if(MenuMainLoop.Safari2Game == true)
				{
					if(MenuMainLoop.FreeVersion == true)
					{
						AndroidID += Safari2FreeAmazonAndroidID;
					}
					else
					{
						AndroidID += Safari2ProAmazonAndroidID;
					}
				}
				
				if(MenuMainLoop.Dino2Game == true)
				{
					if(MenuMainLoop.FreeVersion == true)
					{
						AndroidID += Dino2FreeAmazonAndroidID;
					}
					else
					{
						AndroidID += Dino2ProAmazonAndroidID;
					}
				}
				
				if(MenuMainLoop.TrophyHuntGame == true)
				{
					if(MenuMainLoop.FreeVersion == true)
					{
						AndroidID += TrophyHuntFreeAmazonAndroidID;
					}
					else
					{
						AndroidID += TrophyHuntProAmazonAndroidID;
					}
				}
								
				// DinoSafari and Safari4x4 come last here; with a single game flag set, the order
				// of the blocks has no effect on the result.
				if(MenuMainLoop.DinoSafariGame == true)
				{
					if(MenuMainLoop.FreeVersion == true)
					{
						AndroidID += DinoSafariFreeAmazonAndroidID;
					}
					else
					{
						AndroidID += DinoSafariProAmazonAndroidID;
					}
				}
				
				if(MenuMainLoop.Safari4x4Game == true)
				{
					if(MenuMainLoop.FreeVersion == true)
					{
						AndroidID += Safari4x4nFreeAmazonAndroidID;
					}
					else
					{
						AndroidID += Safari4x4ProAmazonAndroidID;
					}
				}
			}
			else
			{
				// The market scheme opens the Play Store page for the package name appended below.
				AndroidID = "market://details?id=";
													
				// Zombie and hunter games share this one list; as on the Amazon path, each match
				// appends rather than replaces.
				if(MenuMainLoop.ZombieFortress == true)
				{
					if(MenuMainLoop.FreeVersion == true)
					{
						AndroidID += ZombieFortressFreeAndroidID;
					}
					else
					{
						AndroidID += ZombieFortressProAndroidID;
					}
				}
				
				if(MenuMainLoop.ZombieDinoGame == true)
				{
					if(MenuMainLoop.FreeVersion == true)
					{
						AndroidID += ZombieDinoFreeAndroidID;
					}
					else
					{
						AndroidID += ZombieDinoProAndroidID;
					}
				}
				
				if(MenuMainLoop.ZombieIceAgeGame == true)
				{
					if(MenuMainLoop.FreeVersion == true)
					{
						AndroidID += ZombieIceAgeFreeAndroidID;
					}
					else
					{
						AndroidID += ZombieIceAgeProAndroidID;
					}
				}
				
				if(MenuMainLoop.ZombieSafariGame == true)
				{
					if(MenuMainLoop.FreeVersion == true)
					{
						AndroidID += ZombieSafariFreeAndroidID;
					}
					else
					{
						AndroidID += ZombieSafariProAndroidID;
					}
				}
				
				if(MenuMainLoop.ZombieTrophyGame == true)
				{
					if(MenuMainLoop.FreeVersion == true)
					{
						AndroidID += ZombieTrophyFreeAndroidID;
					}
					else
					{
						AndroidID += ZombieTrophyProAndroidID;
					}
				}
				
				if(MenuMainLoop.AssassinGame == true)
				{
					if(MenuMainLoop.FreeVersion == true)
					{
						AndroidID += AssassinFreeAndroidID;
					}
					else
					{
						AndroidID += AssassinProAndroidID;
					}
				}
				
				if(MenuMainLoop.IceAgeGame == true)
				{
					if(MenuMainLoop.FreeVersion == true)
					{
						AndroidID += IceAgeFreeAndroidID;
					}
					else
					{
						AndroidID += IceAgeProAndroidID;
					}
				}
				
				if(MenuMainLoop.Safari2Game == true)
				{
					if(MenuMainLoop.FreeVersion == true)
					{
						AndroidID += Safari2FreeAndroidID;
					}
					else
					{
						AndroidID += Safari2ProAndroidID;
					}
				}
				
				if(MenuMainLoop.Dino2Game == true)
				{
					if(MenuMainLoop.FreeVersion == true)
					{
						AndroidID += Dino2FreeAndroidID;
					}
					else
					{
						AndroidID += Dino2ProAndroidID;
					}
				}
				
				if(MenuMainLoop.TrophyHuntGame == true)
				{
					if(MenuMainLoop.FreeVersion == true)
					{
						AndroidID += TrophyHuntFreeAndroidID;
					}
					else
					{
						AndroidID += TrophyHuntProAndroidID;
					}
				}
								
				if(MenuMainLoop.DinoSafariGame == true)
				{
					if(MenuMainLoop.FreeVersion == true)
					{
						AndroidID += DinoSafariFreeAndroidID;
					}
					else
					{
						AndroidID += DinoSafariProAndroidID;
					}
				}
				
				if(MenuMainLoop.Safari4x4Game == true)
				{
					if(MenuMainLoop.FreeVersion == true)
					{
						AndroidID += Safari4x4nFreeAndroidID;
					}
					else
					{
						AndroidID += Safari4x4ProAndroidID;
					}
				}
			}
		}
		
		
		// Title and message are fixed; the popup receives only the ID or URL for platforms whose
		// flags are set, so a build with no platform flag passes it neither.
		MobileNativeRateUs NativeRatingsMessage = new MobileNativeRateUs("Like this game?", "Please rate to support future updates!");
		
		// AppleID is passed under the same condition that guarded its selection above.
		if(MenuMainLoop.IphoneVersion == true || MenuMainLoop.IpadVersion == true)
			 NativeRatingsMessage.SetAppleId(AppleID);

		if(MenuMainLoop.AndroidVersion == true)
			NativeRatingsMessage.SetAndroidAppUrl(AndroidID);
		
		// Subscribing before Start makes sure the player's choice reaches OnRatePopUpClose.
		NativeRatingsMessage.OnComplete += OnRatePopUpClose;
		NativeRatingsMessage.Start ();
	}	
		
	/// <summary>
	/// Builds a thank-you message for a purchase of No units; the f0 format prints the integer with
	/// no decimals, so 250 reads as Thanks for buying 250 Sungas.
	/// </summary>
	public void PurchaseSuccessful(int No) 
	{
	MobileNativeMessage Message = new MobileNativeMessage("Purchase Successful", "Thanks for buying " + No.ToString("f0") + " Sungas.");
	// OnMessageClose is empty, so closing this message triggers no further action.
	Message.OnComplete += OnMessageClose;	
	}
	
	/// <summary>
	/// Fixed text for the full unlock purchase; it changes no state itself.
	/// </summary>
	public void PurchaseGoldenSuccessful() 
	{
	MobileNativeMessage Message = new MobileNativeMessage("Purchase Successful", "Everthing is now Unlocked, Restart game and Enjoy!.");
	Message.OnComplete += OnMessageClose;	
	}
		
	/// <summary>
	/// Fixed failure text; the purchase outcome is not recorded here.
	/// </summary>
	public void PurchaseFailed() 
	{
		MobileNativeMessage Message = new MobileNativeMessage("Purchase Failed", "Please try again.  You was not charged.");
		Message.OnComplete += OnMessageClose;
	}
	
	/// <summary>
	/// Shown when a restore finds nothing; like the other messages it uses OnMessageClose as its
	/// close handler.
	/// </summary>
	public void NothingToRestore() 
	{
		MobileNativeMessage Message = new MobileNativeMessage("Purchased Items", "There are no more items available to restore at this time");
		Message.OnComplete += OnMessageClose;
	}	
	 	
	// CALLBACKS
	private void OnPreloaderTimeOut() 
	{
		MNP.HidePreloader();
	} 	
	
	/// <summary>
	/// Stores the rate popup result: RATED sets HasRated to 1, while REMIND and DECLINED both reset
	/// RateMePlayCount to 0. Any other result changes no key but still reaches the save below.
	/// </summary>
	private void OnRatePopUpClose(MNDialogResult result) 
	{
		switch(result) 
		{
		case MNDialogResult.RATED:
			PlayerPrefs.SetInt("HasRated", 1);
			break;
		case MNDialogResult.REMIND:
			PlayerPrefs.SetInt("RateMePlayCount", 0);
			break;
		case MNDialogResult.DECLINED:
			PlayerPrefs.SetInt("RateMePlayCount", 0);
			break;
		}
		
			// Save writes the prefs to storage at once, so the answer is kept even if the app is
			// killed before it exits normally.
			PlayerPrefs.Save();
	}
	
	private void OnDialogClose(MNDialogResult result) 
	{
	} 
	
	/// <summary>
	/// Shared close handler with no arguments for the purchase and restore messages; it does
	/// nothing.
	/// </summary>
	private void OnMessageClose() 
	{
	} 
		
}
