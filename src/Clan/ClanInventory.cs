namespace Evdebex.Clan
{
    using MaldivesUnity.LitJson;
    using Evdebex.Database;

    /// <summary>
    /// 클랜 리소스 정보
    /// </summary>
    [DatabaseResult()]
    public class ClanInventory
    {
        /// <summary>
        /// 공격성코코바 보유수량
        /// </summary>
        [DatabaseColumn(1)]
        [JsonAttrib(Name = "OffenceChocobar")]
        public int OffenceChocobar { get; set; }

        /// <summary>
        /// 방어성코코바 보유수량
        /// </summary>
        [DatabaseColumn(2)]
        [JsonAttrib(Name = "DefenceChocobar")]
        public int DefenceChocobar { get; set; }

        /// <summary>
        /// 공격성렉트 보유수량
        /// </summary>
        [DatabaseColumn(3)]
        [JsonAttrib(Name = "OffenceRage")]
        public int OffenceRage { get; set; }

        /// <summary>
        /// 방어성렉트 보유수량
        /// </summary>
        [DatabaseColumn(4)]
        [JsonAttrib(Name = "DefenceRage")]
        public int DefenceRage { get; set; }

        /// <summary>
        /// 공격성회복약 보유수량
        /// </summary>
        [DatabaseColumn(5)]
        [JsonAttrib(Name = "OffenceRecoveryDrink")]
        public int OffenceRecoveryDrink { get; set; }

        /// <summary>
        /// 방어회복약 보유수량
        /// </summary>
        [DatabaseColumn(6)]
        [JsonAttrib(Name = "DefenceRecoveryDrink")]
        public int DefenceRecoveryDrink { get; set; }
    }
}
