/*
 * Loads every table in a data folder for both client and server use, prints the load report, and
 * stops with exit code 1 if loading failed. Only after a successful load does it query the string,
 * banned-word, item, preset and shop tables, two glove level-up formulas, the leader score formula
 * and the bot table, because each Instance used here reads the loaded data.
 */
using System;
using System.Collections.Generic;
using Evdebex.Common;
using Evdebex.DivisionLeague;
using Evdebex.GameItem;
using Evdebex.GearPreset;
using Evdebex.MatchBot;
using Evdebex.MatchRound;
using Evdebex.Shop;
using Evdebex.StringTable;
using Evdebex.Xml;

namespace Evdebex.Example
{
    /// <summary>
    /// Does the host's part: loads the tables of data/ and calls a few of them.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // The first argument, if given, names the folder; otherwise data is read relative to
            // the working directory.
            string folder = args.Length > 0 ? args[0] : "data";
            string message = string.Empty;
            // message collects the report lines of every table, on success or failure, and is
            // printed before the result is checked.
            bool loaded = TableLoader.LoadAll(folder, UsingFlags.Client | UsingFlags.Server, ref message, true);
            Console.Write(message);
            if (!loaded)
            {
                return 1;
            }

            Console.WriteLine("String Common_Ok (ko_KR): " + StringTable.StringTable.Instance.GetItem("Common_Ok", LangId.ko_KR));
            Console.WriteLine("Banned word masked: " + BannedWordTable.Instance.Replace("you are a fool"));
            Console.WriteLine("Item 1002 (a glove) rarity: " + GameItemTable.Instance.GetGear(1002).rarity);
            Console.WriteLine("Preset 1 glove:\n" + GearsPresetTable.Instance.Get(1).ToGloveItem());
            Console.WriteLine("Shop product 2001 price: " + ShopPurchaseTable.Instance.GetPurchaseData(2001).priceAmount);
            Console.WriteLine("Glove 1001 Lv1 fed a Lv2 1001, exp/price: " + CommonLogicFunc.GetGloveLevelUpExp(new GearItem { id = 1001, level = 1 }, new GearItem { id = 1001, level = 2 }) + "/" + CommonLogicFunc.GetGloveLevelUpPrice(new GearItem { id = 1001, level = 1 }, new GearItem { id = 1001, level = 2 }));
            Console.WriteLine("Leader score, attack won by S against 100 more: " + CommonLogicFunc.CalcLeaderScore(true, true, 1000, 1100, 0, 0, 1, CommonLogicFunc.GetMatchResultScore(MatchResultGrade.S)));

            var found = new List<SearchUserProfile>();
            // PickBotData adds profiles near 300 trophies to found; the next line takes the first
            // of them and narrows its long MemberIdx to int.
            MatchBotTable.Instance.PickBotData(300, ref found);
            var bot = MatchBotTable.Instance.GetBotProfile((int)found[0].MemberIdx, 5, 300);
            Console.WriteLine("Bot picked near 300 trophies: " + bot.UserName + " (" + bot.SCORE + ")");
            return 0;
        }
    }
}
