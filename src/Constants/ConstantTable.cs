/*
 * Reads the balance constants into a store keyed by ConstantsType that holds each bare Value, not
 * the row. Build adds rows in file order and fails on the first duplicate type, reporting it in
 * message. Release empties the store.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex.Xml;

namespace Evdebex.Constants
{
    [XmlRoot("ConstantTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class ConstantContainer
    {
        [XmlArray("Constants"), XmlArrayItem("Constant", typeof(ConstantData))]
        public List<ConstantData> items { get; set; }
    }

    /// <summary>
    /// One balance value, keyed by its ConstantsType member name.
    /// </summary>
    public class ConstantData
    {
        [XmlAttribute("Type")]
        public ConstantsType Type;

        [XmlAttribute("Value")]
        public double Value;
    }

    /// <summary>
    /// The balance values. Its store is that of BaseTable&lt;ConstantsType, double&gt;, through
    /// which the formulas read it.
    /// </summary>
    public class ConstantTable : BaseTable<ConstantsType, double, ConstantContainer, ConstantTable>
    {
        protected override bool Build(ref string message, ConstantContainer container, bool checkValidity)
        {
            foreach (var constant in container.items)
            {
                // A repeated Type fails the whole build, and rows added before it stay in items.
                // For example, with rows A, B, A the store keeps A and B when false is returned.
                if (items.ContainsKey(constant.Type))
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += string.Format("  [Cause: Type:{0} is Duplicate!]\n", constant.Type);
                    return false;
                }
                items.Add(constant.Type, constant.Value);
            }
            message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, items.Count);
            return true;
        }

        /// <summary>
        /// Clearing lets a later Build start empty, so a reload does not meet its own earlier types
        /// as duplicates.
        /// </summary>
        public override void Release()
        {
            items.Clear();
        }
    }
}
