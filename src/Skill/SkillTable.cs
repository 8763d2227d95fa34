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
    public class SkillTable : BaseTable<int, SkillItemData, SkillContainer, SkillTable>
    {
        protected override bool Build(ref string message, SkillContainer container, bool checkValidity)
        {
            foreach (var skill in container.items)
            {
                if (items.ContainsKey(skill.SkillID))
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += string.Format("  [Cause: Skill_ID:{0} is Duplicate!]\n", skill.SkillID);
                    return false;
                }
                items.Add(skill.SkillID, skill);
            }
            message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, items.Count);
            return true;
        }

        public override void Release()
        {
            items.Clear();
        }

        /// <summary>
        /// null for an unknown skill.
        /// </summary>
        public SkillItemData GetSkillItemData(int skillId)
        {
            return Get(skillId);
        }
    }
}
