/*
 * Reads glove gear presets from XML and turns each one into a GearItem. GearsPresetContainer
 * receives the deserialized rows, GearsPresetTable indexes them by PresetID through the base
 * KeyedTable, and callers fetch a GearsPresetData and call ToGloveItem. Each row stores its extra
 * options as three comma-separated strings. These are parsed on first property access into cached
 * lists. ToGloveItem reads the three lists by a shared index, so the strings must line up position
 * by position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.Text;

using Evdebex.Xml;
using Evdebex.GameItem;

namespace Evdebex.GearPreset
{
    /// <summary>
    /// Glove presets keyed by Preset_ID.
    /// </summary>
    public class GearsPresetTable : KeyedTable<int, GearsPresetData, GearsPresetContainer, GearsPresetTable>
    {
        /// <summary>
        /// Hands the deserialized list and a PresetID key selector to the base Build overload;
        /// "Preset_ID" is passed as the key's name. The checkValidity flag is not used here.
        /// </summary>
        protected override bool Build(ref string message, GearsPresetContainer container, bool checkValidity)
        {
            return Build(ref message, container.itemList, preset => preset.PresetID, "Preset_ID");
        }
    }

    /// <summary>
    /// Deserialization root: the rows sit under a GearPresetList element, one Option element per
    /// GearsPresetData.
    /// </summary>
    [XmlRoot("GearsPresetTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class GearsPresetContainer
    {
        [XmlArray("GearPresetList")]
        [XmlArrayItem("Option", typeof(GearsPresetData))]
        public List<GearsPresetData> itemList { get; set; }
    }

    /// <summary>
    /// One preset row as read from XML. The public fields map one-to-one to attributes; the option
    /// lists are derived from the three set strings below.
    /// </summary>
    public class GearsPresetData
    {
        [XmlAttribute("Preset_ID")]
        public int PresetID;

        [XmlAttribute("Gear_ID")]
        public int GloveItemID;

        [XmlAttribute("Gear_Lv")]
        public byte GloveLv;

        [XmlAttribute("MainOption_GroupID")]
        public int MainOption_GroupID;

        [XmlAttribute("MainOption_ID")]
        public int MainOption_ID;

        /// <summary>
        /// Each set string holds one entry per extra option, in matching order. For example, group
        /// "10,20", id "3,4" and level "1,2" describe two options: (10,3,1) and (20,4,2).
        /// </summary>
        [XmlAttribute("OptionGroupID_Set")]
        public string _OptionGroupIdSet;
        [XmlAttribute("OptionID_Set")]
        public string _OptionIdSet;
        [XmlAttribute("OptionLv_Set")]
        public string _OptionLvSet;

        // 1234,2345,3456 문자열을 파싱한다.

        [XmlIgnore]
        private List<int> _optionGroupIds;
        [XmlIgnore]
        private List<int> _optionIds;
        [XmlIgnore]
        private List<byte> _optionLevels;

        /// <summary>
        /// Returns null for a missing or empty string. Otherwise it parses once and caches the
        /// list, so later reads return the same list object. Whitespace or a non-number in an entry
        /// makes Int32.Parse throw.
        /// </summary>
        [XmlIgnore]
        public List<int> OptionGroupIds
        {
            get
            {
                if(string.IsNullOrEmpty(_OptionGroupIdSet))
                {
                    return null;
                }

                if (_optionGroupIds == null)
                {
                    _optionGroupIds = new List<int>();

                    try
                    {
                        string[] strOptionGroupIds = _OptionGroupIdSet.Split(new char[] {','});
                        if(strOptionGroupIds == null)
                        {
                            return null;
                        }

                        for (int i = 0; i < strOptionGroupIds.Length; i++)
                        {
                            _optionGroupIds.Add(Int32.Parse(strOptionGroupIds[i]));
                        }
                    }
                    catch (Exception ex)
                    {
                        // The cache is reset before rethrowing, so a later read parses again and
                        // fails the same way. The wrapped message carries the preset id and the
                        // raw string.
                        _optionGroupIds = null;
                        var sb = new StringBuilder();
                        sb.AppendLine("[GearsPresetTable] Parsing Error: OptionGroupID");
                        sb.AppendFormat(" * Preset ID: {0}\n", PresetID);
                        sb.AppendFormat(" * Value: {0}\n", _OptionGroupIdSet);
                        throw new Exception(sb.ToString(), ex);
                    }
                }
                
                return _optionGroupIds;
            }
        }

        [XmlIgnore]
        public List<int> OptionIds
        {
            get
            {
                if(string.IsNullOrEmpty(_OptionIdSet))
                {
                    return null;
                }

                if (_optionIds == null)
                {
                    _optionIds = new List<int>();

                    try
                    {
                        string[] strOptionIds = _OptionIdSet.Split(new char[] { ',' });
                        if(strOptionIds == null)
                        {
                            return null;
                        }

                        for (int i = 0; i < strOptionIds.Length; i++)
                        {
                            _optionIds.Add(Int32.Parse(strOptionIds[i]));
                        }
                    }
                    catch
                    {
                        // Unlike the other two properties, the original parse exception propagates
                        // unwrapped after the cache is reset.
                        _optionIds = null;
                        throw;
                    }
                }

                return _optionIds;
            }
        }

        [XmlIgnore]
        public List<byte> OptionLevels
        {
            get
            {
                if(string.IsNullOrEmpty(_OptionLvSet))
                {
                    return null;
                }

                if (_optionLevels == null)
                {
                    _optionLevels = new List<byte>();

                    try
                    {
                        string[] strOptionLevels = _OptionLvSet.Split(new char[] { ',' });
                        if(strOptionLevels == null)
                        {
                            return null;
                        }

                        for (int i = 0; i < strOptionLevels.Length; i++)
                        {
                            // Levels are parsed as bytes, so any entry outside 0–255 throws an
                            // OverflowException, which is wrapped below.
                            _optionLevels.Add(Byte.Parse(strOptionLevels[i]));
                        }
                    }
                    catch (Exception ex)
                    {
                        _optionLevels = null;
                        var sb = new StringBuilder();
                        sb.AppendLine("[GearsPresetTable] Parsing Error: OptionLvSet");
                        sb.AppendFormat(" * Preset ID: {0}\n", PresetID);
                        sb.AppendFormat(" * Value: {0}\n", _OptionLvSet);
                        throw new Exception(sb.ToString(), ex);
                    }
                }
                
                return _optionLevels;
            }
        }

        /// <summary>
        /// Builds a glove from the preset. Both sn and id take the Gear_ID, and the main option id
        /// combines the group and id pair through GearOption.MakeOptionId.
        /// </summary>
        public GearItem ToGloveItem()
        {
            GearItem glove = new GearItem();

            glove.sn = GloveItemID;
            glove.id = GloveItemID;
            glove.level = GloveLv;
            glove.MainOption_ID = GearOption.MakeOptionId(MainOption_GroupID, MainOption_ID);
            // -1 marks an empty option slot and is what the loop below tests for; level index 0
            // goes with it.
            glove.Option1_ID = -1;
            glove.Option1_LvIdx = 0;
            glove.Option2_ID = -1;
            glove.Option2_LvIdx = 0;
            glove.Option3_ID = -1;
            glove.Option3_LvIdx = 0;
            glove.Option4_ID = -1;
            glove.Option4_LvIdx = 0;

            // Non-SPECIAL groups fill Option1, Option2 and Option3 in order; further ones are
            // dropped. Example: groups "10,20,30,40" with only 20 SPECIAL gives 10→Option1,
            // 20→Option4, 30→Option2, 40→Option3.
            for (int i = 0; OptionGroupIds != null && i < OptionGroupIds.Count; i++)
            {
                // A group whose first entry is SPECIAL always goes to Option4, replacing any
                // earlier one; an unknown group id throws here.
                if(GearOptionGroupType.SPECIAL == GearOptionTable.Items[OptionGroupIds[i]].First().Value.GroupType)
                {
                    // OptionIds is read at the same index i, so it needs at least as many entries
                    // as OptionGroupIds. A missing level list gives level index 0.
                    glove.Option4_ID = ((OptionGroupIds != null && OptionGroupIds.Count > 0) ? GearOption.MakeOptionId(OptionGroupIds[i], OptionIds[i]) : 0);
                    glove.Option4_LvIdx = ((OptionLevels != null && OptionLevels.Count > 0) ? OptionLevels[i] : (byte)0);
                }
                else if(-1 == glove.Option1_ID)
                {
                    glove.Option1_ID = ((OptionGroupIds != null && OptionGroupIds.Count > 0) ? GearOption.MakeOptionId(OptionGroupIds[i], OptionIds[i]) : 0);
                    glove.Option1_LvIdx = ((OptionLevels != null && OptionLevels.Count > 0) ? OptionLevels[i] : (byte)0);
                }
                else if(-1 == glove.Option2_ID)
                {
                    glove.Option2_ID = ((OptionGroupIds != null && OptionGroupIds.Count > 0) ? GearOption.MakeOptionId(OptionGroupIds[i], OptionIds[i]) : 0);
                    glove.Option2_LvIdx = ((OptionLevels != null && OptionLevels.Count > 0) ? OptionLevels[i] : (byte)0);
                }
                else if(-1 == glove.Option3_ID)
                {
                    glove.Option3_ID = ((OptionGroupIds != null && OptionGroupIds.Count > 0) ? GearOption.MakeOptionId(OptionGroupIds[i], OptionIds[i]) : 0);
                    glove.Option3_LvIdx = ((OptionLevels != null && OptionLevels.Count > 0) ? OptionLevels[i] : (byte)0);
                }
            }

            return glove;
        }
    }
}
