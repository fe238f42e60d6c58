// The host's part: loads the plugin as the loader does, starts a new run as the game does,
// and prints the run's deck, one card name a line.
using System;
using System.Collections.Generic;
using CustomStarter;
using DiskCardGame;

new StartwithPelts().Awake();
SaveManager.SaveFile.ascensionData.NewRun(new List<CardInfo> { CardLoader.GetCardByName("Stoat"), CardLoader.GetCardByName("Bullfrog") });
foreach (CardInfo card in SaveManager.SaveFile.ascensionData.currentRun.playerDeck.Cards)
{
    Console.WriteLine(card.name);
}
