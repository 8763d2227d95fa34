using System.Collections.Generic;
using Evdebex.GameItem;
using Evdebex.Stat;

namespace Evdebex.LeagueAward
{
    /// <summary>
    /// A member's league result: the stats, glove and costumes they fought with.
    /// </summary>
    public class LeagueAwardData
    {
        public long MemberIdx { get; set; }

        public StatData StatList { get; set; }

        public GearItem gloveItem { get; set; }

        public List<InventoryItem> costumeList { get; set; }
    }
}
