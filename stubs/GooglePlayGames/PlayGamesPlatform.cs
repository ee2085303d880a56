// Stand-in for GooglePlayGames.PlayGamesPlatform (Google Play Games plugin, not rebuilt): a plain stand-in, not the SDK.
// One local player signs in at once; achievements are the ids the host registers, progress is kept in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        public static PlayGamesPlatform Instance { get; private set; } = new PlayGamesPlatform();
        public static bool DebugLogEnabled { get; set; }

        private static readonly List<PlayGamesAchievement> achievements = new List<PlayGamesAchievement>();
        private readonly PlayGamesLocalUser user = new PlayGamesLocalUser();

        public static void Activate() { Social.Active = Instance; }

        /// <summary>Host hook: an achievement id that exists on the (absent) server.</summary>
        public static void RegisterAchievement(string id)
        {
            if (!achievements.Any(a => a.id == id)) achievements.Add(new PlayGamesAchievement(id, 0));
        }

        /// <summary>Test hook: signed out, no achievements, no active platform.</summary>
        public static void ResetForTests()
        {
            Instance = new PlayGamesPlatform();
            achievements.Clear();
            DebugLogEnabled = false;
            Social.Active = null;
        }

        public ILocalUser localUser { get { return user; } }

        public void SignOut() { user.authenticated = false; }

        /// <summary>A snapshot of the registered achievements; none while signed out.</summary>
        public void LoadAchievements(Action<IAchievement[]> callback)
        {
            callback(user.authenticated ? achievements.Select(a => (IAchievement)new PlayGamesAchievement(a.id, a.percentCompleted)).ToArray() : new IAchievement[0]);
        }

        /// <summary>Progress in percent never goes down; false for an unknown id or while signed out.</summary>
        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            PlayGamesAchievement a = achievements.FirstOrDefault(x => x.id == achievementID);
            if (a == null || !user.authenticated)
            {
                callback?.Invoke(false);
                return;
            }
            a.percentCompleted = Math.Max(a.percentCompleted, progress);
            callback?.Invoke(true);
        }

        /// <summary>Prints each achievement id and its progress to standard output.</summary>
        public void ShowAchievementsUI()
        {
            if (!user.authenticated) return;
            foreach (PlayGamesAchievement a in achievements)
                Console.WriteLine("Achievement " + a.id + ": " + a.percentCompleted.ToString(CultureInfo.InvariantCulture) + "%" + (a.completed ? " (completed)" : ""));
        }
    }

    public class PlayGamesLocalUser : ILocalUser
    {
        public bool authenticated { get; internal set; }
        public string id { get { return authenticated ? "local-player" : ""; } }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            callback(true);
        }
    }

    public class PlayGamesAchievement : IAchievement
    {
        public string id { get; }
        public double percentCompleted { get; internal set; }
        public bool completed { get { return percentCompleted >= 100; } }

        internal PlayGamesAchievement(string id, double percentCompleted)
        {
            this.id = id;
            this.percentCompleted = percentCompleted;
        }
    }
}
