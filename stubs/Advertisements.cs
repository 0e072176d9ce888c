// A stand-in for UnityEngine.Advertisements, Unity's ad service: no ad is fetched or shown. By default an ad is
// ready and a video is watched to the end; a test may set either answer.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool ready = true;
        public static ShowResult result = ShowResult.Finished;

        public static bool IsReady(string placementId)
        {
            return ready;
        }

        public static void Show(string placementId, ShowOptions options)
        {
            Debug.Log("video ad " + placementId + ": " + result);
            options.resultCallback(result);
        }
    }
}
