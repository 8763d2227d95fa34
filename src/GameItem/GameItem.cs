using Evdebex.Database;
using Evdebex.Security;
using MaldivesUnity.LitJson;

namespace Evdebex.GameItem
{
    /// <summary>
    /// An item a user owns: its serial number and its item id. GearItem maps its own columns from
    /// 3 on.
    /// </summary>
    [DatabaseResult]
    public class GameItem
    {
        protected ev_long _sn = 0;
        protected ev_int _id = 0;

        [DatabaseColumn(1)]
        [JsonAttrib(Name = "sn")]
        public long sn
        {
            get { return _sn; }
            set { _sn = value; }
        }

        [DatabaseColumn(2)]
        [JsonAttrib(Name = "id")]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
    }

    /// <summary>
    /// An owned item of the inventory (costumes, consumables), with nothing beyond sn and id.
    /// </summary>
    [DatabaseResult]
    public class InventoryItem : GameItem
    {
    }
}
