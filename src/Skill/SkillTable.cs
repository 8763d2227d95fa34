/*
 * Reads the SkillTable XML, whose <Skills> list holds <Skill> rows, into SkillItemData and stores
 * the rows keyed by the Skill_ID attribute. GetSkillItemData looks one up.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex.Xml;

namespace Evdebex.Skill
{
    [XmlRoot("SkillTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class SkillContainer
    {
        [XmlArray("Skills"), XmlArrayItem("Skill", typeof(SkillItemData))]
        public List<SkillItemData> items { get; set; }
    }

    public class SkillItemData
    {
        /// <summary>
        /// The Skill_ID attribute lands in SkillID, which Build uses as the key.
        /// </summary>
        [XmlAttribute("Skill_ID")]
        public int SkillID;

        /// <summary>
        /// The string-table key of the skill's name.
        /// </summary>
        [XmlAttribute("Name")]
        public string Name;
    }

    /// <summary>
    /// Skills keyed by Skill_ID.
    /// </summary>
    public class SkillTable : KeyedTable<int, SkillItemData, SkillContainer, SkillTable>
    {
        protected override bool Build(ref string message, SkillContainer container, bool checkValidity)
        {
            // A repeated Skill_ID fails the load.
            return Build(ref message, container.items, skill => skill.SkillID, "Skill_ID");
        }

        /// <summary>
        /// null for an unknown skill.
        /// </summary>
        public SkillItemData GetSkillItemData(int skillId)
        {
            // Get returns nothing for a missing key, whereas the indexer throws
            // KeyNotFoundException.
            return Get(skillId);
        }
    }
}
