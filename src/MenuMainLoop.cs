using UnityEngine;

/// <summary>
/// The menu's build and state flags, set in the Inspector for each store, device and game build,
/// and read by the ads, rate-me and language scripts.
/// </summary>
public class MenuMainLoop : MonoBehaviour
{
    [Header("Build")]
    public bool FreeVersion;
    // Set by the ad-removal purchase.
    public bool AdRemove;

    [Header("Store")]
    public bool IosVersion;
    public bool AndroidVersion;
    public bool AmazonVersion;
    public bool KindleVersion;
    public bool BlackBerryVersion;

    [Header("Device")]
    public bool IphoneVersion;
    public bool IpadVersion;
    public bool UniversalVersion;

    [Header("Game")]
    public bool ZombieFortress;
    public bool ZombieDinoGame;
    public bool ZombieIceAgeGame;
    public bool ZombieSafariGame;
    public bool ZombieTrophyGame;
    public bool AssassinGame;
    public bool IceAgeGame;
    public bool Safari2Game;
    public bool Dino2Game;
    public bool TrophyHuntGame;
    public bool DinoSafariGame;
    public bool Safari4x4Game;

    [Header("State")]
    public bool MenuScreen;
    public MainLoop OurDinoMainLoop;
}
