/*
 * Describes the server-only bot table. Each bot's profile, preset ids, skill ids and stat levels
 * come from XML attributes, and the comma-separated sets are parsed into lists on first read and
 * then cached. The equipped glove and sub gloves are built from GearsPresetTable on first read, so
 * that table must be loaded by then. Costumes and stats are not read from XML: InitCostumeSetInfo
 * and InitStat fill them, and GearSlot and vip stay null until assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using Evdebex.Clan;
using Evdebex.CostumeSet;
using Evdebex.GameItem;
using Evdebex.GearPreset;
using Evdebex.Skill;
using Evdebex.Stat;
using Evdebex.Vip;
using Evdebex.Xml;

namespace Evdebex.MatchBot
{
    /// <summary>
    /// Only server loading reads this table.
    /// </summary>
    [XmlRoot("MatchBotTable")]
    [XmlOption(UsingFlags.Server)]
    public class MatchBotContainer
    {
        [XmlArray("MatchBot"), XmlArrayItem("Data", typeof(MatchBotData))]
        public List<MatchBotData> items;

        /// <summary>
        /// The costume set rows sit in a second array of the same file.
        /// </summary>
        [XmlArray("CostumeSet"), XmlArrayItem("Data", typeof(MatchBotCostumeSetData))]
        public List<MatchBotCostumeSetData> costumeItems;
    }

    /// <summary>
    /// One bot: its profile, leader score, presets, skills and stat levels. MatchBotTable.Build
    /// checks its references and fills the parts built from them.
    /// </summary>
    public class MatchBotData
    {
        [XmlAttribute("Botidx")]
        public int Botidx;
        [XmlAttribute("Name")]
        public string Name;
        [XmlAttribute("Level")]
        public int Level;
        [XmlAttribute("NationailityType")]
        public string NationailityType;
        [XmlAttribute("ThumbnailURL")]
        public string ThumbnailURL;
        [XmlAttribute("ProfileMessage")]
        public string ProfileData_Message;
        [XmlAttribute("IsShow")]
        public bool IsShow;
        [XmlAttribute("LeaderScore")]
        public int _leaderScore;
        [XmlAttribute("DivisionGrade")]
        public int _divisionGrade;
        [XmlAttribute("GoldMax")]
        public long GoldMax;

        [XmlAttribute("GloveMainPresetId")]
        public int GloveMainPresetId;
        [XmlAttribute("CostumeSetPresetId")]
        public int CostumeSetPresetId;

        [XmlAttribute("Vipid")]
        public int Vipid;
        [XmlAttribute("Grade1")]
        public bool grade1;
        [XmlAttribute("Grade2")]
        public bool grade2;
        [XmlAttribute("Grade3")]
        public bool grade3;
        [XmlAttribute("Premium")]
        public bool Premium;

        /// <summary>
        /// The -1 initializers stay when the attribute is absent, since the serializer only
        /// overwrites attributes it finds.
        /// </summary>
        [XmlAttribute("SuperRich_House")]
        public int SuperRich_House = -1;
        [XmlAttribute("SuperRich_Vehicle")]
        public int SuperRich_Vehicle = -1;
        [XmlAttribute("SuperRich_Staff")]
        public int SuperRich_Staff = -1;

        /// <summary>
        /// Sub glove preset ids, skill ids and stat levels (in StatType order from POWER_JAB),
        /// each separated by commas.
        /// </summary>
        [XmlAttribute("SubGlovePresetSet")]
        public string _SubGlovePresetSet;
        [XmlAttribute("SkillSet")]
        public string _SkillSet;
        [XmlAttribute("StatLevelSet")]
        public string _StatLevelSet;

        /// <summary>
        /// These caches stay null until the matching property is first read, and are not rebuilt if
        /// the source string or preset id changes afterward.
        /// </summary>
        private List<int> _subGlovePresets;
        private List<SkillItem> _skills;
        private GearItem _equippedGlove;
        private List<GearItem> _equippedSubGears;

        [XmlIgnore]
        public List<int> subGlovePresets
        {
            get { return _subGlovePresets ?? (_subGlovePresets = ParseSet(_SubGlovePresetSet)); }
        }

        [XmlIgnore]
        public List<SkillItem> skills
        {
            // Each listed skill id becomes a level 1 skill; for example, "101,102" gives two
            // skills at level 1.
            get { return _skills ?? (_skills = ParseSet(_SkillSet).ConvertAll(id => new SkillItem { Skill_ID = id, Skill_Level = 1 })); }
        }

        [XmlIgnore]
        public GearSlotItem GearSlot;
        [XmlIgnore]
        public VipInfo vip;
        [XmlIgnore]
        public StatData Stats;
        [XmlIgnore]
        public List<StatItem> statList;
        [XmlIgnore]
        public CostumeSetInfoExt costumeSetInfo;
        /// <summary>
        /// Empty until InitCostumeSetInfo runs.
        /// </summary>
        [XmlIgnore]
        public List<InventoryItem> costumes = new List<InventoryItem>();
        [XmlIgnore]
        public List<ClanSkillItem> clanSkills = new List<ClanSkillItem>();
        [XmlIgnore]
        public List<SkillSlotItem> skillslotlist = new List<SkillSlotItem>();

        /// <summary>
        /// The glove of the main preset; bot gloves use the item id as their serial number.
        /// </summary>
        [XmlIgnore]
        public GearItem equippedGlove
        {
            // The preset's glove is built once and then shared by equippedGlove and every
            // gearitemlist.
            get { return _equippedGlove ?? (_equippedGlove = GearsPresetTable.Instance.Get(GloveMainPresetId).ToGloveItem()); }
        }

        [XmlIgnore]
        public List<GearItem> equippedSubGears
        {
            get { return _equippedSubGears ?? (_equippedSubGears = subGlovePresets.ConvertAll(id => GearsPresetTable.Instance.Get(id).ToGloveItem())); }
        }

        [XmlIgnore]
        public List<GearItem> gearitemlist
        {
            // Builds a new list on each read, with the main glove first and the sub gloves after
            // it in listed order.
            get { return new List<GearItem> { equippedGlove }.Concat(equippedSubGears).ToList(); }
        }

        [XmlIgnore]
        public List<GearSlotItem> gearSlotlist
        {
            // Wraps GearSlot as it is, so the list holds null until GearSlot is set.
            get { return new List<GearSlotItem> { GearSlot }; }
        }

        [XmlIgnore]
        public List<VipInfo> viplist
        {
            get { return new List<VipInfo> { vip }; }
        }

        /// <summary>
        /// Dresses the bot in the preset's costumes; a bot without a preset wears none.
        /// </summary>
        public void InitCostumeSetInfo(CostumeSetInfoExt preset)
        {
            costumeSetInfo = preset;
            // Each preset item id serves as both serial number and item id; for example,
            // "3001,3002" gives two costumes with sn 3001 and 3002.
            costumes = preset == null ? new List<InventoryItem>() : preset.ItemIds.ConvertAll(id => new InventoryItem { sn = id, id = id });
        }

        /// <summary>
        /// Fills Stats and statList from the stat levels; the stats past the listed ones are left out.
        /// </summary>
        public void InitStat()
        {
            List<int> levels = ParseSet(_StatLevelSet);
            // A fresh StatData on each call drops the levels set by an earlier call.
            Stats = new StatData();
            for (int i = 0; i < levels.Count; i++)
            {
                // The position is cast to StatType; for example, "3,5" sets the first StatType to
                // 3 and the second to 5.
                Stats.UpdateStat((StatType)i, levels[i]);
            }
            // statList is rebuilt from Stats each time InitStat runs.
            statList = Stats.Values.ToList();
        }

        private static List<int> ParseSet(string set)
        {
            // A null or empty set gives an empty list. Any piece that is not an integer, such as
            // the empty piece of "1,,2", makes int.Parse throw.
            return string.IsNullOrEmpty(set) ? new List<int>() : set.Split(',').Select(int.Parse).ToList();
        }
    }
}
