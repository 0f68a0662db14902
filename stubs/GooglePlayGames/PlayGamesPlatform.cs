// Stand-in for Google Play Games (GooglePlayGames), a sign-in service that is not rebuilt here.
// Activate makes it Social.Active; sign-in succeeds unless a test sets failSignIn; reported scores
// and achievements are kept only while signed in, and the two UIs print what they hold.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        class LocalUser : ILocalUser
        {
            public bool authenticated { get; set; }

            public void Authenticate(Action<bool> callback)
            {
                authenticated = !failSignIn;
                callback(authenticated);
            }
        }

        static PlayGamesPlatform instance;
        public static bool DebugLogEnabled;
        public static bool failSignIn;

        readonly LocalUser user = new LocalUser();
        readonly Dictionary<string, long> scores = new Dictionary<string, long>();
        readonly List<string> achievements = new List<string>();

        public static PlayGamesPlatform Instance
        {
            get { return instance ?? (instance = new PlayGamesPlatform()); }
        }

        public static void Activate()
        {
            Social.Active = Instance;
        }

        public ILocalUser localUser { get { return user; } }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (user.authenticated && (!scores.TryGetValue(board, out long best) || score > best))
            {
                scores[board] = score;
            }
            callback(user.authenticated);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (user.authenticated && progress >= 100 && !achievements.Contains(achievementID))
            {
                achievements.Add(achievementID);
            }
            callback(user.authenticated);
        }

        public void ShowLeaderboardUI(string board)
        {
            Console.WriteLine("leaderboard " + board + ": " + (scores.TryGetValue(board, out long best) ? best.ToString() : "no score"));
        }

        public void ShowAchievementsUI()
        {
            Console.WriteLine("achievements: " + string.Join(", ", achievements));
        }

        public void SignOut()
        {
            user.authenticated = false;
        }

        internal static void Reset()
        {
            instance = null;
            DebugLogEnabled = false;
            failSignIn = false;
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    // src/ names this namespace in a using but calls none of its types.
    internal class Unused
    {
    }
}
