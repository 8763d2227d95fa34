using System;

namespace Evdebex.Xml
{
    /// <summary>
    /// Put on a table's container: the sides that load it, and whether it is assembled from one
    /// file per language.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class XmlOptionAttribute : Attribute
    {
        public UsingFlags Flags { get; private set; }
        public bool Localized { get; private set; }

        public XmlOptionAttribute(UsingFlags flags, bool localized = false)
        {
            Flags = flags;
            Localized = localized;
        }
    }
}
