// Plain stand-ins for what the plugin calls of Unity, BepInEx and the game (DiskCardGame),
// which can't be had here: just enough for the plugin to build and run.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour { }
}

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string GUID, string Name, string Version) { }
    }

    public class BaseUnityPlugin : UnityEngine.MonoBehaviour { }
}

namespace DiskCardGame
{
    public class CardInfo
    {
        public string name;
    }

    public static class CardLoader
    {
        public static CardInfo GetCardByName(string name)
        {
            return new CardInfo { name = name };
        }
    }

    public class DeckInfo
    {
        public List<CardInfo> Cards = new List<CardInfo>();

        public void AddCard(CardInfo card)
        {
            Cards.Add(card);
        }
    }

    public class RunState
    {
        public DeckInfo playerDeck = new DeckInfo();
    }

    public class AscensionSaveData
    {
        public RunState currentRun;

        // Starts a new run whose deck holds the given cards.
        public void NewRun(List<CardInfo> starterDeck)
        {
            currentRun = new RunState();
            foreach (CardInfo card in starterDeck)
            {
                currentRun.playerDeck.AddCard(card);
            }
        }
    }

    public class SaveFile
    {
        public AscensionSaveData ascensionData = new AscensionSaveData();
    }

    public static class SaveManager
    {
        public static SaveFile SaveFile = new SaveFile();
    }
}
