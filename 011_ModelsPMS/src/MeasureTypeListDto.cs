/*
 * Minimal measure type projection: nullable code plus English and Arabic names.
 */
namespace Models.PMS
{
    public class MeasureTypeListDto
    {
        public int? MeasureTypeCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
    }
}
