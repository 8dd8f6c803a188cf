// Stand-in for the native-popup plug-in (rate dialog, message box, preloader): each dialog is
// written to the console, and the rate dialog takes the person's answer from standard input.
using System;
using System.Linq;

public enum MNDialogResult { RATED, REMIND, DECLINED, CLOSED }

public class MobileNativeRateUs
{
    private readonly string title, message;
    private string appleId, androidAppUrl;
    public event Action<MNDialogResult> OnComplete;

    public MobileNativeRateUs(string title, string message)
    {
        this.title = title;
        this.message = message;
    }

    public void SetAppleId(string id) { appleId = id; }
    public void SetAndroidAppUrl(string url) { androidAppUrl = url; }

    /// <summary>Shows the dialog; rate, remind or decline answer it, anything else closes it.</summary>
    public void Start()
    {
        string store = string.Join(" ", new[] { appleId, androidAppUrl }.Where(s => s != null));
        Console.WriteLine($"Rate dialog \"{title}\": {message} [{store}] (rate / remind / decline)");
        switch (Console.In.ReadLine()?.Trim().ToLowerInvariant())
        {
            case "rate": OnComplete?.Invoke(MNDialogResult.RATED); break;
            case "remind": OnComplete?.Invoke(MNDialogResult.REMIND); break;
            case "decline": OnComplete?.Invoke(MNDialogResult.DECLINED); break;
            default: OnComplete?.Invoke(MNDialogResult.CLOSED); break;
        }
    }
}

public class MobileNativeMessage
{
    public event Action OnComplete;

    public MobileNativeMessage(string title, string message)
    {
        Console.WriteLine($"Message \"{title}\": {message}");
    }
}

public static class MNP
{
    public static void HidePreloader() { Console.WriteLine("Preloader hidden"); }
}
