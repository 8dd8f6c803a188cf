// The start: does Unity's part for the scripts in src/. It builds one scene from the real classes,
// sets their Inspector fields, sends their lifecycle messages, plays a few frames, then does what a
// player does, printing after each step what each job did.
// Arguments: NAME sets that MenuMainLoop build flag; NAME=N stores the PlayerPrefs int NAME first.
// The rate dialog's answer comes from standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Every object made through Make is listed here in creation order, and Send walks only this list,
// so an object created any other way gets no lifecycle messages.
List<GameObject> scene = new List<GameObject>();
// With a parent, setting transform.parent also records the new object as the parent's child, so a
// broadcast or child search that starts at the parent reaches it.
GameObject Make(string name, GameObject parent = null)
{
    GameObject go = new GameObject(name);
    if (parent != null) go.transform.parent = parent.transform;
    scene.Add(go);
    return go;
}
void Send(string message)
{
    // DontRequireReceiver keeps objects without the method from printing an error. Each object
    // gets only its own components' call, and children are reached because they are in the list
    // too.
    foreach (GameObject go in scene) go.SendMessage(message, SendMessageOptions.DontRequireReceiver);
}
// The text tables: one entry per language (nine), 46 per quest table, a new label per Text slot.
void FillTables(MonoBehaviour script)
{
    // GetFields with no flags returns public fields only, and fields of any type not tested below
    // are left as the script set them.
    foreach (FieldInfo f in script.GetType().GetFields())
    {
        // "TxtString" is removed before "String". For a field named PlayTxtString this gives
        // "Play" and the entries "Play#0" to "Play#8"; in the other order the key would be
        // "PlayTxt".
        string key = f.Name.Replace("TxtString", "").Replace("String", "");
        // The quest test has to come before the general string[] test, or the quest tables would
        // get only nine entries.
        if (f.FieldType == typeof(string[]) && f.Name.StartsWith("Quest"))
            f.SetValue(script, Enumerable.Range(0, 46).Select(q => $"{key} quest {q}").ToArray());
        else if (f.FieldType == typeof(string[]))
            f.SetValue(script, Enumerable.Range(0, 9).Select(l => $"{key}#{l}").ToArray());
        else if (f.FieldType == typeof(Text))
            f.SetValue(script, new Text());
        else if (f.FieldType == typeof(Text[]))
            f.SetValue(script, Enumerable.Range(0, 19).Select(_ => new Text()).ToArray());
    }
}

// The menu, with the build flags from the arguments.
MenuMainLoop menu = Make("Menu").AddComponent<MenuMainLoop>();
foreach (string arg in args)
{
    // An argument such as A=1=2 splits into three parts and falls through to the error.
    string[] pair = arg.Split('=');
    // This is null when MenuMainLoop has no public field of that name, and then flag?.FieldType is
    // null and cannot match bool.
    FieldInfo flag = typeof(MenuMainLoop).GetField(pair[0]);
    // A number is stored whether or not a field has that name. For example, LanguageNo=3 presets
    // the saved value that Labels prints.
    if (pair.Length == 2 && int.TryParse(pair[1], out int number))
        PlayerPrefs.SetInt(pair[0], number);
    else if (pair.Length == 1 && flag?.FieldType == typeof(bool) && arg != "AdRemove" && arg != "MenuScreen")
        flag.SetValue(menu, true);
    else
    {
        Console.Error.WriteLine($"Unknown argument {arg}: give a MenuMainLoop build flag or NAME=N.");
        // Exit code 1 ends the run before any object has received a message.
        return 1;
    }
}
// This is set after the arguments and before Awake, so the scene loads in the menu state.
menu.MenuScreen = true;

LanguageChange language = Make("Language").AddComponent<LanguageChange>();
FillTables(language);
language.myDropdown = Make("LanguageDropdown").AddComponent<Dropdown>();
// There are nine hint objects, one per language, and all are active when made. Labels lists those
// still active.
language.HintsMainTxtString = Enumerable.Range(0, 9).Select(l => Make($"Hints{l}")).ToArray();
language.MenuMainLoop = menu;
// These go on the menu's own object, so the Send calls below reach them through that object.
AmazonOurAds ads = menu.gameObject.AddComponent<AmazonOurAds>();
ads.MenuMainLoop = menu;
Etc etc = menu.gameObject.AddComponent<Etc>();
etc.MenuMainLoop = menu;

// The island.
GameControlScripts game = Make("GameControl").AddComponent<GameControlScripts>();
FillTables(game);
game.DayNight = Make("DayNight").AddComponent<DayNight>();
// Each Update at deltaTime 0.5 adds 0.25 hours. If the clock starts at StartHour and is enabled,
// one frame moves it from 5.00 to 5.25.
game.DayNight.StartHour = 5f;
game.DayNight.HoursPerSecond = 0.5f;
game.Quest = game.OurQuest = Make("Quests").AddComponent<Quest>();
GameObject mainLoopObj = Make("MainLoop");
game.OurDinoMainLoop = mainLoopObj.AddComponent<MainLoop>();
// One SceneController is shared by the game script and the main loop, so GamePaused set below
// through game is the same flag both hold.
game.OurSceneController = game.OurDinoMainLoop.OurSceneController = mainLoopObj.AddComponent<SceneController>();
menu.OurDinoMainLoop = game.OurDinoMainLoop;

