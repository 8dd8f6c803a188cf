/*
 * Localises the main menu by keeping a dropdown, the saved LanguageNo preference and the menu
 * labels in step. Awake hooks the dropdown's change event, loads the saved index, applies it and
 * moves the dropdown to it. After that, each dropdown change applies the new index and saves it.
 * ChangeLanguage uses the index to pick one entry from each per-language string array and shows
 * that language's hints object. It also builds the disclosure text around a store name chosen from
 * MenuMainLoop's platform flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageChange : MonoBehaviour
{
    /// <summary>
    /// Its option order must match the order of the per-language arrays, because the selected
    /// option index is used directly as the language index.
    /// </summary>
    public Dropdown myDropdown; 
    private int LanguageNo;

    public Text EasyLabel;
	public Text ExpertLabel;
	public Text TryMeLabel;
    public Text UpgradesLabel;
    public Text PlayOnlyLabel;
	public Text PlayLabel;
	public Text LeaderboardsLabel;
	public Text AchievementsLabel;
    public Text LoadingLabel;
    public Text SettingsLabel;
	public Text PlayTutorialLabel;
	public Text SensitivityLabel;
	public Text AdjustAimLabel;
	public Text MusicLabel;
	public Text GyroLabel;
    public Text InvertLabel;
	public Text QualityLabel;
	public Text HighLabel;
    public Text NormalLabel;
    public Text LowLabel;
    public Text CloseLabel;
    public Text MoreGamesLabel;
    public Text GamesListLabel;
    public Text[] GameNameLabel;
    /// <summary>
    /// AvailableLabel and ClickIconLabel each need at least 19 elements; ChangeLanguage writes
    /// indices 0 to 18 without a null check.
    /// </summary>
    public Text[] AvailableLabel;
    public Text[] ClickIconLabel;
    /// <summary>
    /// Needs at least 7 elements, because the loop bound is fixed; slots left null are skipped.
    /// </summary>
    public Text[] UnlimitedLabel;
    public Text UnlimitedRewardsLabel;
    public Text UnlimitedUpgradesLabel;
    public Text HintsLabel;
    public Text SungasLabel;
    public Text Sungas1MainLabel;
    public Text Sungas2MainLabel;
    public Text Sungas3MainLabel;
    public Text ControlsLabel;
    public Text ControlsVirtualJoyLabel;
    public Text ControlsZoomLabel;
    public Text ControlsHandGunLabel;
    public Text ControlsRifleFireLabel;
    public Text ControlsWalkLabel;
    public Text ControlsGasCansLabel;
    public Text ControlsPickRiffleLabel;
    public Text ControlsMediKitsLabel;
    public Text ControlsStrapLabel;
    public Text ControlsGasCanistersLabel;
    public Text ControlsProxMineLabel;
    public Text ControlsCompoundLabel;
    public Text ControlsCrossbowLabel;
    public Text ControlsTrackerLabel;
    public Text ControlsPortalLabel;
    public Text ControlsWhistleLabel;
    public Text DisclosureLabel;
    public Text UpgradeOfferLabel;
    public Text UpgradeNextLabel;
    public Text UpgradeWatchAdLabel;
    public Text ShopLabel;
    public Text TShirtsLabel;
    public Text BrowseTShirtsLabel;
    public Text EnjoyTShirtsLabel;
	public Text MoreSocialLabel;
	public Text MoreSocialTxt1Label;
	public Text MoreSocialTxt2Label;

    /// <summary>
    /// Each string array below is indexed by language number and needs an entry for every dropdown
    /// option. A missing entry throws partway through ChangeLanguage, and the later labels keep
    /// their old text.
    /// </summary>
    public string[] EasyTxtString;
	public string[] ExpertTxtString;
	public string[] TryMeTxtString;
    public string[] UpgradesTxtString;
    public string[] PlayTxtString;
	public string[] LeaderboardsTxtString;
	public string[] AchievementsTxtString;
    public string[] LoadingTxtString;
    public string[] SettingsTxtString;
	public string[] PlayTutorialTxtString;
	public string[] SensitivityTxtString;
	public string[] AdjustAimTxtString;
	public string[] MusicTxtString;
	public string[] GyroTxtString;
	public string[] InvertTxtString;
	public string[] QualityTxtString;
	public string[] HighTxtString;
	public string[] NormalTxtString;
	public string[] LowTxtString;
    public string[] MoreGamesTxtString;
    public string[] GamesListTxtString;
    public string[] GameNameTxtString;
    public string[] AvailableTxtString;
    public string[] ClickIconTxtString;
    public string[] CloseTxtString;
    public string[] UnlimitedTxtString;
    public string[] SungasTxtString;
    public string[] Sungas1MainTxtString;
    public string[] Sungas2MainTxtString;
    public string[] Sungas3MainTxtString;
    public string[] HintsTxtString;
    /// <summary>
    /// Holds GameObjects, one per language, at least nine; ChangeLanguage shows only the one for
    /// the selected language.
    /// </summary>
    public GameObject[] HintsMainTxtString;
    public string[] ControlsTxtString;
    public string[] ControlsVirtualJoyTxtString;
    public string[] ControlsZoomTxtString;
    public string[] ControlsHandGunTxtString;
    public string[] ControlsRifleFireTxtString;
    public string[] ControlsWalkTxtString;
    public string[] ControlsGasCansTxtString;
    public string[] ControlsPickRiffleTxtString;
    public string[] ControlsMediKitsTxtString;
    public string[] ControlsStrapTxtString;
    public string[] ControlsGasCanistersTxtString;
    public string[] ControlsProxMineTxtString;
    public string[] ControlsCompoundTxtString;
    public string[] ControlsCrossbowTxtString;
    public string[] ControlsTrackerTxtString;
    public string[] ControlsPortalTxtString;
    public string[] ControlsWhistleTxtString;
    public string[] DisclosureTxtString;
    /// <summary>
    /// Second half of the disclosure sentence; the store name is placed between DisclosureTxtString
    /// and this.
    /// </summary>
    public string[] Disclosure2TxtString;
    public string[] UpgradeOfferTxtString;
    public string[] UpgradeNextTxtString;
    public string[] UpgradeWatchAdTxtString;
    public string[] ShopTxtString;
    public string[] TShirtsTxtString;
    public string[] BrowseTShirtsTxtString;
    public string[] EnjoyTShirtsTxtString;
	public string[] MoreSocialString;
	public string[] MoreSocialTxt1String;
	public string[] MoreSocialTxt2String;
    /// <summary>
    /// Read only for its platform flags when the disclosure text is built.
    /// </summary>
    public MenuMainLoop MenuMainLoop;

    void Awake()
    {
        // Add listener for when the value of the Dropdown changes, to take action
        myDropdown.onValueChanged.AddListener(delegate {
            // The delegate ignores the event's int argument and reads the value back from the
            // dropdown.
            myDropdownValueChangedHandler(myDropdown);
        });

        // GetInt returns 0 for an unset key, so the first launch uses the first language.
        LanguageNo = PlayerPrefs.GetInt ("LanguageNo");
        // The labels are filled before the dropdown is moved. Setting value to a different index
        // also raises onValueChanged, which reapplies the same language and saves it again.
        ChangeLanguage (LanguageNo);
        myDropdown.value = LanguageNo;
    }

    // Listener for the Dropdown's On Value Changed event
    private void myDropdownValueChangedHandler(Dropdown target) {
        // The language is applied before it is saved, so an index error in ChangeLanguage stops
        // the new choice from being stored.
        LanguageNo = target.value;
        ChangeLanguage (target.value);
        PlayerPrefs.SetInt ("LanguageNo", target.value);
    }

    public void ChangeLanguage(int No)
    {    
        EasyLabel.text = EasyTxtString[No];
		ExpertLabel.text = ExpertTxtString[No];
		TryMeLabel.text = TryMeTxtString[No];
        UpgradesLabel.text = UpgradesTxtString[No];
		// PlayOnlyLabel and PlayLabel share PlayTxtString.
		PlayOnlyLabel.text = PlayTxtString[No];
        PlayLabel.text = PlayTxtString[No];
        AchievementsLabel.text = AchievementsTxtString[No];
        LeaderboardsLabel.text = LeaderboardsTxtString[No];
        LoadingLabel.text = LoadingTxtString[No];
        SettingsLabel.text = SettingsTxtString[No];
		PlayTutorialLabel.text = PlayTutorialTxtString[No];
		SensitivityLabel.text = SensitivityTxtString[No];
		AdjustAimLabel.text = AdjustAimTxtString[No];
		MusicLabel.text = MusicTxtString[No];
		GyroLabel.text = GyroTxtString[No];
		InvertLabel.text = InvertTxtString[No];
        QualityLabel.text = QualityTxtString[No];
        HighLabel.text = HighTxtString[No];
        NormalLabel.text = NormalTxtString[No];
        LowLabel.text = LowTxtString[No];
        CloseLabel.text = CloseTxtString[No];
        SungasLabel.text = SungasTxtString[No];
        Sungas1MainLabel.text = Sungas1MainTxtString[No];
        Sungas2MainLabel.text = Sungas2MainTxtString[No];
        Sungas3MainLabel.text = Sungas3MainTxtString[No];
        ShopLabel.text = ShopTxtString[No];
        TShirtsLabel.text = TShirtsTxtString[No];
        BrowseTShirtsLabel.text = BrowseTShirtsTxtString[No];
        EnjoyTShirtsLabel.text = EnjoyTShirtsTxtString[No];

        for (int x = 0; x < 7; x++)
        {
            if(UnlimitedLabel[x] != null){UnlimitedLabel[x].text = UnlimitedTxtString[No];}
        }

        // The rewards and upgrades labels reuse the same Unlimited text.
        UnlimitedRewardsLabel.text = UnlimitedTxtString[No];
        UnlimitedUpgradesLabel.text = UnlimitedTxtString[No];
        HintsLabel.text = HintsTxtString[No];
        // All nine hint objects are hidden first, then the one for the chosen language is shown.
        // For No = 2, elements 0 to 8 go inactive and element 2 turns back on.
        for (int x = 0; x < 9; x++)
        {HintsMainTxtString[x].SetActive(false);}
        HintsMainTxtString[No].SetActive(true);
        ControlsLabel.text = ControlsTxtString[No];
        ControlsVirtualJoyLabel.text = ControlsVirtualJoyTxtString[No];
        ControlsZoomLabel.text = ControlsZoomTxtString[No];
        ControlsHandGunLabel.text = ControlsHandGunTxtString[No];
        ControlsRifleFireLabel.text = ControlsRifleFireTxtString[No];
        ControlsWalkLabel.text = ControlsWalkTxtString[No];
        ControlsGasCansLabel.text = ControlsGasCansTxtString[No];
        ControlsPickRiffleLabel.text = ControlsPickRiffleTxtString[No];
        ControlsMediKitsLabel.text = ControlsMediKitsTxtString[No];
        ControlsStrapLabel.text = ControlsStrapTxtString[No];
        ControlsGasCanistersLabel.text = ControlsGasCanistersTxtString[No];
        ControlsProxMineLabel.text = ControlsProxMineTxtString[No];
        ControlsCompoundLabel.text = ControlsCompoundTxtString[No];
        ControlsCrossbowLabel.text = ControlsCrossbowTxtString[No];
        ControlsTrackerLabel.text = ControlsTrackerTxtString[No];
        ControlsPortalLabel.text = ControlsPortalTxtString[No];
        ControlsWhistleLabel.text = ControlsWhistleTxtString[No];
        MoreGamesLabel.text = MoreGamesTxtString[No];
        GamesListLabel.text = GamesListTxtString[No];

        // Every listed game gets the same two strings, written to entries 0 to 18 of each array.
        for (int x = 0; x < 19; x++)        
        {
            AvailableLabel[x].text = AvailableTxtString[No];   
            ClickIconLabel[x].text = ClickIconTxtString[No]; 
        }

		// Stays empty when no platform flag is set, and then the two disclosure halves are joined
		// directly.
		string AppStore = string.Empty;

		// The checks run in this order and later matches overwrite earlier ones. If several flags
		// are set, Blackberry wins over Amazon, Amazon over Android and Android over iOS.
		if (MenuMainLoop.IosVersion) { AppStore = " iTunes "; }
		if (MenuMainLoop.AndroidVersion) { AppStore = " Play Store "; }
		if (MenuMainLoop.AmazonVersion) { AppStore = " Amazon "; }
		if (MenuMainLoop.BlackBerryVersion) { AppStore = " Blackberry "; }

        // With only AndroidVersion set, this gives DisclosureTxtString[No] + " Play Store " +
        // Disclosure2TxtString[No]; the spaces inside each store name separate it from both
        // halves.
        DisclosureLabel.text = DisclosureTxtString[No] + AppStore + Disclosure2TxtString[No];

        UpgradeOfferLabel.text = UpgradeOfferTxtString[No];
        UpgradeNextLabel.text = UpgradeNextTxtString[No];
        UpgradeWatchAdLabel.text = UpgradeWatchAdTxtString[No];

		// The social texts are the last labels set, so any index error earlier in the method
		// leaves them in the previous language.
		MoreSocialLabel.text = MoreSocialString [No];
		MoreSocialTxt1Label.text = MoreSocialTxt1String [No];
		MoreSocialTxt2Label.text = MoreSocialTxt2String [No];
    }
}
