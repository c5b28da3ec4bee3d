/*
 * Holds a byte-coded type, so it has at most 256 codes. It also carries names, an optional
 * overtime rate and a manager code.
 */
namespace DAL.PMS.Entities
{
    public class GeneralType  
    {
        public byte GeneralTypeCode { get; set; } 

        public string Name { get; set; } 

        public string? Arabic_Name { get; set; }

        public double? OverTimeRate { get; set; }

        public int? ManagerCode { get; set; }
    }
}