IceAgeIslandMainLoop island = Make("Island").AddComponent<IceAgeIslandMainLoop>();
island.PartMaxNo = 3;
// Assigning by index needs TutorialScenearyObj to already be an array with at least three slots.
for (int i = 0; i < 3; i++) island.TutorialScenearyObj[i] = Make($"Scenery{i}");
island.WaterfallObj = Make("Waterfall");

GameObject animals = Make("Animals");
Make("Mammoth", animals).AddComponent<AnimalReceiver>();
// SabreTooth sits two levels under Animals, behind Herd, while Mammoth is a direct child, so
// anything walking Animals must recurse to reach both.
Make("SabreTooth", Make("Herd", animals)).AddComponent<AnimalReceiver>();
CanyonRun canyonIn = Make("CanyonEntry").AddComponent<CanyonRun>();
canyonIn.AnimalsObj = animals;
CanyonRunOff canyonOut = Make("CanyonExit").AddComponent<CanyonRunOff>();
canyonOut.AnimalsObj = animals;
GameObject jeep = Make("Jeep");
jeep.tag = "JeepCanyon";
// There is no physics, so this collider is passed by hand as the OnTriggerEnter argument in frames
// 2 and 4.
Collider jeepCollider = jeep.AddComponent<Collider>();

GameObject fire = Make("CampFire");
Light fireLight = fire.AddComponent<Light>();
fireLight.intensity = 2f;
fire.AddComponent<CampFire>();

GameObject rocks = Make("Rocks");
// Rock2 is a grandchild of Rocks, under Ledge. The static-batch line shows whether combining Rocks
// reached both levels.
Renderer[] rockRenderers = { Make("Rock1", rocks).AddComponent<Renderer>(), Make("Rock2", Make("Ledge", rocks)).AddComponent<Renderer>() };
Make("StaticCombiner").AddComponent<CombineStatic>().OurObj = rocks;

DeleteMe quality = Make("QualityTrees").AddComponent<DeleteMe>();
quality.DestoryObjects = Make("Trees");

IslandJoin join = Make("IslandJoin").AddComponent<IslandJoin>();
join.OurRenderer = new[] { Make("IslandNorth").AddComponent<Renderer>(), Make("IslandSouth").AddComponent<Renderer>() };
join.IndexNo = 2;
join.TileX = join.TileY = join.OffSetX = 0.5f;

GameObject moon = Make("Moon");
moon.AddComponent<SizeInspector>();
GameObject sky = Make("SkyCamera");
sky.AddComponent<Camera>();
sky.AddComponent<SkyCameraInspector>();
GameObject sun = Make("Sun");
GameObject glow = Make("SunriseGlow", sun);
SunriseGlowInspector glowInspector = glow.AddComponent<SunriseGlowInspector>();
glowInspector.GlowRenderer = glow.AddComponent<Renderer>();
RenderSettings.fog = true;
RenderSettings.ambientLight = new Color(0.2f, 0.2f, 0.3f);

// Loading the scene.
Send("Awake");
Send("OnEnable");
Send("Start");
string Labels() => $"Easy '{language.EasyLabel.text}', Play '{language.PlayLabel.text}', disclosure '{language.DisclosureLabel.text}', " +
    $"hints shown {string.Join(",", language.HintsMainTxtString.Where(h => h.activeSelf).Select(h => h.name))}, saved LanguageNo {PlayerPrefs.GetInt("LanguageNo")}";
string Actives(IEnumerable<GameObject> objects) => string.Join(", ", objects.Select(o => $"{o.name} {(o.activeSelf ? "on" : "off")}"));
string AdFlags() => $"Amazon top {ads.TopAdShown} bottom {ads.BottomAdShown}, AdMob top {ads.AdmobTopAdShown} bottom {ads.AdmobBottomAdShown}";
Console.WriteLine($"Menu: {Labels()}");
// appKey is private and is read by reflection. A null value prints as ad-free.
Console.WriteLine($"Amazon key {typeof(AmazonOurAds).GetField("appKey", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ads) ?? "(none: ad-free)"}, AdMob unit {ads.adUnitId ?? "(none)"}, AdRemove {ads.AdRemove}");
Console.WriteLine($"Island: InMenu {game.InMenu}, hour {game.DayNight.TimeOfDay:F2}, clock running {game.DayNight.enabled}; {Actives(island.TutorialScenearyObj.Take(3).Append(island.WaterfallObj))}");
Console.WriteLine($"Trees (AndroidQuality {quality.AndroidQuality}): {Actives(new[] { quality.DestoryObjects })}");
Console.WriteLine($"Static batch: {string.Join(", ", rockRenderers.Select(r => r.isPartOfStaticBatch))}; lightmaps: {string.Join(", ", join.OurRenderer.Select(r => $"{r.lightmapIndex} {r.lightmapScaleOffset}"))}");

