using System;
using Evdebex.GameItem;
using Evdebex.GearPreset;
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
            string folder = args.Length > 0 ? args[0] : "data";
            string message = string.Empty;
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
            return 0;
        }
    }
}
