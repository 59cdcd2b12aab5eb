// Stand-in for the GameAnalytics SDK, an analytics service: each event it would send is written as
// one console line instead.
using System;

namespace GameAnalyticsSDK
{
    public enum GAProgressionStatus { Start }

    public static class GameAnalytics
    {
        public static void NewProgressionEvent(GAProgressionStatus progressionStatus, string progression01, string progression02, string progression03)
        {
            Console.WriteLine("GameAnalytics: progression " + progressionStatus + " " + progression01 + ":" + progression02 + ":" + progression03);
        }

        public static void NewDesignEvent(string eventName)
        {
            Console.WriteLine("GameAnalytics: design " + eventName);
        }
    }
}
