// Stand-in for UnityEngine.Social and UnityEngine.SocialPlatforms (Unity engine, not rebuilt): a plain stand-in.
// Social forwards to the active platform (Play Games once PlayGamesPlatform.Activate() has run, a signed-out local one before).
using System;

namespace UnityEngine.SocialPlatforms
{
    public interface IUserProfile
    {
        string id { get; }
    }

    public interface ILocalUser : IUserProfile
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface IAchievement
    {
        string id { get; }
        double percentCompleted { get; }
        bool completed { get; }
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void LoadAchievements(Action<IAchievement[]> callback);
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ShowAchievementsUI();
    }
}

namespace UnityEngine
{
    using UnityEngine.SocialPlatforms;

    public static class Social
    {
        private static ISocialPlatform active;

        /// <summary>Until a platform is activated, as in Unity, a local one whose user is not signed in.</summary>
        public static ISocialPlatform Active { get { return active ?? (active = new Local()); } set { active = value; } }
        public static ILocalUser localUser { get { return Active.localUser; } }
        public static void LoadAchievements(Action<IAchievement[]> callback) { Active.LoadAchievements(callback); }
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { Active.ReportProgress(achievementID, progress, callback); }
        public static void ShowAchievementsUI() { Active.ShowAchievementsUI(); }

        private class Local : ISocialPlatform, ILocalUser
        {
            public ILocalUser localUser { get { return this; } }
            public string id { get { return ""; } }
            public bool authenticated { get { return false; } }
            public void Authenticate(Action<bool> callback) { callback(false); }
            public void LoadAchievements(Action<IAchievement[]> callback) { callback(new IAchievement[0]); }
            public void ReportProgress(string achievementID, double progress, Action<bool> callback) { callback?.Invoke(false); }
            public void ShowAchievementsUI() { }
        }
    }
}
