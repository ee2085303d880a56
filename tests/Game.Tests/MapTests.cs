/*
 * Each test boots a new run with Play.Start, which points the game at a fresh temporary device
 * folder and sets the locale, then drives it with typed commands through Play.Do. Results are read
 * back through Play.Shown, Play.Playing, UI text and the game's managers. One test passes the
 * folder from its first boot to a second Play.Start, so the second run reads the prefs the first
 * one saved. The tests run one at a time because they share the static game and the process
 * environment.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The map screen's jobs, run through the example's host and commands.
/// </summary>
public class MapTests
{
    [Theory]
    [InlineData("pt_BR.UTF-8", "PT")]
    [InlineData("es_ES.UTF-8", "ES")]
    [InlineData("en_GB.UTF-8", "EN")]
    public void StartBootsManagersInTheDeviceLanguageOpensTheMapAndPlaysMenuMusic(string lang, string expected)
    {
        // The locale's language prefix picks the language, so "pt_BR.UTF-8" gives "PT".
        Play.Start(lang: lang);
        OneburgerGameManager game = Play.Game;
        Assert.NotNull(game.prefsManager);
        Assert.NotNull(game.questManager);
        Assert.Equal(expected, game.selectedLang.LangCode);
        Assert.True(Play.Shown("Store1") && Play.Shown("Store3"));
        Assert.True(Play.Playing("musicMenu"));
    }

    [Fact]
    public void MapShowsPlayOnOwnedStoresAndAddOnLockedOnes()
    {
        Play.Start();
        Assert.True(Play.Shown("Store1/PlayBtn"));
        Assert.False(Play.Shown("Store1/AddBtn"));
        Assert.True(Play.Shown("Store2/AddBtn") && Play.Shown("Store3/AddBtn"));
        Assert.False(Play.Shown("Store2/PlayBtn"));
        // A new device starts with no coins, shown as "0".
        Assert.Equal("0", Commands.Find("Coins").GetComponent<UnityEngine.UI.Text>().text);
    }

    [Fact]
    public void BuyingAStoreNeedsItsPriceInCoins()
    {
        Play.Start();
        Play.Do("click Store2/AddBtn");
        Assert.True(Play.Shown("StoreBuyPanel"));
        Assert.Equal("5000", Commands.Find("StorePrice").GetComponent<UnityEngine.UI.Text>().text);
        Assert.NotEqual("", Commands.Find("PanelBodyText").GetComponent<UnityEngine.UI.Text>().text);

        // With 0 coins the 5000 price is not met: a toast shows and the store stays locked.
        Play.Do("click BuyBtn");
        Assert.True(Play.Shown("Toast"));
        Assert.False(Play.Game.storeManager.IsAvailableStore(OneburgerStoreType.MEDIUM_STORE));

        // 6000 coins less the 5000 price leaves 1000.
        Play.Game.coinManager.setNewCountOfCoins(6000);
        Play.Do("click BuyBtn", "wait 1");
        Assert.True(Play.Game.storeManager.IsAvailableStore(OneburgerStoreType.MEDIUM_STORE));
        Assert.Equal(1000, Play.Game.coinManager.getCountOfCoins());
        Assert.False(Play.Shown("StoreBuyPanel"));
        Assert.True(Play.Shown("Store2/PlayBtn"));
        // The purchase reports its achievement to Play Games, under the id registered there.
        double progress = 0;
        // The assertion reads progress right after this call, so the callback must already have
        // run, or progress stays 0 and the test fails.
        Social.LoadAchievements(achievements => progress = achievements.Single(a => a.id == GPGSIds.achievement_thematic_burger_shop).percentCompleted);
        Assert.Equal(100, progress);
    }

    [Fact]
    public void SoundAndMusicSwitchesAreKeptAcrossRuns()
    {
        // The returned folder is booted again below, so the switches set here must come back from
        // saved prefs.
        string folder = Play.Start();
        // Switched back on within the one-second fade-out, the menu music plays on.
        Play.Do("click MusicBtnOn", "wait 0.5", "click MusicBtnOff", "wait 2");
        Assert.True(Play.Playing("musicMenu"));

        // The On buttons switch off; waiting 2 s outlasts the one-second fade, so the music has
        // stopped.
        Play.Do("click SoundBtnOn", "click MusicBtnOn", "wait 2");
        Assert.True(Play.Shown("SoundBtnOff") && Play.Shown("MusicBtnOff"));
        Assert.False(Play.Playing("musicMenu"));

        Play.Start(folder);
        Assert.True(Play.Shown("SoundBtnOff") && Play.Shown("MusicBtnOff"));
        Assert.False(Play.Shown("SoundBtnOn") || Play.Shown("MusicBtnOn"));
        // Clicking the Off button switches the music on again.
        Play.Do("click MusicBtnOff");
        Assert.True(Play.Game.prefsManager.isMusicOn());
    }

    [Fact]
    public void PlayGamesSignsInAtStartShowsAchievementsAndSignsOut()
    {
        Play.Start();
        Assert.True(Play.Shown("AchievementsBtn") && Play.Shown("LogoutBtn"));
        Assert.False(Play.Shown("GooglePlayGamesBtn"));

        Play.Do("click LogoutBtn", "wait 1");
        Assert.True(Play.Shown("GooglePlayGamesBtn"));
        Assert.False(Play.Shown("AchievementsBtn") || Play.Shown("LogoutBtn"));

        Play.Do("click GooglePlayGamesBtn", "wait 1");
        Assert.True(Play.Shown("AchievementsBtn"));
    }

    [Fact]
    public void BackQuitsFromTheMap()
    {
        Play.Start();
        Play.Do("back");
        Assert.True(EngineHost.QuitRequested);
    }

    [Fact]
    public void DebugSwitchesAreOffSoTheirButtonsDoNothing()
    {
        Play.Start();
        Assert.False(Play.Shown("CleanPrefsBtn"));
        Play.Do("click CheatBtn");
        // The cheat leaves the new device's 0 coins unchanged.
        Assert.Equal(0, Play.Game.coinManager.getCountOfCoins());
    }
}
