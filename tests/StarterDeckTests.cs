/*
 * Checks how a StarterDeck.txt file changes the deck of a new run by writing it to a fresh working
 * folder or beside the plugin assembly, starting a Stoat and Bullfrog run, and comparing card
 * names. Awake runs once per class, while each test gets its own folder and removes the
 * plugin-side file on disposal.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CustomStarter;
using DiskCardGame;
using Xunit;

public class StarterDeckTests : IDisposable
{
    static StarterDeckTests() { new StartwithPelts().Awake(); }

    readonly string pluginDeck = Path.Combine(Path.GetDirectoryName(typeof(StartwithPelts).Assembly.Location), "StarterDeck.txt");

    public StarterDeckTests()
    {
        // A new GUID folder per test keeps one test's StarterDeck.txt from being read by the next.
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(dir);
        Directory.SetCurrentDirectory(dir);
    }

    /// <summary>
    /// File.Delete doesn't throw for a missing file, so tests that never write it dispose cleanly.
    /// </summary>
    public void Dispose() { File.Delete(pluginDeck); }

    static string[] NewRunDeck()
    {
        // The same fixed two-card deck each time, so any difference comes from the file.
        SaveManager.SaveFile.ascensionData.NewRun(new List<CardInfo> { CardLoader.GetCardByName("Stoat"), CardLoader.GetCardByName("Bullfrog") });
        return SaveManager.SaveFile.ascensionData.currentRun.playerDeck.Cards.Select(c => c.name).ToArray();
    }

    [Fact]
    public void CurrentFolderFileReplacesDeckInOrder()
    {
        File.WriteAllLines("StarterDeck.txt", new[] { "PeltHare", "Squirrel", "PeltHare" });
        Assert.Equal(new[] { "PeltHare", "Squirrel", "PeltHare" }, NewRunDeck());
    }

    [Fact]
    public void FileBesidePluginWinsOverCurrentFolder()
    {
        File.WriteAllLines(pluginDeck, new[] { "PeltWolf" });
        File.WriteAllLines("StarterDeck.txt", new[] { "Squirrel" });
        Assert.Equal(new[] { "PeltWolf" }, NewRunDeck());
    }

    [Fact]
    public void DisabledEmptyOrNoFileKeepsGameDeck()
    {
        Assert.Equal(new[] { "Stoat", "Bullfrog" }, NewRunDeck());
        // A first line of "disabled" keeps the game's deck even when card names follow.
        File.WriteAllLines("StarterDeck.txt", new[] { "disabled", "Squirrel" });
        Assert.Equal(new[] { "Stoat", "Bullfrog" }, NewRunDeck());
        File.WriteAllText("StarterDeck.txt", "");
        Assert.Equal(new[] { "Stoat", "Bullfrog" }, NewRunDeck());
    }
}
