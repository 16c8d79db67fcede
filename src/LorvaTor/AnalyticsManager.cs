using UnityEngine;

namespace LorvaTor
{
    /// <summary>
    /// Writes the game's analytics events to the log.
    /// </summary>
    public class AnalyticsManager
    {
        public void LogEvent(string i_Category, string i_Action, string i_Label, long i_Value)
        {
            Debug.LogFormat("Analytics {0} {1} {2} {3}", i_Category, i_Action, i_Label, i_Value);
        }

        public void LogRateUsEvent(bool i_IsRateUs)
        {
            LogEvent("RateUs", i_IsRateUs ? "Yes" : "No", "None", 0);
        }
    }
}
