// Stand-in for UnityEngine.Analytics.Analytics (Unity Analytics, not rebuilt): a plain stand-in.
// Each event is written to standard error and kept in Logged ("NAME" or "NAME:key=value,...") for tests.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static readonly List<string> Logged = new List<string>();

        public static void CustomEvent(string customEventName)
        {
            Logged.Add(customEventName);
            Console.Error.WriteLine("Unity Analytics: " + customEventName);
        }

        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            IEnumerable<string> pairs = eventData.Select(p => p.Key + "=" + p.Value);
            Logged.Add(customEventName + ":" + string.Join(",", pairs));
            Console.Error.WriteLine("Unity Analytics: " + customEventName + " " + string.Join(" ", pairs));
        }
    }
}
