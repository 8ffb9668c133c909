// Stand-in for Google Play Games Services for Unity (GooglePlayGames): the platform, its configuration
// builder and the saved-games client. A plain stand-in for a service that is not rebuilt: the platform is
// Unity's Local platform (a local player; achievements and scores kept in memory) and the saved games are
// kept in memory by file name with their bytes; the saved-games list is answered as a player picking the newest written.
// Every call is logged.
using System;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : Local
    {
        static PlayGamesPlatform instance;
        public static PlayGamesPlatform Instance => instance ??= new PlayGamesPlatform();
        public static bool DebugLogEnabled { get; set; }
        public ISavedGameClient SavedGame { get; }

        PlayGamesPlatform() { SavedGame = new InMemorySavedGameClient(this); }

        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            Debug.Log("PlayGames: initialized, saved games " + (configuration.SavedGamesEnabled ? "enabled" : "disabled"));
            instance ??= new PlayGamesPlatform();
        }

        // Makes this platform the one Social talks to.
        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            Debug.Log("PlayGames: activated");
            return Instance;
        }

        public void SignOut()
        {
            user.authenticated = false;
            Debug.Log("PlayGames: signed out");
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// The library's DataSource also has ReadNetworkOnly, and its status and strategy enums below
    /// have more values than this stub keeps.
    /// </summary>
    public enum DataSource { ReadCacheOrNetwork }

    public struct PlayGamesClientConfiguration
    {
        public bool SavedGamesEnabled { get; private set; }

        public class Builder
        {
            bool savedGames;
            public Builder EnableSavedGames() { savedGames = true; return this; }
            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration { SavedGamesEnabled = savedGames };
        }
    }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum SavedGameRequestStatus { Success = 1, AuthenticationError = -3 }
    public enum SelectUIStatus { SavedGameSelected = 1, UserClosedUI = 2, AuthenticationError = -3 }
    public enum ConflictResolutionStrategy { UseLongestPlaytime }

    public interface ISavedGameMetadata
    {
        string Filename { get; }
    }

    public struct SavedGameMetadataUpdate
    {
        public string UpdatedDescription { get; private set; }
        public TimeSpan? UpdatedPlayedTime { get; private set; }

        public class Builder
        {
            SavedGameMetadataUpdate update;
            public Builder WithUpdatedDescription(string description) { update.UpdatedDescription = description; return this; }
            public Builder WithUpdatedPlayedTime(TimeSpan playedTime) { update.UpdatedPlayedTime = playedTime; return this; }
            public SavedGameMetadataUpdate Build() => update;
        }
    }

    public interface ISavedGameClient
    {
        void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
        void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
        void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback);
        void ShowSelectSavedGameUI(string uiTitle, uint maxDisplayedSavedGames, bool showCreateSaveUI, bool showDeleteSaveUI, Action<SelectUIStatus, ISavedGameMetadata> callback);
    }

    public class SavedGameFile : ISavedGameMetadata
    {
        public string Filename { get; internal set; }
        public string Description { get; internal set; } = "";
        public TimeSpan TotalTimePlayed { get; internal set; }
        public DateTime LastModifiedTimestamp { get; internal set; }
        public byte[] Data { get; internal set; } = new byte[0];
    }

    // Saved games of the signed-in player, kept in memory. Every call needs the player signed in.
    public class InMemorySavedGameClient : ISavedGameClient
    {
        public static readonly Dictionary<string, SavedGameFile> Files = new Dictionary<string, SavedGameFile>();
        readonly ISocialPlatform platform;
        internal InMemorySavedGameClient(ISocialPlatform platform) { this.platform = platform; }

        bool SignedIn(string call)
        {
            if (!platform.localUser.authenticated) Debug.Log("PlayGames saved games: " + call + " refused, not signed in");
            return platform.localUser.authenticated;
        }

        // Opens the file, creating an empty one as Play Games does for a new name.
        public void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
        {
            // Unlike the library, this stub ignores source and resolutionStrategy, and it calls
            // the callback before returning, where the library answers later.
            if (!SignedIn("open " + filename)) { callback(SavedGameRequestStatus.AuthenticationError, null); return; }
            if (!Files.TryGetValue(filename, out SavedGameFile file)) Files[filename] = file = new SavedGameFile { Filename = filename };
            Debug.Log($"PlayGames saved games: opened '{filename}' ({file.Data.Length} bytes)");
            callback(SavedGameRequestStatus.Success, file);
        }

        public void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
        {
            if (!SignedIn("commit " + metadata.Filename)) { callback(SavedGameRequestStatus.AuthenticationError, null); return; }
            if (!Files.TryGetValue(metadata.Filename, out SavedGameFile file)) Files[metadata.Filename] = file = new SavedGameFile { Filename = metadata.Filename };
            file.Data = (byte[])updatedBinaryData.Clone();
            file.Description = updateForMetadata.UpdatedDescription ?? file.Description;
            file.TotalTimePlayed = updateForMetadata.UpdatedPlayedTime ?? file.TotalTimePlayed;
            file.LastModifiedTimestamp = DateTime.UtcNow;
            Debug.Log($"PlayGames saved games: wrote '{file.Filename}' ({file.Data.Length} bytes, {file.Description})");
            callback(SavedGameRequestStatus.Success, file);
        }

        public void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback)
        {
            if (!SignedIn("read " + metadata.Filename)) { completedCallback(SavedGameRequestStatus.AuthenticationError, null); return; }
            byte[] data = Files.TryGetValue(metadata.Filename, out SavedGameFile file) ? (byte[])file.Data.Clone() : new byte[0];
            Debug.Log($"PlayGames saved games: read '{metadata.Filename}' ({data.Length} bytes)");
            completedCallback(SavedGameRequestStatus.Success, data);
        }

        // The list is answered as a player picking the newest saved game written (none written: closed, nothing selected).
        public void ShowSelectSavedGameUI(string uiTitle, uint maxDisplayedSavedGames, bool showCreateSaveUI, bool showDeleteSaveUI, Action<SelectUIStatus, ISavedGameMetadata> callback)
        {
            // The stub shows no UI and ignores uiTitle except in the log, as well as
            // maxDisplayedSavedGames, showCreateSaveUI and showDeleteSaveUI; the library shows
            // Google's picker and calls back once the player has chosen.
            if (!SignedIn("select UI")) { callback(SelectUIStatus.AuthenticationError, null); return; }
            SavedGameFile newest = Files.Values.Where(f => f.Data.Length > 0).OrderByDescending(f => f.LastModifiedTimestamp).FirstOrDefault();
            Debug.Log($"PlayGames saved games: '{uiTitle}': " + string.Join(", ", Files.Keys) + (newest == null ? " (closed, nothing selected)" : $" ('{newest.Filename}' selected)"));
            callback(newest == null ? SelectUIStatus.UserClosedUI : SelectUIStatus.SavedGameSelected, newest);
        }
    }
}
