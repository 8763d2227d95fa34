/*
 * Describes a stored rotation shop state: six product slots, each a product id with a buy count,
 * plus an expiry time. All of it is read from one database row whose columns are bound by ordinal.
 * GetRotationDataList turns the six column pairs into a list of ShopRotationData, so callers can
 * iterate the slots instead of naming each column.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System;
using Evdebex;
using Evdebex.Rewards;
using Evdebex.Database;
using Evdebex.Xml;

namespace Evdebex.Shop
{
    /// <summary>
    /// Pairs one slot's product id with its buy count; it carries no database or JSON attributes.
    /// </summary>
    public class ShopRotationData
    {
        public int rotationProductId {get; set;}
        public int rotationProductBuyCount {get; set;}
    }

    /// <summary>
    /// Columns 1 to 12 alternate product id and buy count for slots 1 to 6, and column 13 holds the
    /// expiry. The JSON name of that last property is expire_date, not its property name.
    /// </summary>
    [DatabaseResult]
    public class ShopRotationInfoData
    {
        [DatabaseColumn(1)]
        [MaldivesUnity.LitJson.JsonAttrib(Name = "rotationProductId_1")]
        public int rotationProductId_1 {get; set;}

        [DatabaseColumn(2)]
        [MaldivesUnity.LitJson.JsonAttrib(Name = "rotationProductBuyCount_1")]
        public int rotationProductBuyCount_1 {get; set;}

        [DatabaseColumn(3)]
        [MaldivesUnity.LitJson.JsonAttrib(Name = "rotationProductId_2")]
        public int rotationProductId_2 {get; set;}
        
        [DatabaseColumn(4)]
        [MaldivesUnity.LitJson.JsonAttrib(Name = "rotationProductBuyCount_2")]
        public int rotationProductBuyCount_2 {get; set;}

        [DatabaseColumn(5)]
        [MaldivesUnity.LitJson.JsonAttrib(Name = "rotationProductId_3")]
        public int rotationProductId_3 {get; set;}

        [DatabaseColumn(6)]
        [MaldivesUnity.LitJson.JsonAttrib(Name = "rotationProductBuyCount_3")]
        public int rotationProductBuyCount_3 {get; set;}
        
        [DatabaseColumn(7)]
        [MaldivesUnity.LitJson.JsonAttrib(Name = "rotationProductId_4")]
        public int rotationProductId_4 {get; set;}

        [DatabaseColumn(8)]
        [MaldivesUnity.LitJson.JsonAttrib(Name = "rotationProductBuyCount_4")]
        public int rotationProductBuyCount_4 {get; set;}

        [DatabaseColumn(9)]
        [MaldivesUnity.LitJson.JsonAttrib(Name = "rotationProductId_5")]
        public int rotationProductId_5 {get; set;}

        [DatabaseColumn(10)]
        [MaldivesUnity.LitJson.JsonAttrib(Name = "rotationProductBuyCount_5")]
        public int rotationProductBuyCount_5 {get; set;}

        [DatabaseColumn(11)]
        [MaldivesUnity.LitJson.JsonAttrib(Name = "rotationProductId_6")]
        public int rotationProductId_6 {get; set;}
        
        [DatabaseColumn(12)]
        [MaldivesUnity.LitJson.JsonAttrib(Name = "rotationProductBuyCount_6")]
        public int rotationProductBuyCount_6 {get; set;}

        [DatabaseColumn(13)]
        [MaldivesUnity.LitJson.JsonAttrib(Name = "expire_date")]
        public DateTime PurchaseExpiredDateTime {get; set;}
        
        /// <summary>
        /// Returns a new list of exactly six entries in slot order 1 to 6, with no filtering, so
        /// slots whose id is 0 are included. The values are copied ints, so editing an entry does
        /// not change this row. A seventh slot would need new column properties and a new entry
        /// here.
        /// </summary>
        public List<ShopRotationData> GetRotationDataList()
        {
            return new List<ShopRotationData>
            {
                new ShopRotationData()
                {
                    rotationProductId = rotationProductId_1,
                    rotationProductBuyCount = rotationProductBuyCount_1
                },
                new ShopRotationData()
                {
                    rotationProductId = rotationProductId_2,
                    rotationProductBuyCount = rotationProductBuyCount_2
                },
                new ShopRotationData()
                {
                    rotationProductId = rotationProductId_3,
                    rotationProductBuyCount = rotationProductBuyCount_3
                },
                new ShopRotationData()
                {
                    rotationProductId = rotationProductId_4,
                    rotationProductBuyCount = rotationProductBuyCount_4
                },
                new ShopRotationData()
                {
                    rotationProductId = rotationProductId_5,
                    rotationProductBuyCount = rotationProductBuyCount_5
                },
                new ShopRotationData()
                {
                    rotationProductId = rotationProductId_6,
                    rotationProductBuyCount = rotationProductBuyCount_6
                }
            };
        }
    }
}
