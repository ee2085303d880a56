using System;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>
/// The save and the day's score that the game sends to the save server stand-in, started here on
/// this machine at the address the game's setting names.
/// </summary>
public class SaveTests : IDisposable
{
    public SaveTests()
    {
        SaveServer.Start(OneburgerConfigKeys.SAVE_SERVER_URL, Directory.CreateTempSubdirectory("server").FullName);
    }

    public void Dispose()
    {
        SaveServer.Stop();
    }

    [Fact]
    public void SaveReachesTheServerAndItsNewerSaveIsAppliedOnANewInstall()
    {
        OneburgerStoreType little = OneburgerStoreType.LITTLE_STORE;
        Play.Start(device: "phone");
        Play.Game.coinManager.setNewCountOfCoins(6000);
        Play.Game.acquisitionManager.SetElementAsAvailable(little, OneBurgerAcquisitionElements.FRYER_MACHINE);
        Play.Game.upgradeManager.SetUpgradeAsAvailable(little, OneBurgerUpdateElement.FRYER_V2);
        Play.Game.prefsManager.IncrementStoreCurrentDay(little);
        Play.Do("click Store2/AddBtn", "click BuyBtn", "wait 1");
        Assert.Contains(SaveServer.Log, line => line.StartsWith("SEND_SAVE_DATA device=phone coins=1000 days=4"));

        // The same device with empty prefs gets the first run's coins, stores, days and items back.
        Play.Start(device: "phone");
        Assert.Equal(1000, Play.Game.coinManager.getCountOfCoins());
        Assert.True(Play.Game.storeManager.IsAvailableStore(OneburgerStoreType.MEDIUM_STORE));
        Assert.Equal(2, Play.Game.prefsManager.GetStoreCurrentDay(little));
        Assert.True(Play.Game.acquisitionManager.IsAvailableElement(little, OneBurgerAcquisitionElements.FRYER_MACHINE));
        Assert.True(Play.Game.upgradeManager.IsAvailableUpgrade(little, OneBurgerUpdateElement.FRYER_V2));
        Assert.False(Play.Game.acquisitionManager.IsAvailableElement(little, OneBurgerAcquisitionElements.CHEESE));
        Assert.True(Play.Shown("Store2/PlayBtn"));
    }

    [Fact]
    public void FailedSaveIsReportedAndTheGameGoesOn()
    {
        SaveServer.Stop();
        Play.Start();
        Assert.Contains(Firebase.Analytics.FirebaseAnalytics.Logged, e => e.StartsWith("SERVER_SEND_SAVE_DATA"));
        Assert.True(Play.Shown("Store1/PlayBtn"));
    }
}
