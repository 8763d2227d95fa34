/*
 * Root object that the XML loader fills from a GearTable document, collecting each Gears element
 * under GearItems as a GearItemData.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex.Xml;

namespace Evdebex.GameItem
{
    [XmlRoot("GearTable")]
    [XmlOption((UsingFlags.Client | UsingFlags.Server))]
    public class GearItemContainer
    {
        [XmlArray("GearItems"), XmlArrayItem("Gears", typeof(GearItemData))]
        public List<GearItemData> items { get; set; }
    }
}
