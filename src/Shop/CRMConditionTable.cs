/*
 * Loads CRM condition rows from XML and answers which rows apply to a given condition category,
 * tier and value. Build files every row into a static map keyed by ConditionType, keeping file
 * order within each list. GetCRMConditionData filters one category's list by tier range and by
 * either an exact value or a value range. CRMConditionInfo is a separate result shape for a
 * six-column database row. Build appends to the lists without emptying them, so rows from an
 * earlier load remain unless Release runs first.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Evdebex;
using System;
using Evdebex.Database;
using Evdebex.Xml;

namespace Evdebex.Shop
{
    [XmlRootAttribute( "CRMConditionTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class CRMConditionContainer
    {
        [XmlArray("CRMCondition")]
        [XmlArrayItem("Data", typeof(CRMConditionData))]
        public List<CRMConditionData> items { get; set; }
    }

    public class CRMConditionData
    {
        [XmlAttribute("ProductID")]
        public int ProductID {get;set;}
        [XmlAttribute("InAppID")]
        public string InAppID {get;set;}
        [XmlAttribute("ConditionType")]
        public CRMConditionCategory ConditionType {get;set;}
        [XmlAttribute("Desc")]
        public string Desc {get;set;}
        [XmlAttribute("Value")]
        public int Value {get;set;}
        [XmlAttribute("MaxValue")]
        public int MaxValue {get;set;}
        [XmlAttribute("ResetTime")]
        public int ResetTime {get;set;}
        [XmlAttribute("MinTier")]
        public int MinTier {get;set;}
        [XmlAttribute("MaxTier")]
        public int MaxTier {get;set;}
    }

    /// <summary>
    /// Columns are bound by ordinal 1 to 6; only the first three also carry a LitJson name.
    /// </summary>
    [DatabaseResult]
    public class CRMConditionInfo
    {
        [DatabaseColumn(1)]
        [MaldivesUnity.LitJson.JsonAttrib(Name = "crm_id")]
        public int crm_id {get ;set;}
        [DatabaseColumn(2)]
        [MaldivesUnity.LitJson.JsonAttrib(Name = "buy")]
        public bool buy {get; set;}
        [DatabaseColumn(3)]
        [MaldivesUnity.LitJson.JsonAttrib(Name = "expired_date")]
        public DateTime expired_date {get; set;}
        [DatabaseColumn(4)]
        public DateTime reset_date {get ;set;}
        [DatabaseColumn(5)]
        public int category {get; set;}
        [DatabaseColumn(6)]
        public int order {get; set;}
    }
    public class CRMConditionTable : BaseTable<int, CRMConditionData, CRMConditionContainer, CRMConditionTable>
    {
        /// <summary>
        /// Static, so it outlives any one table instance; Release empties it before the next Build.
        /// </summary>
        static Dictionary<CRMConditionCategory, List<CRMConditionData>> crmConditionTabTable = new Dictionary<CRMConditionCategory, List<CRMConditionData>>(); 
        
        protected override bool Build(ref string message, CRMConditionContainer container, bool checkValidity)
        {
            foreach (CRMConditionData condition in container.items)
            {  
                // A category seen for the first time gets a fresh list, and later rows with the
                // same ConditionType append to it, so duplicate rows are kept rather than
                // rejected.
                if(crmConditionTabTable.ContainsKey(condition.ConditionType))
                {
                    crmConditionTabTable[condition.ConditionType].Add(condition);
                }
                else
                {
                    crmConditionTabTable.Add(condition.ConditionType, new List<CRMConditionData>());
                    crmConditionTabTable[condition.ConditionType].Add(condition);
                }

            }
			
			// This Build never returns false.
			message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, items.Count);
			return true;
        }
        
        /// <summary>
        /// Returns null when the category has no rows at all, but an empty list when it has rows
        /// and none match, so callers must handle both. Tier must lie within MinTier..MaxTier, both
        /// ends inclusive, for every row.
        /// </summary>
        public List<CRMConditionData> GetCRMConditionData(CRMConditionCategory cate, int tier, long value = 0)
        {
            if(!crmConditionTabTable.ContainsKey(cate))
                return null;
                
            List<CRMConditionData> ConditionDatas = new List<CRMConditionData>();
            foreach(CRMConditionData data in crmConditionTabTable[cate])
            {
                // A MaxValue of 0 makes the row match one exact value: with Value 10 and tiers
                // 1..5, value 10 at tier 3 matches and value 11 does not.
                if(data.MaxValue == 0)
                {
                    if(data.Value == value && (tier >= data.MinTier && data.MaxTier >= tier))
                    {
                        ConditionDatas.Add(data);
                    }
                }
                else
                {
                 // Otherwise value must fall in the inclusive range Value..MaxValue: with Value 10
                 // and MaxValue 20, values 10, 15 and 20 match and 21 does not.
                 if(value >= data.Value
                    && value <= data.MaxValue
                    && (tier >= data.MinTier
                    && data.MaxTier >= tier))
                 {
                     ConditionDatas.Add(data);
                 }   
                } 
                
            }
            
            return ConditionDatas;
        }
        
        /// <summary>
        /// Clears items and the static category map.
        /// </summary>
        public override void Release()
        {
            crmConditionTabTable.Clear();
            items.Clear();
        }
    }
}
