/*
 * Generic lookup row carrying int, long and string codes, English and Arabic names, a color and a
 * date.
 */
using System;

 namespace Models.PMS
{
    public class LookupDto
    {
        public int LookupCode { get; set; }
        public string LookupName { get; set; }
        public string LookupNameAr { get; set; }        
        public string Color {  get; set; }        
        public DateTime Date { get; set; }
        public long LookupLongCode { get; set; }
        public string LookUpCodeStr { get; set; }
    }
}
