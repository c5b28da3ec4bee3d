/*
 * Pairs an optional lookup code with English and Arabic display names.
 */
namespace DAL.PMS.Model
{
    public class LookupModel
    {
        public int? LookupCode { get; set; }
        public string LookupName { get; set; }
        public string LookupNameAr { get; set; }
    }
}
