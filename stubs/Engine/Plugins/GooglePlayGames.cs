// Stand-in for the Google Play Games plugin (sign-in, achievements, events, player stats): the
// local user signs in a stand-in player at once, achievements are recorded here, the
// achievements screen is printed, stats answer with a fixed churn probability.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Events;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        static PlayGamesPlatform instance;

        readonly PlayGamesLocalUser user = new PlayGamesLocalUser();
        readonly EventsClient events = new EventsClient();
        readonly Dictionary<string, double> achievements = new Dictionary<string, double>();

        public static PlayGamesPlatform Instance
        {
            get
            {
                if (instance == null)
                    instance = new PlayGamesPlatform();
                return instance;
            }
        }

        public ILocalUser localUser { get { return user; } }

        public IEventsClient Events { get { return events; } }

        // Achievement progress reported so far, by id (for tests).
        public IReadOnlyDictionary<string, double> Achievements { get { return achievements; } }

        public void SignOut()
        {
            if (user.authenticated)
                Device.Print("signin", "Play Games: signed out");
            user.authenticated = false;
        }

        /// <summary>
        /// Progress is only kept in memory while signed in; the plugin sends it to Play Games.
        /// </summary>
        public void ReportProgress(string achievementId, double progress, Action<bool> callback)
        {
            bool ok = user.authenticated;
            if (ok)
                achievements[achievementId] = progress;
            if (callback != null)
                callback(ok);
        }

        public void ShowAchievementsUI()
        {
            List<string> parts = new List<string>();
            foreach (KeyValuePair<string, double> a in achievements)
                parts.Add(a.Key + " " + a.Value + "%");
            Device.Print("signin", "Play Games achievements: " + (parts.Count == 0 ? "none" : string.Join(", ", parts)));
        }

        internal static void Reset()
        {
            instance = null;
        }

        class EventsClient : IEventsClient
        {
            /// <summary>
            /// Empty in this stub: nothing is counted, where the plugin increments the event for
            /// the signed-in player.
            /// </summary>
            public void IncrementEvent(string eventId, uint stepsToIncrement) { }
        }
    }

    public class PlayGamesUserProfile : IUserProfile
    {
        public string id { get; internal set; }
    }

    public class PlayGamesLocalUser : PlayGamesUserProfile, ILocalUser
    {
        public bool authenticated { get; internal set; }

        internal PlayGamesLocalUser()
        {
            id = string.Empty;
        }

        /// <summary>
        /// Sign-in never fails here: the callback always gets true, while the plugin can report
        /// false when sign-in fails or is cancelled.
        /// </summary>
        public void Authenticate(Action<bool> callback)
        {
            if (!authenticated) {
                byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes("playgames:" + SystemInfo.deviceUniqueIdentifier));
                id = "g" + Convert.ToHexString(hash, 0, 8).ToLowerInvariant();
                authenticated = true;
                Device.Print("signin", "Play Games: player " + id);
            }
            if (callback != null)
                callback(true);
        }

        public void GetStats(Action<CommonStatusCodes, PlayerStats> callback)
        {
            if (authenticated)
                callback(CommonStatusCodes.Success, new PlayerStats { ChurnProbability = 0.1f });
            else
                callback(CommonStatusCodes.SignInRequired, new PlayerStats());
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    public enum CommonStatusCodes
    {
        Success = 0,
        SignInRequired = 4
    }

    public class PlayerStats
    {
        public float ChurnProbability { get; internal set; }
    }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEventsClient
    {
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}

// Namespaces the scripts import but take nothing from; a namespace exists in an assembly only
// through a type, hence these markers.
namespace GooglePlayGames.BasicApi.Multiplayer
{
    static class NamespaceMarker { }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    static class NamespaceMarker { }
}
