/*
 * Holds one database row recording a target member index and a send date, using lowercase public
 * fields and uppercase JSON names.
 */
using System;
using Evdebex;
using Evdebex.Database;
using MaldivesUnity.LitJson;

namespace Evdebex.Clan
{
    [DatabaseResult]
    public class ClanSendSpiritGold
    {
        [DatabaseColumn(1), JsonAttrib(Name = "TARGET_MEMBER_IDX")]
        public long targetMemberIdx;

        [DatabaseColumn(2), JsonAttrib(Name = "SEND_DATE")]
        public DateTime sendDate;
    }
}
