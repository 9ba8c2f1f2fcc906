// Stand-in for the Unity Ads service: no ad is shown. Show answers at once, as a test-mode ad
// watched to the end: Finished once Initialize was called, Failed before.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static bool initialized;
        /// <summary>The placements shown, in order.</summary>
        public static readonly List<string> shown = new List<string>();
        /// <summary>Set by a test to have the next ads end otherwise.</summary>
        public static ShowResult? result;

        public static bool isSupported => true;

        public static void Initialize(string gameId, bool testMode) => initialized = true;

        public static void Show(string placementId, ShowOptions showOptions)
        {
            shown.Add(placementId);
            var outcome = initialized ? result ?? ShowResult.Finished : ShowResult.Failed;
            Console.WriteLine("Ad " + placementId + ": " + outcome);
            showOptions?.resultCallback?.Invoke(outcome);
        }

        internal static void Reset()
        {
            initialized = false;
            shown.Clear();
            result = null;
        }
    }
}
