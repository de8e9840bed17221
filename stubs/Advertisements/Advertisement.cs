// Stand-in for Unity Ads (UnityEngine.Advertisements): ready once initialized; showing an ad
// prints its placement and reports it watched to the end.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static bool ready;

        public static void Initialize(string gameId)
        {
            ready = true;
        }

        public static bool IsReady()
        {
            return ready;
        }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Console.WriteLine("Unity Ads " + placementId);
            showOptions.resultCallback(ShowResult.Finished);
        }
    }
}
