/*
 * Exercises the game's MonoBehaviour scripts one at a time by building bare GameObjects, setting
 * their public fields and sending engine callbacks such as Awake, Start, Update and OnTriggerEnter
 * by name through SendMessage. Helpers create the component under test, fill localisation tables
 * with "Name#language" strings so a test can tell which table entry and language reached each
 * label, and capture console output to check logged ad and purchase events. Menu builds the
 * flag-driven menu with its main loop and scene controller, which the language, ad and rate-me
 * tests share. Because PlayerPrefs, RenderSettings, Time and pending ad answers outlive a test,
 * each test sets the values it reads before acting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using com.amazon.mas.cpt.ads;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps static state (PlayerPrefs, RenderSettings, Time, the ad services).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests
{
    /// <summary>
    /// Records each canyon message with its value so a test can compare what reached a GameObject
    /// and its child; the handlers are private, so only a by-name message such as SendMessage or
    /// BroadcastMessage can reach them.
    /// </summary>
    class Receiver : MonoBehaviour
    {
        public List<string> Got = new List<string>();
        void CanyonOn(int value) { Got.Add("CanyonOn " + value); }
        void CanyonOff(int value) { Got.Add("CanyonOff " + value); }
    }

    /// <summary>
    /// Makes a new GameObject named after the component type, optionally parented so messages
    /// broadcast from the parent reach it, and returns the attached component; no lifecycle message
    /// is sent, so each test sends Awake, Start or OnEnable itself in the order the script needs.
    /// </summary>
    static T Script<T>(GameObject parent = null) where T : MonoBehaviour, new()
    {
        GameObject go = new GameObject(typeof(T).Name);
        if (parent != null) go.transform.parent = parent.transform;
        return go.AddComponent<T>();
    }

    static void Send(Component script, string message, object value = null)
    {
        // DontRequireReceiver lets a test send a callback without an error if no component answers
        // it; value becomes the single argument, such as the collider for OnTriggerEnter.
        script.gameObject.SendMessage(message, value, SendMessageOptions.DontRequireReceiver);
    }

    static object Private(object script, string field)
    {
        // GetField returns null for a missing or misspelled name, so GetValue then throws a
        // NullReferenceException instead of returning null.
        return script.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(script);
    }

    static string Output(Action action)
    {
        // The previous writer is kept so the finally block can restore it even when action throws;
        // otherwise every later write would land in this test's buffer.
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try { action(); } finally { Console.SetOut(console); }
        return output.ToString();
    }

    // The menu with the given build flags, and the game's scene controller behind it.
    static MenuMainLoop Menu(params string[] flags)
    {
        MenuMainLoop menu = Script<MenuMainLoop>();
        // Each flag must name a public field on MenuMainLoop; an unknown name makes GetField
        // return null and SetValue throw, so a misspelled flag fails the test at once.
        foreach (string flag in flags) typeof(MenuMainLoop).GetField(flag).SetValue(menu, true);
        menu.OurDinoMainLoop = Script<MainLoop>();
        // The ad tests later set GamePaused through this reference, so the controller must be
        // attached here before they run.
        menu.OurDinoMainLoop.OurSceneController = menu.OurDinoMainLoop.gameObject.AddComponent<SceneController>();
        return menu;
    }

    // Text tables as the Inspector fills them: "Name#language" for nine languages, 46 quest names.
    static void FillTables(MonoBehaviour script)
    {
        // GetFields returns only public fields, so private tables keep their declared values.
        foreach (FieldInfo f in script.GetType().GetFields())
        {
            // A string[] field named PlayString gives key Play and entries Play#0 to Play#8; a
            // field starting with Quest gets 46 entries, so key Quest4 yields Quest4#0 to
            // Quest4#45.
            string key = f.Name.Replace("TxtString", "").Replace("String", "");
            // Text fields get one new Text and Text[] fields 19, enough for index 14 of the speech
            // labels; fields of any other type are left untouched.
            if (f.FieldType == typeof(string[]))
                f.SetValue(script, Enumerable.Range(0, f.Name.StartsWith("Quest") ? 46 : 9).Select(n => key + "#" + n).ToArray());
            else if (f.FieldType == typeof(Text))
                f.SetValue(script, new Text());
            else if (f.FieldType == typeof(Text[]))
                f.SetValue(script, Enumerable.Range(0, 19).Select(_ => new Text()).ToArray());
        }
    }

    [Fact]
    public void CampFireFlickersAroundItsStartIntensity()
    {
        CampFire fire = Script<CampFire>();
        Light light = fire.gameObject.AddComponent<Light>();
        light.intensity = 2f;
        // Start runs after the intensity is set to 2, so every flickered value must stay within 2
        // plus or minus flickerAmount; deltaTime is static and is fixed before the loop, and each
        // of the 20 Updates must change the intensity.
        Send(fire, "Start");
        Time.deltaTime = 0.1f;
        float last = light.intensity;
        for (int frame = 0; frame < 20; frame++)
        {
            Send(fire, "Update");
            Assert.NotEqual(last, light.intensity);
            Assert.InRange(light.intensity, 2f - fire.flickerAmount, 2f + fire.flickerAmount);
            last = light.intensity;
        }
    }

    [Fact]
    public void CanyonTriggersTellTheAnimalsOnlyWhenTheJeepEnters()
    {
        GameObject animals = new GameObject("Animals");
        // calf is a child of herd, so both lists matching shows the message goes down the whole
        // AnimalsObj hierarchy and not just to its top.
        Receiver herd = Script<Receiver>(animals), calf = Script<Receiver>(herd.gameObject);
        CanyonRun entry = Script<CanyonRun>();
        CanyonRunOff exit = Script<CanyonRunOff>();
        entry.AnimalsObj = exit.AnimalsObj = animals;
        Collider jeep = new GameObject("Jeep").AddComponent<Collider>(), ranger = new GameObject("Ranger").AddComponent<Collider>();
        jeep.gameObject.tag = "JeepCanyon";

        // The ranger has no JeepCanyon tag, so neither trigger may message the animals; only the
        // tagged jeep sends CanyonOn 109 on entry and CanyonOff 400 on exit.
        Send(entry, "OnTriggerEnter", ranger);
        Send(exit, "OnTriggerEnter", ranger);
        Assert.Empty(calf.Got);
        Send(entry, "OnTriggerEnter", jeep);
        Send(exit, "OnTriggerEnter", jeep);
        Assert.Equal(new[] { "CanyonOn 109", "CanyonOff 400" }, herd.Got);
        Assert.Equal(herd.Got, calf.Got);
    }

    [Fact]
    public void CombineStaticBatchesTheRenderersUnderItsObject()
    {
        // apart is outside rocks, so its renderer must stay out of the batch while both the top
        // renderer and the nested one join it.
        GameObject rocks = new GameObject("Rocks"), ledge = new GameObject("Ledge"), apart = new GameObject("Apart");
        ledge.transform.parent = rocks.transform;
        Renderer top = rocks.AddComponent<Renderer>(), nested = ledge.AddComponent<Renderer>(), other = apart.AddComponent<Renderer>();
        CombineStatic combine = Script<CombineStatic>();
        combine.OurObj = rocks;
        Send(combine, "Awake");
        Assert.True(top.isPartOfStaticBatch && nested.isPartOfStaticBatch);
        Assert.False(other.isPartOfStaticBatch);
    }

    [Fact]
    public void IslandJoinGivesEachRendererItsLightmap()
    {
        IslandJoin join = Script<IslandJoin>();
        join.OurRenderer = new[] { new GameObject("A").AddComponent<Renderer>(), new GameObject("B").AddComponent<Renderer>() };
        join.IndexNo = 3;
        // Expected scale-offset is (TileX, TileY, OffSetX, OffSetY) = (0.5, 0.25, 0.5, 0.75), set
        // together with lightmap index 3 on every renderer in the array.
        join.TileX = 0.5f; join.TileY = 0.25f; join.OffSetX = 0.5f; join.OffSetY = 0.75f;
        Send(join, "Start");
        Assert.All(join.OurRenderer, r =>
        {
            Assert.Equal(3, r.lightmapIndex);
            Assert.Equal(new Vector4(0.5f, 0.25f, 0.5f, 0.75f), r.lightmapScaleOffset);
        });
    }

    [Fact]
    public void DeleteMeShowsTheTreesOnlyForAndroidQualityOrTreeUpdate()
    {
        DeleteMe quality = Script<DeleteMe>();
        quality.DestoryObjects = new GameObject("Trees");
        // OnEnable reads AndroidQuality again on every call: 1 keeps the trees active, 0 hides
        // them, and a later TreeUpdate shows them even though the saved value is still 0.
        PlayerPrefs.SetInt("AndroidQuality", 1);
        Send(quality, "OnEnable");
        Assert.True(quality.DestoryObjects.activeSelf);
        PlayerPrefs.SetInt("AndroidQuality", 0);
        Send(quality, "OnEnable");
        Assert.False(quality.DestoryObjects.activeSelf);
        Send(quality, "TreeUpdate");
        Assert.True(quality.DestoryObjects.activeSelf);
    }

    [Fact]
    public void IslandHidesItsTutorialSceneryUntilTutorialOff()
    {
        IceAgeIslandMainLoop island = Script<IceAgeIslandMainLoop>();
        GameObject[] parts = Enumerable.Range(0, 8).Select(i => new GameObject("Part" + i)).ToArray();
        island.TutorialScenearyObj = parts;
        // With PartMaxNo 3 the first three parts are hidden after Awake and the fourth stays
        // active; only the first four are checked.
        island.PartMaxNo = 3;
        island.WaterfallObj = new GameObject("Waterfall");
        Send(island, "Awake");
        Assert.Equal(new[] { false, false, false, true }, parts.Take(4).Select(p => p.activeSelf));
        Assert.False(island.WaterfallObj.activeSelf);
        island.TutorialOff();
        Assert.All(parts.Append(island.WaterfallObj), p => Assert.True(p.activeSelf));

        // TutorialOn must still hide the parts when WaterfallObj is null.
        island.WaterfallObj = null;
        island.TutorialOn();
        Assert.False(parts[0].activeSelf);
    }

    [Fact]
    public void SizeInspectorScalesWithTheAngleFromTheZenith()
    {
        SizeInspector moon = Script<SizeInspector>();
        // Puts the object on the unit circle at the given angle from the zenith (x = sin, y = cos)
        // and returns the x scale after one Update.
        float SizeAt(double degrees)
        {
            double r = degrees * Math.PI / 180;
            moon.transform.position = new Vector3((float)Math.Sin(r), (float)Math.Cos(r), 0);
            Send(moon, "Update");
            return moon.transform.localScale.x;
        }
        // Expected scales are 10 at 30 degrees, 20 at 100 degrees and 15 at 67.5 degrees, the last
        // within three decimals.
        Assert.Equal(10f, SizeAt(30));
        Assert.Equal(20f, SizeAt(100));
        Assert.Equal(15f, SizeAt(67.5), 3);
    }

    [Fact]
    public void SunriseGlowFadesAsTheSunRises()
    {
        GameObject sun = new GameObject("Sun");
        SunriseGlowInspector glow = Script<SunriseGlowInspector>(sun);
        glow.GlowRenderer = glow.gameObject.AddComponent<Renderer>();
        // Places the glow 50 units from the origin at the given elevation above the horizon and
        // reads the _TintColor alpha after one Update: 0.125 at 15 degrees, 0 at 40.
        float AlphaAt(double degrees)
        {
            double r = degrees * Math.PI / 180;
            glow.transform.position = new Vector3((float)Math.Cos(r) * 50, (float)Math.Sin(r) * 50, 0);
            Send(glow, "Update");
            return glow.GlowRenderer.material.GetColor("_TintColor").a;
        }
        Assert.Equal(0.125f, AlphaAt(15), 3);
        Assert.Equal(0f, AlphaAt(40));
    }

    [Fact]
    public void SkyCameraRendersWithoutFogAndRestoresTheScene()
    {
        SkyCameraInspector sky = Script<SkyCameraInspector>();
        // OnPreRender must turn fog off and set white ambient light, and OnPostRender must bring
        // back exactly the fog flag and colour set here, so the scene values have to be kept
        // between the two calls.
        RenderSettings.fog = true;
        RenderSettings.ambientLight = new Color(0.1f, 0.2f, 0.3f);
        Send(sky, "OnPreRender");
        Assert.False(RenderSettings.fog);
        Assert.Equal(new Color(1f, 1f, 1f), RenderSettings.ambientLight);
        Send(sky, "OnPostRender");
        Assert.True(RenderSettings.fog);
        Assert.Equal(new Color(0.1f, 0.2f, 0.3f), RenderSettings.ambientLight);
    }

    static LanguageChange Language(MenuMainLoop menu)
    {
        // Builds the language script with filled tables, a dropdown and nine hint objects, Hints0
        // to Hints8, attached to the given menu.
        LanguageChange language = Script<LanguageChange>();
        FillTables(language);
        language.myDropdown = new GameObject("Dropdown").AddComponent<Dropdown>();
        language.HintsMainTxtString = Enumerable.Range(0, 9).Select(n => new GameObject("Hints" + n)).ToArray();
        language.MenuMainLoop = menu;
        return language;
    }

    [Fact]
    public void LanguageChangeShowsTheSavedLanguageAndSavesTheDropdownChoice()
    {
        PlayerPrefs.SetInt("LanguageNo", 3);
        LanguageChange language = Language(Menu("AndroidVersion"));
        // A null entry in UnlimitedLabel must not stop Awake from filling the others, such as
        // index 6.
        language.UnlimitedLabel[2] = null;
        Send(language, "Awake");
        Assert.Equal("Easy#3", language.EasyLabel.text);
        Assert.Equal("Unlimited#3", language.UnlimitedLabel[6].text);
        Assert.Equal(3, language.myDropdown.value);

        // Changing the dropdown value alone must relabel, save LanguageNo as 5 and leave only
        // Hints5 active; PlayLabel and PlayOnlyLabel both show the Play table.
        language.myDropdown.value = 5;
        Assert.Equal(new[] { "Play#5", "Play#5", "Close#5" }, new[] { language.PlayLabel.text, language.PlayOnlyLabel.text, language.CloseLabel.text });
        Assert.Equal(5, PlayerPrefs.GetInt("LanguageNo"));
        Assert.Equal(new[] { "Hints5" }, language.HintsMainTxtString.Where(h => h.activeSelf).Select(h => h.name));
    }

    [Fact]
    public void DisclosureNamesTheStoreOfTheLastStoreFlag()
    {
        // With all three store flags set the disclosure names Amazon between its two parts; with
        // no flags the parts are joined with nothing between them.
        LanguageChange language = Language(Menu("IosVersion", "AndroidVersion", "AmazonVersion"));
        language.ChangeLanguage(1);
        Assert.Equal("Disclosure#1 Amazon Disclosure2#1", language.DisclosureLabel.text);
        language.MenuMainLoop = Menu();
        language.ChangeLanguage(1);
        Assert.Equal("Disclosure#1Disclosure2#1", language.DisclosureLabel.text);
    }

    [Fact]
    public void GameControlResetsAndPausesTheClockAndUsesTheSavedLanguage()
    {
        GameControlScripts game = Script<GameControlScripts>();
        FillTables(game);
        game.Quest = Script<Quest>();
        game.DayNight = Script<DayNight>();
        game.DayNight.StartHour = 7f;
        // TimeOfDay differs from StartHour so that Awake setting the clock back to 7 can be seen.
        game.DayNight.TimeOfDay = 12f;
        Send(game, "Awake");
        Assert.True(game.InMenu);
        Assert.Equal(7f, game.DayNight.TimeOfDay);

        // After Start an Update with deltaTime 2 must leave the clock at 7; once DayNight is
        // enabled, one Update moves it on by 2 times HoursPerSecond.
        Send(game, "Start");
        Time.deltaTime = 2f;
        Send(game.DayNight, "Update");
        Assert.Equal(7f, game.DayNight.TimeOfDay);
        game.DayNight.enabled = true;
        Send(game.DayNight, "Update");
        Assert.Equal(7f + 2f * game.DayNight.HoursPerSecond, game.DayNight.TimeOfDay);

        // ChangeLanguage takes no argument and reads LanguageNo from PlayerPrefs; quest names come
        // from the Quest4 table, entry 45 of 46.
        PlayerPrefs.SetInt("LanguageNo", 4);
        game.ChangeLanguage();
        Assert.Equal("Easy#4", game.EasyLabel.text);
        Assert.Equal("SpeechSelect14#4", game.SpeechSelectLabel[14].text);
        Assert.Equal("Quest4#45", game.Quest.Quest_Build_Name_Str[45]);
        Assert.Equal("WatchAd#4", game.WatchAdLabel.text);
    }

    /// <summary>
    /// Builds the ad component on a menu with the given flags and sends Awake, where the tests
    /// expect the keys, ad unit and AdRemove to be set from those flags.
    /// </summary>
    static AmazonOurAds Ads(params string[] flags)
    {
        AdResults.Deliver(); // answers an earlier test left pending
        AmazonOurAds ads = Script<AmazonOurAds>();
        ads.MenuMainLoop = Menu(flags);
        Send(ads, "Awake");
        return ads;
    }

    /// <summary>
    /// Sets the two states the banner rules depend on: whether the menu screen is up and whether
    /// the game is paused.
    /// </summary>
    static void Screen(AmazonOurAds ads, bool menu, bool paused)
    {
        ads.MenuMainLoop.MenuScreen = menu;
        ads.MenuMainLoop.OurDinoMainLoop.OurSceneController.GamePaused = paused;
    }

    static void TestAds(bool on)
    {
        // Switches test mode on the shared AmazonMobileAdsImpl instance, so the setting carries
        // into later tests until it is changed again.
        AmazonMobileAdsImpl.Instance.EnableTesting(new ShouldEnable { BooleanValue = on });
    }

    [Fact]
    public void AdsPickTheAmazonKeyAndAdMobUnitFromTheFlags()
    {
        AmazonOurAds ipad = Ads("IosVersion", "IphoneVersion", "IpadVersion", "FreeVersion", "AssassinGame");
        Assert.Equal("AMAZON_APP_KEY_ASSASSIN_IPAD", Private(ipad, "appKey"));
        Assert.Equal("ADMOB_UNIT_ASSASSIN", ipad.adUnitId);

        AmazonOurAds kindle = Ads("AndroidVersion", "AmazonVersion", "KindleVersion", "FreeVersion", "IceAgeGame");
        Assert.Equal("AMAZON_APP_KEY_ICE_AGE_KINDLE", Private(kindle, "appKey"));
        Assert.Equal("ADMOB_UNIT_ICE_AGE_KINDLE", kindle.adUnitId);

        // Without FreeVersion, AdRemove is set and neither a top ad nor an app key is created.
        AmazonOurAds paid = Ads("AndroidVersion", "Safari2Game");
        Assert.True(paid.AdRemove);
        Assert.Null(Private(paid, "TopAd"));
        Assert.Null(Private(paid, "appKey"));
    }

    [Fact]
    public void FailedAmazonLoadBringsAnAdMobBannerExceptOnAmazonBuilds()
    {
        // With test mode off the Amazon loads are expected to fail; results arrive only when
        // Deliver runs, so the shown flags are checked after it.
        TestAds(false);
        AmazonOurAds ads = Ads("AndroidVersion", "FreeVersion", "Safari2Game");
        ads.ShowBottomBanner();
        AdResults.Deliver();
        Assert.True(ads.AdmobBottomAdShown);
        Assert.False(ads.AdmobTopAdShown);
        ads.ShowTopBanner();
        AdResults.Deliver();
        Assert.True(ads.AdmobTopAdShown);
        // On the menu the AdMob top banner is kept, and asking for it again must destroy the
        // existing one first, as the log shows.
        Screen(ads, menu: true, paused: false);
        AdResults.Deliver(); // the AdMob top banner loads and stays on the menu
        string again = Output(() => { ads.ShowTopBanner(); AdResults.Deliver(); });
        Assert.Contains("AdMob banner destroyed at Top", again);

        // On an Amazon build a failed Amazon load must not bring an AdMob banner.
        AmazonOurAds amazon = Ads("AndroidVersion", "AmazonVersion", "FreeVersion", "Safari2Game");
        amazon.ShowTopBanner();
        AdResults.Deliver();
        Assert.False(amazon.AdmobTopAdShown);
    }

    [Fact]
    public void LoadedAmazonAdClosesBothAmazonBannersExceptOnThePausedMenu()
    {
        AmazonOurAds ads = Ads("AndroidVersion", "FreeVersion", "Safari2Game");
        // With testing enabled the Amazon loads succeed, and on the paused menu both banners stay
        // up.
        ads.EnableTesting();
        Screen(ads, menu: true, paused: true);
        ads.ShowTopBanner();
        ads.ShowBottomBanner();
        AdResults.Deliver();
        Assert.True(ads.TopAdShown && ads.BottomAdShown);

        // Once the menu is left, a new load must close both Amazon banners; the bottom one's
        // closing is what the log is checked for.
        ads.MenuMainLoop.MenuScreen = false;
        ads.ShowTopBanner();
        string shown = Output(AdResults.Deliver);
        Assert.Contains("Amazon banner closed at BOTTOM", shown);
        Assert.False(ads.TopAdShown || ads.BottomAdShown);
    }

    [Fact]
    public void AdMobTopBannerStaysOnMenuOrPauseAndBottomOnlyWhilePaused()
    {
        (bool top, bool bottom) Kept(bool menu, bool paused)
        {
            AmazonOurAds ads = Ads("AndroidVersion", "FreeVersion");
            Screen(ads, menu, paused);
            ads.RequestTopBanner();
            ads.RequestBottomBanner();
            AdResults.Deliver();
            return (ads.AdmobTopAdShown, ads.AdmobBottomAdShown);
        }
        // Each row builds a new ad component; the top banner is kept on the menu or when paused,
        // the bottom one only when paused away from the menu.
        Assert.Equal((false, false), Kept(false, false));
        Assert.Equal((true, false), Kept(true, false));
        Assert.Equal((true, false), Kept(true, true));
        Assert.Equal((true, true), Kept(false, true));
    }

    [Fact]
    public void HideBannersHidesTheAmazonAndAdMobBanners()
    {
        AmazonOurAds ads = Ads("AndroidVersion", "FreeVersion", "Dino2Game");
        ads.EnableTesting();
        Screen(ads, menu: true, paused: true);
        // One Amazon and one AdMob top banner are loaded so HideBanners has both kinds to remove;
        // both must be logged and every shown flag must end false.
        ads.ShowTopBanner();
        ads.RequestTopBanner();
        AdResults.Deliver();
        string hidden = Output(ads.HideBanners);
        Assert.Contains("Amazon banner closed at TOP", hidden);
        Assert.Contains("AdMob banner hidden at Top", hidden);
        Assert.False(ads.TopAdShown || ads.BottomAdShown || ads.AdmobTopAdShown || ads.AdmobBottomAdShown);
    }

    /// <summary>
    /// Sets fixed iTunes IDs, gives answer as console input before DoRateMe runs, and returns the
    /// component so a test can read the store link chosen from the flags.
    /// </summary>
    static Etc Rate(string answer, params string[] flags)
    {
        Etc etc = Script<Etc>();
        etc.MenuMainLoop = Menu(flags);
        etc.AssassinFreeItunesID = "iphone-free";
        etc.AssassinHDFreeItunesID = "ipad-hd-free";
        Console.SetIn(new StringReader(answer));
        etc.DoRateMe();
        return etc;
    }

    [Fact]
    public void RateMeGivesTheStoreOfTheBuild()
    {
        // Empty input means no answer, so only the link is checked: Android free builds get a
        // market link, Amazon builds an Amazon store link, and iPhone or iPad free Assassin builds
        // the matching iTunes ID.
        Assert.Equal("market://details?id=com.examplegames.safari2androidfree", Rate("", "AndroidVersion", "FreeVersion", "Safari2Game").AndroidID);
        Assert.Equal("http://www.amazon.com/gp/mas/dl/android?p=com.exampleapps.dinosafari2prokindle", Rate("", "AndroidVersion", "AmazonVersion", "Dino2Game").AndroidID);
        Assert.Equal("iphone-free", Rate("", "IphoneVersion", "FreeVersion", "AssassinGame").AppleID);
        Assert.Equal("ipad-hd-free", Rate("", "IpadVersion", "FreeVersion", "AssassinGame").AppleID);
    }

    [Fact]
    public void RateAnswersAreSaved()
    {
        // "rate" must set HasRated to 1, while "remind" and "decline" must each reset
        // RateMePlayCount from 5 to 0.
        PlayerPrefs.SetInt("HasRated", 0);
        Rate("rate\n", "AndroidVersion");
        Assert.Equal(1, PlayerPrefs.GetInt("HasRated"));
        foreach (string answer in new[] { "remind\n", "decline\n" })
        {
            PlayerPrefs.SetInt("RateMePlayCount", 5);
            Rate(answer, "AndroidVersion");
            Assert.Equal(0, PlayerPrefs.GetInt("RateMePlayCount"));
        }
    }

    [Fact]
    public void PurchaseSuccessfulThanksForTheSungas()
    {
        Etc etc = Script<Etc>();
        // PurchaseSuccessful needs no other setup and logs the amount it is given.
        Assert.Contains("Thanks for buying 500 Sungas.", Output(() => etc.PurchaseSuccessful(500)));
    }
}
