/*
 * Measure type row without audit data that also carries HowToMeasureDto and TargetValueTypeDto
 * navigation objects alongside the two matching codes.
 */
namespace Models.PMS
{
    public class MeasureTypeGridDto
    {
        public int? MeasureTypeCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        public int HowToMeasureCode{ get; set; }
        public int TargetValueTypeCode{ get; set; }
        public bool IsPredeFined { get; set; }
        public virtual HowToMeasureDto HowToMeasure { get; set; }
        public virtual TargetValueTypeDto TargetValueType { get; set; }
    }
}
