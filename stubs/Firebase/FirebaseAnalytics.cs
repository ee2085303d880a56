// Stand-in for Firebase.Analytics.FirebaseAnalytics (Firebase SDK, not rebuilt): a plain stand-in, not the SDK.
// Each event is written to standard error and kept in Logged ("NAME" or "NAME:param=value") for tests.
using System;
using System.Collections.Generic;

namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        public static readonly List<string> Logged = new List<string>();

        public static void LogEvent(string name)
        {
            Logged.Add(name);
            Console.Error.WriteLine("Firebase Analytics: " + name);
        }

        public static void LogEvent(string name, string parameterName, string parameterValue)
        {
            Logged.Add(name + ":" + parameterName + "=" + parameterValue);
            Console.Error.WriteLine("Firebase Analytics: " + name + " " + parameterName + "=" + parameterValue);
        }
    }
}
