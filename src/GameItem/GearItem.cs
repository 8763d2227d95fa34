/*
 * Holds one owned gear instance as read from the database and JSON: its level, its experience, a
 * main option and four extra option slots, each option stored as a packed 64-bit ID with a level
 * index. Option IDs resolve to GearOption definitions through GearOption.ParseOptionId, which
 * looks them up in GearOptionTable. Rarity comes from the gear definition in GameItemTable. Both
 * tables must be built before Rarity, Options or GetOptionLevelIndex are read, and the first two
 * cache their first result.
 */
using MaldivesUnity.LitJson;
using System.Collections.Generic;
using Evdebex.Security;
using Evdebex.Database;
using System;

namespace Evdebex.GameItem
{
    [DatabaseResult]
    public class GearItem : GameItem
    {
        /// <summary>
        /// Backing fields use ev_ types that convert implicitly to and from the plain values the
        /// public properties expose.
        /// </summary>
        protected ev_byte _level = 0;
        protected ev_byte _exp = 0;
        protected ev_long _MainOption_ID = 0;
        protected ev_long _Option1_ID = 0;
        protected ev_byte _Option1_LvIdx = 0;
        protected ev_long _Option2_ID = 0;
        protected ev_byte _Option2_LvIdx = 0;
        protected ev_long _Option3_ID = 0;
        protected ev_byte _Option3_LvIdx = 0;
        protected ev_long _Option4_ID = 0;
        protected ev_byte _Option4_LvIdx = 0;
        protected ev_bool _NotMaterial = false;
        
        /// <summary>
        /// -1 means not yet looked up; Rarity replaces it on first read.
        /// </summary>
        private int _rarity = -1;

        // Level DB Column = 3
        [DatabaseColumn(3)]
        [JsonAttrib(Name = "level")]
        public byte level
        {
            get { return _level; }
            set { _level = value; }
        }

        // upgrade_bonus
        [DatabaseColumn(4)]
        [JsonAttrib(Name = "Exp")]
        public byte Exp
        {
            get {  return _exp;  }
            set { _exp = value; }
        }

        // main_option
        [DatabaseColumn(5)]
        [JsonAttrib(Name = "MainOption_ID")]
        public long MainOption_ID
        {
            get { return _MainOption_ID; }
            set { _MainOption_ID = value; }
        }

        // main_option_level
        public long MainOption_Level
        {
            // The main option's level index is the gear's level, so raising level also raises the
            // main option value read through GetValueFromLevelIndex.
            get { return level; }
        }

        // 1st effect param
        [DatabaseColumn(7)]
        [JsonAttrib(Name = "Option1_ID")]
        public long Option1_ID
        {
            get { return _Option1_ID; }
            set { _Option1_ID = value; }
        }

        [DatabaseColumn(8)]
        [JsonAttrib(Name = "Option1_LvIdx")]
        public byte Option1_LvIdx
        {
            get { return _Option1_LvIdx; }
            set { _Option1_LvIdx = value; }
        }

        // 2nd effect param
        [DatabaseColumn(9)]
        [JsonAttrib(Name = "Option2_ID")]
        public long Option2_ID
        {
            get { return _Option2_ID; }
            set { _Option2_ID = value; }
        }

        [DatabaseColumn(10)]
        [JsonAttrib(Name = "Option2_LvIdx")]
        public byte Option2_LvIdx
        {
            get { return _Option2_LvIdx; }
            set { _Option2_LvIdx = value; }
        }

        // 3rd effect param
        [DatabaseColumn(11)]
        [JsonAttrib(Name = "Option3_ID")]
        public long Option3_ID
        {
            get { return _Option3_ID; }
            set { _Option3_ID = value; }
        }

        [DatabaseColumn(12)]
        [JsonAttrib(Name = "Option3_LvIdx")]
        public byte Option3_LvIdx
        {
            get { return _Option3_LvIdx; }
            set { _Option3_LvIdx = value; }
        }

        // 4th effect param
        [DatabaseColumn(13)]
        [JsonAttrib(Name = "Option4_ID")]
        public long Option4_ID
        {
            get { return _Option4_ID; }
            set { _Option4_ID = value; }
        }

