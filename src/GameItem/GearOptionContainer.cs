/*
 * Root object that the XML loader fills from a GearTable document, collecting each Option element
 * under GearOptions as a GearOption.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex.Xml;

namespace Evdebex.GameItem
{
    [XmlRoot("GearTable")]
    [XmlOption((UsingFlags.Client | UsingFlags.Server))]
    public class GearOptionContainer
    {
        [XmlArray("GearOptions"), XmlArrayItem("Option", typeof(GearOption))]
        public List<GearOption> items { get; set; }
    }
}
