/*
 * Defines the message records exchanged as JSON, a package that groups them under a key, and a
 * table built from the SystemMessageTable XML. Build keeps the container's list and picks out its
 * first GOLD_GACHA row, which GoldGachaNotifyLimit reads. GetMessageData searches the same list by
 * type and value.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using MaldivesUnity.LitJson;

namespace Evdebex.SystemMessage
{
    using Evdebex.Xml;
    using System.Xml;

    [Serializable]
    public class SystemMessagePackage
    {	
        public long MessageKey { get; set; }
        public List<SystemMessage> MessageList { get; set; }

        public SystemMessagePackage()
        {
            // A new package starts with key -1 and an empty, non-null list.
            MessageKey = -1L;
            MessageList = new List<SystemMessage>();
        }
	}
	
	[Serializable]
	public class SystemMessage
	{
        public const char SPLIT_KEY = '#';
        [JsonAttrib(Name = "MESSAGE")]
        public string Message { get; set; }
        [JsonAttrib(Name = "SEND_DATE")]
        public DateTime sendDate { get; set; }
        [JsonAttrib(Name = "EXPIRE_SECONDS")]
        public int ExpireSeconds { get; set; }
        [JsonAttrib(Name = "EMERGENCY")]
        public bool Emergency { get; set; }
        /// <summary>
        /// Combines the hashes of Message and sendDate only, so messages that differ just in
        /// ExpireSeconds or Emergency hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return Message.GetHashCode() + sendDate.GetHashCode();
        }
        public override string ToString()
        {
            return string.Format("Message : {0}, sendData : {1}, ExpireSeconds : {2}, Emergency : {3}",
                Message, sendDate, ExpireSeconds, Emergency);
        }
    }

    /// Container, Data, Table in order
    #region SystemMessageContainer
    [XmlRoot("SystemMessageTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class SystemMessageContainer
    {
        /// <summary>
        /// 게임 시스템 메세지 리스트
        /// </summary>
        [XmlArray("SystemMessage")]
        [XmlArrayItem("Data")]
        public List<SystemMessageData> list { get; set; }
    }
    #endregion
    #region SystemMessageData
    /// <summary>
    /// One Data row of the XML; Type and Value together are what GetMessageData matches on.
    /// </summary>
    public class SystemMessageData
    {
        /// <summary>
        /// SystemMessage type
        /// </summary>
        [XmlAttribute("Type")]
        public eSystemMessageType Type { get; set; }
        /// <summary>
        /// SystemMessage value
        /// </summary>
        [XmlAttribute("Value")]
        public int Value { get; set; }
        /// <summary>
        /// SystemMessage string key
        /// </summary>
        [XmlAttribute("StringID")]
        public string StringID { get; set; }
    }
    #endregion
    #region SystemMessageTable
    public class SystemMessageTable : BaseTable<eSystemMessageType, SystemMessageData, SystemMessageContainer, SystemMessageTable>
    {
        /// <summary>
        /// Holds the container's own list object, not a copy, and each Build replaces it.
        /// </summary>
        private List<SystemMessageData> dataList = new List<SystemMessageData>();

        public SystemMessageData GoldGachaData { get; private set; }
        /// <summary>
        /// Yields int.MaxValue when the file has no GOLD_GACHA row, else that row's Value. For
        /// example, a row with Value 500 gives 500.
        /// </summary>
        public int GoldGachaNotifyLimit
        {
            get
            {
                if (this.GoldGachaData == null) { return int.MaxValue; }
                else { return this.GoldGachaData.Value; }
            }
        }

        protected override bool Build(ref string message, SystemMessageContainer container, bool checkValidity)
        {
            this.dataList = container.list;
            // Find returns the first matching row, or null when none exists; GoldGachaNotifyLimit
            // handles the null.
            this.GoldGachaData = this.dataList.Find(o => (eSystemMessageType.GOLD_GACHA == o.Type));

            return true;
        }

        /// <summary>
        /// deconstruct SystemMessageTable
        /// </summary>
        public override void Release()
        {
            items.Clear();
        }
        /// <summary>
        /// Get MessageData using type and value
        /// </summary>
        /// <param name="type"></param>
        /// <param name="value"></param>
        /// <returns>Success: Message data</returns>
        /// <returns>Fail: null</returns>
        public SystemMessageData GetMessageData(eSystemMessageType type, int value)
        {
            // A linear search over dataList. With two rows of the same type and value, the earlier
            // one is returned, and no match gives null.
            return this.dataList.Find(o => (o.Type == type && o.Value == value));
        }
    }
    #endregion
}
