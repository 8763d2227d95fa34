namespace Evdebex.Clan
{
    using GameItem;
    using MaldivesUnity.LitJson;
    using LeagueAward;
    using Stat;

    /// <summary>
    /// 리그 정산 정보
    /// </summary>
    public class ClanLeagueAwardData : LeagueAwardData
    {
        /// <summary>
        /// JSON 데이터로부터 정산 정보를 생성한다.
        /// </summary>
        public ClanLeagueAwardData(JsonData json)
        {
            // A key that is missing or null skips the field and leaves it at its default.
            if (null != json["MEMBER_IDX"])
            {
                this.MemberIdx = (long)json["MEMBER_IDX"];
            }

            if (null != json["TRAINING_DATA"])
            {
                this.StatList = JsonMapper.ToObject<StatData>(json["TRAINING_DATA"].ToJson());
            }

            if (null != json["EQUIP_DATA"])
            {
                // Gloves and costumes are read separately, so either may be missing without
                // affecting the other.
                if (null != json["EQUIP_DATA"]["EQUIP_GLOVES"])
                {
                    this.gloveItem = JsonMapper.ToObject<GearItem>(json["EQUIP_DATA"]["EQUIP_GLOVES"].ToJson());
                }


                if (null != json["EQUIP_DATA"]["EQUIP_COSTUMES"])
                {
                    this.costumeList = JsonMapper.ToObject<System.Collections.Generic.List<InventoryItem>>(json["EQUIP_DATA"]["EQUIP_COSTUMES"].ToJson());
                }
                
            }
        }
    }
}