        [DatabaseColumn(14)]
        [JsonAttrib(Name = "Option4_LvIdx")]
        public byte Option4_LvIdx
        {
            get { return _Option4_LvIdx; }
            set { _Option4_LvIdx = value; }
        }

        /// <summary>
        /// Keep the attribute names as they are, because they must match the stored data.
        /// </summary>
        [DatabaseColumn(15)]
        [JsonAttrib(Name = "NotMaterial")]
        public bool NotMaterial
        {
            get { return _NotMaterial; }
            set { _NotMaterial = value; }
        }

        [DatabaseColumn(16)]
        [JsonAttrib(Name = "changedid")]
        public int ChangedId { get; set; }

        // rarity
        public int Rarity
        {
            get
            {
                // Looked up once per object. If it is read before GameItemTable is built, or for
                // an id absent from it, 0 is cached and never refreshed.
                if( _rarity == -1 )
                {
                    GearItemData gearItem = GameItemTable.Instance.GetGear(this.id);
                    if (gearItem != null)
                        _rarity = gearItem.rarity;
                    else
                        _rarity = 0;
                }
                return _rarity;
            }
        }

        public override string ToString()
        {
            return string.Format("sn : {0}\nid : {1}\nlevel : {2}\nupgrade_bonus : {3}\nMainOptionID : {4}\nMainOptionLevel : {5}", sn, id, level, Exp, MainOption_ID, MainOption_Level);
        }

        /// <summary>
        /// Returns the level index stored for whichever slot holds the option, checking the main
        /// option first and then slots 1 to 4, so the first match wins if an option appears twice.
        /// Each stored ID is resolved through the option table and compared by group and ID. The
        /// result is -1 for null input or when no slot holds the option.
        /// </summary>
        public int GetOptionLevelIndex(GearOption option)
        {
            if (option == null)
            {
                return -1;
            }

            if ( option.Equals(GearOption.ParseOptionId(MainOption_ID)))
            {
                // The cast is needed because MainOption_Level is a long; since level is a byte,
                // the value is 0 to 255.
                return (int)MainOption_Level;
            }

            if ( option.Equals(GearOption.ParseOptionId(Option1_ID)))
            {
                return Option1_LvIdx;
            }
            else if ( option.Equals(GearOption.ParseOptionId(Option2_ID)))
            {
                return Option2_LvIdx;
            }
            else if (option.Equals(GearOption.ParseOptionId(Option3_ID)))
            {
                return Option3_LvIdx;
            }
            else if (option.Equals(GearOption.ParseOptionId(Option4_ID)))
            {
                return Option4_LvIdx;
            }

            return -1;
        }

        /// <summary>
        /// Cache for Options; once built, it does not follow later changes to the option ID
        /// properties.
        /// </summary>
        private List<GearOption> options = null;

        public List<GearOption> Options
        {
            get
            {
                if (options == null)
                {
                    options = new List<GearOption>();
                    // Five entries in slot order main, 1, 2, 3, 4. An ID with no definition in the
                    // option table adds null rather than being skipped; for example, an empty slot
                    // holding 0 looks up group 0, option 0.
                    foreach (long optionIndex in new long[] { MainOption_ID, Option1_ID, Option2_ID, Option3_ID, Option4_ID })
                    {
                        options.Add(GearOption.ParseOptionId(optionIndex));
                    }
                }
                return options;
            }
        }

        /// <summary>
        /// Copies the stored fields only, so the rarity and options caches start empty in the copy
        /// and are rebuilt from its IDs on first read.
        /// </summary>
        public GearItem Clone()
        {
            return new GearItem()
            {
                id = id,
                Exp = Exp,
                level = level,
                MainOption_ID = MainOption_ID,
                Option1_ID = Option1_ID,
                Option1_LvIdx = Option1_LvIdx,
                Option2_ID = Option2_ID,
                Option2_LvIdx = Option2_LvIdx,
                Option3_ID = Option3_ID,
                Option3_LvIdx = Option3_LvIdx,
                Option4_ID = Option4_ID,
                Option4_LvIdx = Option4_LvIdx,
                sn = sn,
                NotMaterial = NotMaterial,
                ChangedId = ChangedId
            };
        }
    }
}
