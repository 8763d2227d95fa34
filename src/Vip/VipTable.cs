/*
 * VipInfo maps a user's VIP row, six database columns in order, and carries the same fields as
 * JSON. VipData is one grade row of the VipTable XML. VipTable stores those rows keyed by Vip_ID,
 * for both client and server.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

using Evdebex.Database;
using Evdebex.Xml;
using MaldivesUnity.LitJson;

namespace Evdebex.Vip
{
    /// <summary>
    /// A user's VIP grade, whether it is equipped, and which of its options are unlocked.
    /// </summary>
    [DatabaseResult]
    public class VipInfo
    {
        /// <summary>
        /// The DatabaseColumn numbers run from 1 to 6 down the class.
        /// </summary>
        [DatabaseColumn(1)]
        [JsonAttrib(Name = "Vip_ID")]
        public int Vip_ID { get; set; }

        [DatabaseColumn(2)]
        [JsonAttrib(Name = "is_equipped")]
        public bool is_equipped { get; set; }

        /// <summary>
        /// Each option has its own flag: option1 to option3 and premium unlock separately.
        /// </summary>
        [DatabaseColumn(3)]
        [JsonAttrib(Name = "option1_unlock")]
        public bool option1_unlock { get; set; }

        [DatabaseColumn(4)]
        [JsonAttrib(Name = "option2_unlock")]
        public bool option2_unlock { get; set; }

        [DatabaseColumn(5)]
        [JsonAttrib(Name = "option3_unlock")]
        public bool option3_unlock { get; set; }

        [DatabaseColumn(6)]
        [JsonAttrib(Name = "premium_unlock")]
        public bool premium_unlock { get; set; }
    }

    public class VipData
    {
        [XmlAttribute("Vip_ID")]
        public int Vip_ID;

        [XmlAttribute("Name")]
        public string Name;
    }

    [XmlRoot("VipTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class VipContainer
    {
        /// <summary>
        /// The &lt;VipData&gt; list shares its name with the class; each row in it is a
        /// &lt;Data&gt; element.
        /// </summary>
        [XmlArray("VipData"), XmlArrayItem("Data", typeof(VipData))]
        public List<VipData> items;
    }

    /// <summary>
    /// The VIP grades, keyed by Vip_ID.
    /// </summary>
    public class VipTable : KeyedTable<int, VipData, VipContainer, VipTable>
    {
        protected override bool Build(ref string message, VipContainer container, bool checkValidity)
        {
            // A repeated Vip_ID fails the load and leaves the earlier grades stored.
            return Build(ref message, container.items, vip => vip.Vip_ID, "Vip_ID");
        }
    }
}
