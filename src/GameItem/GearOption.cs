/*
 * Describes one gear option definition loaded from XML: its group and ID, its kind of effect, a
 * text parameter and a comma-separated list of per-level values. Stored gear identifies an option
 * by a 64-bit ID that packs group and option ID; MakeOptionId builds it, and ParseOptionId
 * reverses it and fetches the definition from GearOptionTable. Init attaches an effect callback
 * and parses the parameter, and Apply does nothing before Init has run. Level values are parsed
 * lazily on the first read of OptionValues.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using Evdebex.Xml;

namespace Evdebex.GameItem
{
    public class GearOption
    {
        /// <summary>
        /// Gear Option 의 id Field
        /// 그룹 + iD 로 생성
        /// </summary>
        [XmlAttribute("OptionGroup_ID")]
        public int OptionGroupID { get; set; }

        [XmlAttribute("Option_Weight")]
        public int OptionWeight { get; set; }

        [XmlAttribute("Option_ID")]
        public int ID { get; set; }

        [XmlAttribute("Name")]
        public string Name { get; set; }

        [XmlAttribute("Option_String_ID")]
        public string StringID { get; set; }

        [XmlAttribute("Option_Kind_Type_ID")]
        public GearOptionGroupType GroupType { get; set; }

        [XmlAttribute("Type_ID")]
        public GearOptionType Type { get; set; }

        [XmlAttribute("Type_Param")]
        public string Param { get; set; }

        /// <summary>
        /// Set by ParseParam when Param is an integer; stays null for empty or non-numeric text.
        /// </summary>
        [XmlIgnore]
        public int? paramInt = null;

        [XmlAttribute("Value_Lv")]
        public string _optionValues { get; set; }

        [XmlAttribute("Option_Rarity")]
        public int Rarity;
        
        [XmlIgnore]
        private List<Int32> _values  = null;

        /// <summary>
        /// Comparison for List.Sort that orders options by GroupType only; ties have no defined
        /// order.
        /// </summary>
        public static int SortByGroupType(GearOption a, GearOption b)
        {
            return a.GroupType.CompareTo(b.GroupType);
        }

        public delegate void GearOptionFunc(object target, GearOption option, int levelIndex);

        [XmlIgnore]
        protected GearOptionFunc funcApply;

        public virtual void Init(GearOptionFunc func)
        {
            funcApply = func;
            ParseParam();
        }

        /// <summary>
        /// Does nothing until Init has supplied a callback; otherwise passes the target, this
        /// option and the level index to the callback.
        /// </summary>
        public virtual void Apply(object target, int levelIndex)
        {
            if (funcApply == null)
            {
                return;
            }
            funcApply(target, this, levelIndex);
        }

        public virtual void ParseParam()
        {
            int intOutput = 0;
            if (Int32.TryParse(Param, out intOutput))
            {
                paramInt = intOutput;
            }
        }

        /// <summary>
        /// Identity is group plus option ID, and every other field is ignored; GearItem matches its
        /// packed option IDs this way.
        /// </summary>
        public bool Equals(GearOption target)
        {
            if (target == null)
                return false;
            return (this.OptionGroupID == target.OptionGroupID && this.ID == target.ID);
        }

        /// <summary>
        /// Level indexes start at 1, so index 1 reads OptionValues[0]. An out-of-range index,
        /// including 0, returns 0; a value list that does not parse throws.
        /// </summary>
        public int GetValueFromLevelIndex(int levelIndex)
        {
            try
            {
                return OptionValues[levelIndex - 1];
            }
            catch (ArgumentOutOfRangeException)
            {
                return 0;
            }
        }

        [XmlIgnore]
        public List<Int32> OptionValues
        {
            get
            {
                // Parsed once and then cached. Values of 0 or below are dropped, so "10,0,30"
                // becomes [10, 30] and level index 2 reads 30.
                if (_values == null)
                {
                    _values = new List<Int32>();
                    try
                    {
                        string[] valuesStringList = _optionValues.Split(',');
                        foreach (var valueString in valuesStringList)
                        {
                            var value = Int32.Parse(valueString);
                            if (0 < value)
                            {
                                _values.Add(value);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Reset so the next read retries the parse. Any failure, including a null
                        // value string, surfaces as one wrapped exception that names the option ID
                        // and the raw text.
                        _values = null;
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine("[GearOption] Parsing Error: OptionValues");
                        sb.AppendFormat(" * ID: {0}\n", ID);
                        sb.AppendFormat(" * Value: {0}\n", _optionValues);
                        throw new Exception(sb.ToString(), e);
                    }
                }
                return _values;
            }
        }


        /// <summary>
        /// Packs the group into bytes 0 to 3 and the option ID into bytes 4 to 7, in BitConverter's
        /// machine byte order. On a little-endian machine, group 2 and option 5 give 5 × 2^32 + 2 =
        /// 21474836482.
        /// </summary>
        public static long MakeOptionId(int optionGroup, int optionId)
        {
            Byte[] optionGroupBytes = BitConverter.GetBytes(optionGroup);
            Byte[] optionIdBytes = BitConverter.GetBytes(optionId);
            Byte[] optionBytes = new Byte[optionGroupBytes.Length + optionIdBytes.Length];

            optionBytes[0] = optionGroupBytes[0];
            optionBytes[1] = optionGroupBytes[1];
            optionBytes[2] = optionGroupBytes[2];
            optionBytes[3] = optionGroupBytes[3];

            optionBytes[4] = optionIdBytes[0];
            optionBytes[5] = optionIdBytes[1];
            optionBytes[6] = optionIdBytes[2];
            optionBytes[7] = optionIdBytes[3];

            return BitConverter.ToInt64(optionBytes, 0);
        }

        /// <summary>
        /// Inverse of the two-int MakeOptionId on the same machine: bytes 0 to 3 become the group
        /// and bytes 4 to 7 the option ID.
        /// </summary>
        public static void ParseOptionId(long source ,out int optionGroup, out int optionId)
        {
            Byte[] sourceBytes = BitConverter.GetBytes(source);
            Byte[] optionGroupBytes = new Byte[4];
            Byte[] optionIdBytes = new Byte[4];

            optionGroupBytes[0] = sourceBytes[0];
            optionGroupBytes[1] = sourceBytes[1];
            optionGroupBytes[2] = sourceBytes[2];
            optionGroupBytes[3] = sourceBytes[3];

            optionIdBytes[0] = sourceBytes[4];
            optionIdBytes[1] = sourceBytes[5];
            optionIdBytes[2] = sourceBytes[6];
            optionIdBytes[3] = sourceBytes[7];

            optionGroup = BitConverter.ToInt32(optionGroupBytes, 0);
            optionId = BitConverter.ToInt32(optionIdBytes, 0);
        }


        public static long MakeOptionId(GearOption option)
        {
            // Group -1 with ID 0 maps to -1 instead of a packed value.
            if (option.OptionGroupID == -1 && option.ID == 0)
            {
                return -1;
            }
            return MakeOptionId(option.OptionGroupID, option.ID);
        }

        /// <summary>
        /// Returns null when the unpacked pair has no entry in GearOptionTable, including when that
        /// table is not built.
        /// </summary>
        public static GearOption ParseOptionId(long source)
        {
            Int32 optionGroupId;
            Int32 optionId;

            ParseOptionId(source, out optionGroupId, out optionId);

            return GearOptionTable.Instance.GetOption(optionGroupId, optionId);
        }
    }
}
