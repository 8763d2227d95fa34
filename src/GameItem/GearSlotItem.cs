using Evdebex.Database;
using MaldivesUnity.LitJson;

namespace Evdebex.GameItem
{
    /// <summary>
    /// A glove slot: the serial number of the glove in it, and whether it is the main slot.
    /// </summary>
    [DatabaseResult]
    public class GearSlotItem
    {
        [DatabaseColumn(1)]
        [JsonAttrib(Name = "SlotIdx")]
        public byte SlotIdx { get; set; }

        [DatabaseColumn(2)]
        [JsonAttrib(Name = "GloveSn")]
        public long GloveSn { get; set; }

        [DatabaseColumn(3)]
        [JsonAttrib(Name = "MainSlot")]
        public bool MainSlot { get; set; }
    }
}
