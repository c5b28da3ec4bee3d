/*
 * Editable measure type with bilingual names, how-to-measure and target value type codes, an
 * IsPredeFined flag and audit data; MeasureTypeValidator checks it.
 */
using SharedKernel.Global.Dto;

namespace Models.PMS
{
    public class MeasureTypeDto
    {
        public int? MeasureTypeCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        public int HowToMeasureCode { get; set; }
        public int TargetValueTypeCode { get; set; }
        public bool IsPredeFined { get; set; }
        public CreateModifyDto Audit { get; set; }
    }
}
