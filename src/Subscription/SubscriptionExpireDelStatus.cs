/*
 * Holds one database result row. Columns 1 to 4 fill the result code, the package id, and the
 * start and end of an expire period.
 */
namespace Evdebex.Subscription
{
    using System;

    using System.Xml.Serialization;
    using Evdebex.Database;

	    [DatabaseResult]
    public class SubscriptionExpireDelStatus
    {
        #region properties

        [DatabaseColumn(1)]
        public int result { get; set; }

        [DatabaseColumn(2)]
        public int packageid { get; set; }

        [DatabaseColumn(3)]
        public DateTime startExpireDatetime { get; set; }

        [DatabaseColumn(4)]
        public DateTime endExpireDatetime { get; set; }
        #endregion
    }
}
