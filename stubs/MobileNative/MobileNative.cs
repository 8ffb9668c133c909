// Stand-in for the Mobile Native Pop-ups plugin (MobileNativeMessage, MobileNativeRateUs): the native dialogs
// are not shown here; each logs its text when it would appear.
using UnityEngine;

public class MobileNativeMessage
{
    public MobileNativeMessage(string title, string message, string ok = "Ok") =>
        Debug.Log($"Native message: [{title}] {message} ({ok})");
}

public class MobileNativeRateUs
{
    readonly string title, message, yes, later, no;
    string appUrl;

    public MobileNativeRateUs(string title, string message, string yes, string later, string no) =>
        (this.title, this.message, this.yes, this.later, this.no) = (title, message, yes, later, no);

    public void SetAndroidAppUrl(string url) => appUrl = url;

    public void Start() => Debug.Log($"Native rate-us dialog: [{title}] {message} ({yes} / {later} / {no}) -> {appUrl}");
}