// A few frames: the sun rises, the moon sets, the jeep drives through the canyon.
void Frame(int frame)
{
    // Every frame stands for half a second.
    Time.deltaTime = 0.5f;
    // The sun moves 7 degrees and the moon 20 degrees per frame. In frame 3 the glow sits at (cos
    // 21°, sin 21°) ≈ (0.93, 0.36). The moon starts straight up at (0, 1) and in frame 4 is at
    // (sin 80°, cos 80°) ≈ (0.98, 0.17).
    float sunDegrees = frame * 7f, moonDegrees = frame * 20f;
    glow.transform.position = new Vector3((float)Math.Cos(sunDegrees / Mathf.Rad2Deg), (float)Math.Sin(sunDegrees / Mathf.Rad2Deg), 0f);
    moon.transform.position = new Vector3((float)Math.Sin(moonDegrees / Mathf.Rad2Deg), (float)Math.Cos(moonDegrees / Mathf.Rad2Deg), 0f);
    jeep.transform.position = new Vector3(0f, 0f, frame * 10f);
    // The triggers fire before Update in their frame and use the default RequireReceiver, so a
    // missing handler prints an error.
    if (frame == 2) canyonIn.gameObject.SendMessage("OnTriggerEnter", jeepCollider);
    if (frame == 4) canyonOut.gameObject.SendMessage("OnTriggerEnter", jeepCollider);
    Send("Update");
    // Answers posted during this frame's Update arrive now, and any answers those cause wait for
    // the next Deliver.
    AdResults.Deliver();
    Console.WriteLine($"Frame {frame}: fire {fireLight.intensity:F3}, hour {game.DayNight.TimeOfDay:F2}, " +
        $"sun {sunDegrees} deg, glow alpha {glowInspector.GlowRenderer.material.GetColor("_TintColor").a:F3}, moon {moonDegrees} deg from the zenith, size {moon.transform.localScale.x:F2}");
}
for (int frame = 0; frame < 6; frame++) Frame(frame);

sky.SendMessage("OnPreRender");
Console.WriteLine($"Sky render: fog {RenderSettings.fog}, ambient {RenderSettings.ambientLight}");
sky.SendMessage("OnPostRender");
Console.WriteLine($"After it: fog {RenderSettings.fog}, ambient {RenderSettings.ambientLight}");

// The player picks another language.
language.myDropdown.value = (PlayerPrefs.GetInt("LanguageNo") + 1) % 9;
Console.WriteLine($"Language picked: {Labels()}");

// The player starts the game; the game's own loop ends the tutorial and starts the clock.
menu.MenuScreen = false;
game.ChangeLanguage();
island.TutorialOff();
game.DayNight.enabled = true;
quality.gameObject.SendMessage("TreeUpdate");
// Frame 6 runs with the clock enabled, and the sun is at 42 degrees.
Frame(6);
// Indexes 0 and 45 are the first and last of the 46 quest names that FillTables wrote.
Console.WriteLine($"Game: Easy '{game.EasyLabel.text}', quests '{game.Quest.Quest_Build_Name_Str[0]}', '{game.Quest.Quest_Build_Name_Str[45]}'; " +
    $"{Actives(island.TutorialScenearyObj.Take(3).Append(island.WaterfallObj))}; {Actives(new[] { quality.DestoryObjects })}");

// The player pauses: the banners are shown (unless the copy is ad-free), then hidden.
game.OurSceneController.GamePaused = true;
if (!ads.AdRemove)
{
    ads.ShowTopBanner();
    ads.ShowBottomBanner();
    // Each Deliver runs only the answers pending when it starts, so a second call gives answers
    // raised by the first their turn.
    AdResults.Deliver();
    AdResults.Deliver();
    Console.WriteLine($"Banners shown: {AdFlags()}");
    ads.HideBanners();
}
Console.WriteLine($"Banners hidden: {AdFlags()}");

// The rate dialog, then a purchase.
etc.DoRateMe();
Console.WriteLine($"Rate: Apple ID {etc.AppleID ?? "(none)"}, store URL {etc.AndroidID ?? "(none)"}, HasRated {PlayerPrefs.GetInt("HasRated")}, RateMePlayCount {PlayerPrefs.GetInt("RateMePlayCount")}");
etc.PurchaseSuccessful(500);
return 0;

// The animals' own scripts are not part of this project: this one shows what they receive.
class AnimalReceiver : MonoBehaviour
{
    /// <summary>
    /// Both handlers are private, and Receive finds them because it searches non-public methods as
    /// well.
    /// </summary>
    void CanyonOn(int value) { Console.WriteLine($"{gameObject.name} got CanyonOn {value}"); }
    void CanyonOff(int value) { Console.WriteLine($"{gameObject.name} got CanyonOff {value}"); }
}
