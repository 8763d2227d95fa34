/*
 * Receives one database result row whose three columns fill a reward type, a count and an update
 * time. JSON uses the same names.
 */
namespace Evdebex.SuperRich
{
	using System;
	using Evdebex.Database;
	using MaldivesUnity.LitJson;
	using System.Xml.Serialization;
	
	using Evdebex.Xml;

    /// <summary>
    /// SuperRich미션 보상
    /// </summary>
    [DatabaseResult]
	public class SuperRichReward
	{
		[DatabaseColumn(1)]
		[JsonAttrib(Name = "reward_type")]
		public int reward_type { get;set; }

		[DatabaseColumn(2)]
		[JsonAttrib(Name = "reward_count")]
		public int reward_count { get;set; }

		[DatabaseColumn(3)]
		[JsonAttrib(Name = "update_time")]
		public DateTime update_time {get;set;}
	}
}
