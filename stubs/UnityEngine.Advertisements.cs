// Stand-in for Unity Ads: reaches no ad network and hands the callback the result set here.
namespace UnityEngine.Advertisements;

public enum ShowResult { Failed, Skipped, Finished }
public class ShowOptions { public Action<ShowResult> resultCallback; }
public static class Advertisement {
    public static ShowResult result = ShowResult.Failed;
    public static void Show(string placementId, ShowOptions options) { options.resultCallback(result); }
}
