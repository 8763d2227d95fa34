/*
 * Loads the side's tables into their static stores one after another and joins the results with
 * &=. Unlike &&, this still evaluates every later call after one fails. All calls append to the
 * same message. GameItemTable and ShopPurchaseTable are built with Build(ref message) alone,
 * taking no folder, side or checkValidity. They therefore run whatever side is loading, right
 * after the tables listed above them.
 */
using Evdebex.BlackGoldIncome;
using Evdebex.Clan;
using Evdebex.Coach;
using Evdebex.Constants;
using Evdebex.CostumeSet;
using Evdebex.ExtraIncome;
using Evdebex.GameCustomData;
using Evdebex.GameItem;
using Evdebex.GearPreset;
using Evdebex.MatchBot;
using Evdebex.MatchRound;
using Evdebex.Shop;
using Evdebex.Skill;
using Evdebex.Steal;
using Evdebex.Storytelling;
using Evdebex.StringTable;
using Evdebex.SuperRich;
using Evdebex.SystemMessage;
using Evdebex.Tutorial;
using Evdebex.Vip;

namespace Evdebex.Xml
{
    /// <summary>
    /// Loads every table of a side from one folder, in the order their Build methods look each
    /// other up.
    /// </summary>
    public static class TableLoader
    {
        /// <summary>
        /// Goes on after a failure, so message holds every table's result; true only when all
        /// succeeded.
        /// </summary>
        public static bool LoadAll(string folder, UsingFlags side, ref string message, bool checkValidity)
        {
            // Once any step returns false, &= keeps this false to the end.
            bool result = true;
            // A table added here must come after every table its Build reads, since those lookups
            // see only what earlier lines have stored.
            result &= ConstantTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= GameCustomTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= GearUpgradeTable.Instance.Load(folder, side, ref message, checkValidity);
            // Keyed by (int)Grade; two rows for one grade fail this table.
            result &= MatchResultGradeTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= ExtraIncomeTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= BlackGoldIncomeTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= CostumeSetTable.Instance.Load(folder, side, ref message, checkValidity);
            // Qualified because inside Evdebex.Xml a bare StringTable names the
            // Evdebex.StringTable namespace, not the class.
            result &= StringTable.StringTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= BannedWordTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= CoachTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= CostumeItemTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= ConsumeItemTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= GearItemTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= ShopItemTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= ItemTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= GearMaterialTable.Instance.Load(folder, side, ref message, checkValidity);
            // Placed after ItemTable and GearMaterialTable, the last item tables loaded before it.
            result &= GameItemTable.Instance.Build(ref message);
            result &= GearOptionTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= GearsPresetTable.Instance.Load(folder, side, ref message, checkValidity);
            // Reads SkillTable.xml from folder, by the default file name.
            result &= SkillTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= ClanAttendRewardTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= StealTable.Instance.Load(folder, side, ref message, checkValidity);
            // A container whose XmlOption leaves out the side makes Load return true without
            // reading a file or adding a line. TutorialContainer is marked Client only.
            result &= TutorialTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= StorytellingTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= SystemMessageTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= SuperRichTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= SuperRichMissionTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= InAppPurchaseTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= CRMConditionTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= ShopTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= ShopOrderTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= RotationShopTable.Instance.Load(folder, side, ref message, checkValidity);
            // For a keyed table, the line "Build Success : RotationProductTable.xml, N items"
            // comes from KeyedTable's Build. Load then finds message grown and adds no second
            // line.
            result &= RotationProductTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= BoxProductTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= OtherProductTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= GoldProductTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= CashProductTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= CRMProductTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= SubScriptionProductTable.Instance.Load(folder, side, ref message, checkValidity);
            // Comes after all seven product tables.
            result &= ShopPurchaseTable.Instance.Build(ref message);
            result &= VipTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= CostumeSetPresetTable.Instance.Load(folder, side, ref message, checkValidity);
            result &= MatchBotTable.Instance.Load(folder, side, ref message, checkValidity);
            // Calling LoadAll again without Release on each table fails every keyed table whose
            // file repeats a stored key, because Build adds to the existing static store.
            return result;
        }
    }
}
