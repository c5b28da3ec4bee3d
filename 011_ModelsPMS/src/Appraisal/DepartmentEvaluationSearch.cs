/*
 * Search criteria for department evaluations. The string fields may be null, and the nullable
 * integers let a caller leave type and period unset.
 */
namespace Models.PMS.Appraisal
{
    public class DepartmentEvaluationSearch
    {
        public string SrchDepartmentCode { get; set; }
        public string SrchSectionCode { get; set; }
        public string SrchPositionCode { get; set; }
        public int? SrchEvaluationTypeCode { get; set; }
        public int? SrchEvaluationPeriod { get; set; }
    }
}
