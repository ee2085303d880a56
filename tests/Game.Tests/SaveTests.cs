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
        Play.Start(device: "phone");
        Play.Game.coinManager.setNewCountOfCoins(6000);
        Play.Do("click Store2/AddBtn", "click BuyBtn", "wait 1");
        Assert.Contains(SaveServer.Log, line => line.StartsWith("SEND_SAVE_DATA device=phone coins=1000"));

        // The same device with empty prefs gets the first run's coins and store back.
        Play.Start(device: "phone");
        Play.Do("wait 1");
        Assert.Equal(1000, Play.Game.coinManager.getCountOfCoins());
        Assert.True(Play.Game.storeManager.IsAvailableStore(OneburgerStoreType.MEDIUM_STORE));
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
