 /*
  * Minimal measure setting projection: nullable code plus English and Arabic names.
  */
 namespace Models.PMS
{
    public class MeasureSettingListDto
    {
        public int? MeasureSettingCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
    }
}
