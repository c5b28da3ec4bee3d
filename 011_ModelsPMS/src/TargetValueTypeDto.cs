 /*
  * Nullable code with English and Arabic names, referenced by MeasureTypeGridDto.
  */
 namespace Models.PMS
{
    public class TargetValueTypeDto
    {
        public int? TargetValueTypeCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
    }
}
