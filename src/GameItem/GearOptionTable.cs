/*
 * Indexes gear option definitions by group ID and then by option ID in a static two-level
 * dictionary shared by all uses of the table. It also turns an option's type and parameter into
 * display text through the string table. Build fills the index from the XML container and rejects
 * the whole table on the first unparsable value list or the first duplicate ID within a group.
 * GearOption.ParseOptionId depends on GetOption for its lookups.
 */
using System;
using System.Collections.Generic;
using Evdebex.StringTable;
using Evdebex.Xml;
using Evdebex.Skill;
using Evdebex.Stat;

namespace Evdebex.GameItem
{
    public class GearOptionTable : BaseTable<int, GearOption, GearOptionContainer, GearOptionTable>
    {
        //// key : groupID, value : Optionlist
        private static Dictionary<int, Dictionary<int, GearOption>> items;
        public static Dictionary<int, Dictionary<int, GearOption>> Items { get { return items; } }

        /// <summary>
        /// A failed build returns with the groups added so far still in the static index. The
        /// success count is the number of groups, not options: options (1,1), (1,2) and (2,1)
        /// report 2 items.
        /// </summary>
        protected override bool Build(ref String message, GearOptionContainer container, bool checkValidity)
        {
            items = new Dictionary<int, Dictionary<int, GearOption>>();

            foreach (GearOption item in container.items)
            {
                try
                {
                    // Reading OptionValues forces the parse and caches the result, so later reads
                    // return the cached list without parsing again.
                    _ = item.OptionValues; // 값을 파싱 할수 있는지 확인
                }
                catch(Exception)
                {
                    message += string.Format("Build Failed : {0} \n", XmlFileName);
                    message += string.Format("  [Cause : invalid Option Value : {0}]\n", item.ID);
                    return false;
                }

                // 키가 없으면 만들고
                if (items.ContainsKey(item.OptionGroupID) == false)
                {
                    items.Add(item.OptionGroupID, new Dictionary<int, GearOption>());
                }

                // Exception that a given key already exists
                if (items[item.OptionGroupID].ContainsKey(item.ID) == false)
                {
                    items[item.OptionGroupID].Add(item.ID, item);
                }
                else
                {
                    message += String.Format("Build Failed : {0} \n", XmlFileName);
                    message += String.Format("  [Cause : Duplicated Key : {0}]\n", item.ID);
                    return false;
                }
            }

            message += String.Format("Build Success : {0}, {1} items\n", XmlFileName, items.Count);
            return true;
        }

        public override void Release()
        {
            if (items != null)
            {
                foreach (KeyValuePair<int, Dictionary<int, GearOption>> optionGroup in items)
                {
                    if (optionGroup.Value != null)
                    {
                        optionGroup.Value.Clear();
                    }
                }
                items.Clear();
            }
        }

        /// <summary>
        /// Returns null for an unknown group or option, or before Build has run, rather than
        /// throwing.
        /// </summary>
        public GearOption GetOption(int groupId, int optionId)
        {
            if (items != null && Items.Count > 0 && items.ContainsKey(groupId))
            {
                if (items[groupId] != null && items[groupId].Count > 0 && items[groupId].ContainsKey(optionId))
                {
                    return items[groupId][optionId];
                }
            }
            return null;
        }

        public Dictionary<int, GearOption> GetOptionGroup(int groupId)
        {
            if (items != null && Items.Count > 0 && items.ContainsKey(groupId))
            {
                return items[groupId];
            }
            return null;
        }

        public string GetOptionName(GearOptionType optionType, string optionParam)
        {
            switch (optionType)
            {
                case GearOptionType.STAT:
                    {
                        // STAT parameters must be integers, and int.Parse throws otherwise. The
                        // key uses the StatType member's name, or the bare number when no member
                        // matches.
                        StatType statType = (StatType)int.Parse(optionParam);
                        return Evdebex.StringTable.StringTable.Instance.GetItem(string.Format("Common_StatsName_{0}", statType));
                    }

                case GearOptionType.SKILL:
                    {
                        // SKILL parameters are skill IDs; an unknown skill yields an empty string
                        // rather than a string-table lookup.
                        SkillItemData item = SkillTable.Instance.Get(int.Parse(optionParam));
                        if (item != null)
                        {
                            return Evdebex.StringTable.StringTable.Instance.GetItem(item.Name);
                        }
                    }
                    return string.Empty;

                default:
                    {
                        // Other types use a fixed key from GetStringID; STAT and SKILL never reach
                        // it from here.
                        return Evdebex.StringTable.StringTable.Instance.GetItem( GetStringID(optionType) );
                    }
            }
        }

        /// <summary>
        /// Maps option types to string-table keys; unlisted types return null.
        /// </summary>
        public string GetStringID(GearOptionType type)
        {
            switch (type)
            {
                case GearOptionType.EXP: return "Common_GlovesOptionName_ExpUp";
                case GearOptionType.GOLD: return "Common_GlovesOptionName_GoldUp";
                case GearOptionType.RAGE_GAIN: return "Common_GlovesOptionName_RageUp";
                case GearOptionType.RESIST_GROGGY: return "Common_GlovesOptionName_GroggyResist";
                case GearOptionType.DOWN_LOSS: return "Common_GlovesOptionName_DOWN_LOSS";
                case GearOptionType.MEGAPUNCH_DEFENSE: return "Common_GlovesOptionName_MegaPunchDefense";
                case GearOptionType.GLOVE_LEVELUP_BONUS: return "Common_GlovesOptionName_LevelUpBonus";
                case GearOptionType.SKILL: return "Common_GlovesOptionName_Skill";
            }
            return null;
        }
    }
}
