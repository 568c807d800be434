// Stand-in for the Google Play Games plugin's platform: no service is reached. Sign-in takes the
// user named by the environment variable PLAY_GAMES_USER; scores and achievements are kept in memory
// and the "UI" calls print them.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        readonly LocalUser user = new LocalUser();
        readonly Dictionary<string, List<IScore>> scores = new Dictionary<string, List<IScore>>();
        readonly Dictionary<string, double> achievements = new Dictionary<string, double>();

        // A new session becomes Social.Active.
        public static PlayGamesPlatform Activate()
        {
            var platform = new PlayGamesPlatform();
            Social.Active = platform;
            return platform;
        }

        public ILocalUser localUser => user;

        public void SignOut() => user.SignOut();

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (user.authenticated)
            {
                if (!scores.ContainsKey(board)) scores[board] = new List<IScore>();
                // Each report is appended, so a board keeps every score sent rather than one best
                // score per player, as the Play Games service keeps.
                scores[board].Add(new Score(score));
            }
            // The callback runs before this returns, whereas the plugin answers asynchronously
            // after reaching the service.
            callback(user.authenticated);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (user.authenticated) achievements[achievementID] = progress;
            callback(user.authenticated);
        }

        public void IncrementAchievement(string achievementID, int steps, Action<bool> callback)
        {
            if (user.authenticated) achievements[achievementID] = achievements.GetValueOrDefault(achievementID) + steps;
            callback(user.authenticated);
        }

        public void LoadScores(string leaderboardID, Action<IScore[]> callback) =>
            callback(scores.TryGetValue(leaderboardID, out List<IScore> kept) ? kept.ToArray() : new IScore[0]);

        public void ShowLeaderboardUI(string leaderboardID) =>
            Console.WriteLine("leaderboard " + leaderboardID + ": " +
                (scores.TryGetValue(leaderboardID, out List<IScore> kept) ? string.Join(", ", kept.Select(s => s.value)) : "no scores"));

        public void ShowLeaderboardUI()
        {
            if (scores.Count == 0) Console.WriteLine("leaderboards: none");
            foreach (string board in scores.Keys) ShowLeaderboardUI(board);
        }

        public void ShowAchievementsUI()
        {
            if (achievements.Count == 0) Console.WriteLine("achievements: none");
            foreach (KeyValuePair<string, double> a in achievements) Console.WriteLine("achievement " + a.Key + ": " + a.Value);
        }

        class Score : IScore
        {
            public Score(long value) { this.value = value; }
            public long value { get; }
        }

        class LocalUser : ILocalUser
        {
            public bool authenticated { get; private set; }
            public string userName { get; private set; } = string.Empty;
            public string id => userName;
            public UserState state => authenticated ? UserState.Online : UserState.Offline;

            public void Authenticate(Action<bool> callback)
            {
                string name = Environment.GetEnvironmentVariable("PLAY_GAMES_USER");
                authenticated = !string.IsNullOrEmpty(name);
                userName = authenticated ? name : string.Empty;
                callback(authenticated);
            }

            public void SignOut()
            {
                authenticated = false;
                userName = string.Empty;
            }
        }
    }
}
