 /*
  * Carries a nullable HowToMeasureCode with English and Arabic display names.
  */
 namespace Models.PMS
{
    public class HowToMeasureDto
    {
        public int? HowToMeasureCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
    }
}
