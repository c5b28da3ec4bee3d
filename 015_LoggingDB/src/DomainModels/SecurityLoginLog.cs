/*
 * Plain data shape for one login entry: an int key, a user code, an IP address, an optional login
 * date, a login type and user descriptions.
 */
using System;

namespace LoggingDB.DomainModels
{
    public class SecurityLoginLog
    {
        public int SecurityLoginLogCode { get; set; }
        public int UserCode { get; set; }
        public string Ipaddress { get; set; }
        public DateTime? LoginDate { get; set; }
        public string LoginType { get; set; }
        public string UserDescription { get; set; }
        public string UserDescriptionAr { get; set; }
    }
}
