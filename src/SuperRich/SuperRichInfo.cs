namespace Evdebex.SuperRich
{
	using System;
	using Evdebex.Database;
	using MaldivesUnity.LitJson;
	using System.Xml.Serialization;

	using Evdebex.Xml;
    /// <summary>
    /// 슈퍼리치 업데이트 정보
    /// </summary>
    [DatabaseResult]
	public class SuperRichInfo
	{
		/// <summary>
		/// 슈퍼리치 ID
		/// </summary>
		[DatabaseColumn(1)]
		[JsonAttrib(Name = "id")]
        public int id = -1;

		/// <summary>
		/// Row values are read from result columns 1 and 2 in this order.
		/// </summary>
		[DatabaseColumn(2)]
		[JsonAttrib(Name = "update_date")]
		public DateTime update_date {get;set;}
	}
}
