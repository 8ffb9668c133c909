// Tests of the service stand-ins: the store answers unpaid, no ad is ready, game services keep what is reported.
using System;
using System.Collections.Generic;
using System.Text;
using ChartboostSDK;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using Soomla.Store;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class ServicesTests : IDisposable
{
    public void Dispose() => PlayGamesPlatform.Instance.SignOut();

    [Fact]
    public void BuyItemPaysNothing()
    {
        int purchases = 0;
        PurchasableVirtualItem cancelled = null;
        Action<PurchasableVirtualItem, string, Dictionary<string, string>> onMarket = (i, p, e) => purchases++;
        Action<PurchasableVirtualItem, string> onItem = (i, p) => purchases++;
        Action<PurchasableVirtualItem> onCancel = i => cancelled = i;
        StoreEvents.OnMarketPurchase += onMarket; StoreEvents.OnItemPurchased += onItem; StoreEvents.OnMarketPurchaseCancelled += onCancel;
        try
        {
            SoomlaStore.Initialize(new My_Soomla_Shop_Items());
            StoreInventory.BuyItem(My_Soomla_Shop_Items.SHELLS_4.ItemId);
            Assert.Equal(0, purchases);
            Assert.Same(My_Soomla_Shop_Items.SHELLS_4, cancelled);
        }
        finally { StoreEvents.OnMarketPurchase -= onMarket; StoreEvents.OnItemPurchased -= onItem; StoreEvents.OnMarketPurchaseCancelled -= onCancel; }
    }

    [Fact]
    public void NoAdIsReadyOrRewarded()
    {
        ShowResult? result = null;
        int rewards = 0;
        Action<CBLocation, int> onReward = (l, r) => rewards++;
        Chartboost.didCompleteRewardedVideo += onReward;
        Assert.False(Advertisement.isReady());
        Advertisement.Show(options: new ShowOptions { resultCallback = r => result = r });
        Chartboost.showRewardedVideo(CBLocation.GameOver);
        Chartboost.didCompleteRewardedVideo -= onReward;
        Assert.Equal(ShowResult.Failed, result);
        Assert.Equal(0, rewards);
    }

    [Fact]
    public void ReportsNeedSignInAndKeepTheBest()
    {
        PlayGamesPlatform.Activate().SignOut();
        bool? ok = null;
        Social.ReportScore(900, "test_board", s => ok = s);
        Assert.False(ok);
        Social.localUser.Authenticate(s => ok = s);
        Assert.True(ok);
        Social.ReportScore(500, "test_board", s => { });
        Social.ReportScore(300, "test_board", s => { });
        Social.ReportProgress("test_achievement", 100.0, s => ok = s);
        Assert.True(ok);
        Assert.Equal(500, PlayGamesPlatform.Scores["test_board"]);
        Assert.Equal(100.0, PlayGamesPlatform.Achievements["test_achievement"]);
    }

    [Fact]
    public void SavedGameIsKeptByFileName()
    {
        ISavedGameClient client = PlayGamesPlatform.Activate().SavedGame;
        PlayGamesPlatform.Instance.SignOut();
        var status = SavedGameRequestStatus.Success;
        client.OpenWithAutomaticConflictResolution("test_save", DataSource.ReadCacheOrNetwork, ConflictResolutionStrategy.UseLongestPlaytime, (s, m) => status = s);
        Assert.Equal(SavedGameRequestStatus.AuthenticationError, status);

        Social.localUser.Authenticate(s => { });
        byte[] read = null;
        SavedGameMetadataUpdate update = new SavedGameMetadataUpdate.Builder().WithUpdatedDescription("Playtime: 1:00").Build();
        client.OpenWithAutomaticConflictResolution("test_save", DataSource.ReadCacheOrNetwork, ConflictResolutionStrategy.UseLongestPlaytime,
            (s, m) => client.CommitUpdate(m, update, Encoding.ASCII.GetBytes("0|60|"), (s2, m2) => client.ReadBinaryData(m2, (s3, data) => read = data)));
        Assert.Equal("0|60|", Encoding.ASCII.GetString(read));
        Assert.Equal("Playtime: 1:00", InMemorySavedGameClient.Files["test_save"].Description);
    }
}
