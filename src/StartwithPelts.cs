/*
 * Replaces the starting deck of each new ascension run with cards listed one per line in a
 * StarterDeck.txt file. Awake applies every Harmony patch in the assembly, so the postfix below
 * runs only after Awake. Each time AscensionSaveData.NewRun finishes, the postfix picks the file,
 * reads it and rebuilds the run's player deck.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;


using BepInEx;
using DiskCardGame;
using HarmonyLib;
using UnityEngine;

namespace CustomStarter
{
    [BepInPlugin(pluginGuid, pluginName, pluginVersion)]
    public class StartwithPelts : BaseUnityPlugin
    {
        public const string pluginGuid = "inscryption.CustomStarter";
        public const string pluginName = "Custom Starter Decks";
        public const string pluginVersion = "1.1.0";

        public void Awake()
        {
            harmony.PatchAll();
        }

        /// <summary>
        /// Static, so it exists before Awake calls PatchAll; its ID is pluginGuid.
        /// </summary>
        private static Harmony harmony = new Harmony(pluginGuid);

        [HarmonyPatch(typeof(AscensionSaveData), "NewRun")]
        public class newrunpatcher
        {
            [HarmonyPostfix]
            public static void NewRun_CustomStarter()
            {
                string execpath1 = Directory.GetCurrentDirectory();
                
                // CodeBase is a URI; its LocalPath is the plugin DLL's plain path on every system.
                string path =  Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
                
                string deckpath = Path.Combine(execpath1, "StarterDeck.txt");
                string deckpath2 = Path.Combine(path, "StarterDeck.txt");
                string usedpath = null;
                
                // The copy beside the plugin DLL wins; the working-directory copy is only a
                // fallback.
                if (File.Exists(deckpath2))
                {
                    usedpath = deckpath2;
                }
                else
                {
                    if (File.Exists(deckpath))
                    {
                        usedpath = deckpath;
                    }
                }
                
                // With neither file present usedpath stays null, File.Exists(null) is false, and
                // the run keeps its default deck.
                if (File.Exists(usedpath))
                {
                    string[] deck = File.ReadAllLines(usedpath);
                    // The check is exact and case-sensitive: "Disable" would be treated as a card
                    // name.
                    if (deck.Length == 0 || deck[0].Equals("disable") || deck[0].Equals("disabled"))
                    {
                        return;
                    }
                    // The deck is emptied first, so it holds only the file's cards, in file order,
                    // and a repeated line adds another copy.
                    SaveManager.SaveFile.ascensionData.currentRun.playerDeck = new DeckInfo();
                    List<string> DeckList = new List<string>(deck);

                    foreach (string cardname in DeckList)
                    {
                        AddCard(cardname);
                    }
                }
            }



            internal static void AddCard(string cardname)
            {
                // Lines are passed on as written, with no trimming and no skipping of blank lines.
                SaveManager.SaveFile.ascensionData.currentRun.playerDeck.AddCard(CardLoader.GetCardByName(cardname));
            }
        }
    }
}
