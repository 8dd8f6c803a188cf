/*
 * Sets up the in-game state and shows the in-game UI text in the language saved under the
 * LanguageNo preference. Awake marks the game as in a menu and resets the DayNight time of day,
 * and Start then disables the DayNight component, so the cycle stays off until other code turns it
 * back on. ChangeLanguage reads the saved index and uses it to pick one entry from each
 * per-language string array for each label. It also copies a full set of quest names into the
 * Quest component. LanguageChange writes the saved index when the player picks from its dropdown.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameControlScripts : MonoBehaviour
{
    public DayNight DayNight;

    [Header("Outside Scripts")]
	public MainLoop OurDinoMainLoop;
    public Quest OurQuest;
    public SceneController OurSceneController;
    public AIHumanCharacterController OurHumanAI;
    public CharacterController OurHumanCharacterController;
    public GunAimer OurGunAimer;
    public WeaponStateController OurWeaponStateController;
    public NavMeshAgent JeepRangerNavMeshAgent;
    public CarMain OurJeepMain;

    /// <summary>
    /// Needs at least 15 elements; ChangeLanguage fills indices 0 to 14 from SpeechSelect0TxtString
    /// to SpeechSelect14TxtString, in that order.
    /// </summary>
    public Text[] SpeechSelectLabel;
    public Text EasyLabel;
    public Text ExpertLabel;
	public Text SensitivityLabel;
	public Text GoldBoneLabel;
	public Text GoldBoneMessageLabel;
	public Text ShareFBMessageLabel;

    public GameObject MainLoopObj;
    public GameObject TutorialObj;
    public bool InMenu;
    public GameObject AnimalsObj;

    public Text TweetHeadingMessageLabel;
    public Text TweetTodayLabel;
    public Text TweetTomozLabel;
    public Text TweetNext1Label;
    public Text TweetNext2Label;
    public Text TweetNext3Label;
    public Text TweetBiggerRewardsLabel;

    public Text	BuildShopDescriptionLabel;
	public Text	WatchAdLabel;

    /// <summary>
    /// These arrays, along with the last two below, are indexed by language number. Each needs an
    /// entry for every language the dropdown offers, or ChangeLanguage throws partway through and
    /// the labels after that point keep their old text.
    /// </summary>
    public string[] EasyTxtString;
    public string[] ExpertTxtString;
    public string[] SensitivityTxtString;
    public string[] SpeechSelect0TxtString;
	public string[] SpeechSelect1TxtString;
	public string[] SpeechSelect2TxtString;
	public string[] SpeechSelect3TxtString;
	public string[] SpeechSelect4TxtString;
	public string[] SpeechSelect5TxtString;
	public string[] SpeechSelect6TxtString;
	public string[] SpeechSelect7TxtString;
	public string[] SpeechSelect8TxtString;
	public string[] SpeechSelect9TxtString;
    public string[] SpeechSelect10TxtString;
    public string[] SpeechSelect11TxtString;
    public string[] SpeechSelect12TxtString;
    public string[] SpeechSelect13TxtString;
    public string[] SpeechSelect14TxtString;
	public string[] GoldBoneTxtString;
	public string[] GoldBoneMessageTxtString;
	public string[] ShareFBTxtString;
    public string[] TweetHeadingMessageTxtString;
    public string[] TweetTodayTxtString;
    public string[] TweetTomozTxtString;
    public string[] TweetNextTxtString;
    public string[] TweetBiggerRewardsTxtString;
    /// <summary>
    /// Unlike the arrays above, each QuestNTxtString holds one language, where N is the language
    /// number, and is indexed by quest; each needs at least 46 entries.
    /// </summary>
    public string[] Quest0TxtString;
    public string[] Quest1TxtString;
    public string[] Quest2TxtString;
    public string[] Quest3TxtString;
    public string[] Quest4TxtString;
    public string[] Quest5TxtString;
    public string[] Quest6TxtString;
    public string[] Quest7TxtString;
    public string[] Quest8TxtString;
    public string[] BuildShopDescriptionTxtString;
    public string[] WatchAdTxtString;

    /// <summary>
    /// ChangeLanguage writes quest names through this reference, not through OurQuest.
    /// </summary>
    public Quest Quest;
    public Transform RangerTransform;
    /// <summary>
    /// Language index, read from PlayerPrefs again at the start of each ChangeLanguage call.
    /// </summary>
    private int No;

    public void Awake()
    {
        InMenu = true;
        // Awake runs before Start, so the reset happens while DayNight is still enabled.
        DayNight.ResetTimeofDay ();
    }//Awake

    public void Start()
    {
        DayNight.enabled = false;
    }//Start

    public void ChangeLanguage()
    {
        // PlayerPrefs.GetInt returns 0 for a key that was never set, so a first run shows the
        // language at index 0.
        No = PlayerPrefs.GetInt ("LanguageNo");

        EasyLabel.text = EasyTxtString[No];
        ExpertLabel.text = ExpertTxtString[No];
        SensitivityLabel.text = SensitivityTxtString[No];
        SpeechSelectLabel [0].text = SpeechSelect0TxtString [No];
		SpeechSelectLabel [1].text = SpeechSelect1TxtString [No];
		SpeechSelectLabel [2].text = SpeechSelect2TxtString [No];
		SpeechSelectLabel [3].text = SpeechSelect3TxtString [No];
		SpeechSelectLabel [4].text = SpeechSelect4TxtString [No];
		SpeechSelectLabel [5].text = SpeechSelect5TxtString [No];
		SpeechSelectLabel [6].text = SpeechSelect6TxtString [No];
		SpeechSelectLabel [7].text = SpeechSelect7TxtString [No];
		SpeechSelectLabel [8].text = SpeechSelect8TxtString [No];
		SpeechSelectLabel [9].text = SpeechSelect9TxtString [No];
        SpeechSelectLabel[10].text = SpeechSelect10TxtString[No];
        SpeechSelectLabel[11].text = SpeechSelect11TxtString[No];
        SpeechSelectLabel[12].text = SpeechSelect12TxtString[No];
        SpeechSelectLabel[13].text = SpeechSelect13TxtString[No];
        SpeechSelectLabel[14].text = SpeechSelect14TxtString[No];
        GoldBoneLabel.text = GoldBoneTxtString [No];
		GoldBoneMessageLabel.text = GoldBoneMessageTxtString [No];
		ShareFBMessageLabel.text = ShareFBTxtString [No];
        TweetHeadingMessageLabel.text = TweetHeadingMessageTxtString[No];
        TweetTodayLabel.text = TweetTodayTxtString[No];
        TweetTomozLabel.text = TweetTomozTxtString[No];
        // All three next-day tweet labels show the same string.
        TweetNext1Label.text = TweetNextTxtString[No];
        TweetNext2Label.text = TweetNextTxtString[No];
        TweetNext3Label.text = TweetNextTxtString[No];
        TweetBiggerRewardsLabel.text = TweetBiggerRewardsTxtString[No];

        //Quests
        for (int x = 0; x < 46; x++) {

            // Only the branch matching No copies anything, so for No = 3 all 46 quest names come
            // from Quest3TxtString. A No outside 0 to 8 leaves the quest names unchanged.
            if(No == 0){Quest.Quest_Build_Name_Str[x] = Quest0TxtString[x];}
            if(No == 1){Quest.Quest_Build_Name_Str[x] = Quest1TxtString[x];}
            if(No == 2){Quest.Quest_Build_Name_Str[x] = Quest2TxtString[x];}
            if(No == 3){Quest.Quest_Build_Name_Str[x] = Quest3TxtString[x];}
            if(No == 4){Quest.Quest_Build_Name_Str[x] = Quest4TxtString[x];}
            if(No == 5){Quest.Quest_Build_Name_Str[x] = Quest5TxtString[x];}
            if(No == 6){Quest.Quest_Build_Name_Str[x] = Quest6TxtString[x];}
            if(No == 7){Quest.Quest_Build_Name_Str[x] = Quest7TxtString[x];}
            if(No == 8){Quest.Quest_Build_Name_Str[x] = Quest8TxtString[x];}
        }

        // These two labels are set after the quest loop, so an index error in that loop leaves
        // them in the previous language.
        BuildShopDescriptionLabel.text = BuildShopDescriptionTxtString [No];
		WatchAdLabel.text = WatchAdTxtString [No];
    }
}
