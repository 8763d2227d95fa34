/*
 * Maps an element's ID and Item attributes to a key and its text.
 */
namespace Evdebex.StringTable
{
    using System.Xml.Serialization;
    public class StringItem
    {
        [XmlAttribute("ID")]
        public string Key;

        [XmlAttribute("Item")]
        public string Item;
    }
}
