/*
 * Identifies a report by an optional code and English and Arabic names.
 */
namespace DAL.PMS.Model
{
    public class ReportModel
    {
        public int? ReportCode { get; set; }

        public string? Name { get; set; }

        public string? Arabic_Name { get; set; }
    }
}
