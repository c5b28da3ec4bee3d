/*
 * Links one employee to an appraisal setting and sub-evaluation, with a byte evaluation flag, an
 * exclusion flag and a reason; AppraisalSettingEmployeeValidator checks its codes.
 */
namespace Models.PMS.PerformanceSystem
{
    public class AppraisalSettingEmployeeDto
    {
        public int AppraisalSettingCode { get; set; }
        public int SubEvaluationCode { get; set; }
        public int EmployeeCode { get; set; }
        public byte SubjectToEvaluate { get; set; }
        public bool IsOutFilter { get; set; }
        public string Reason { get; set; }

        public AppraisalSettingEmployeeDto()
        {
        }
    }
}
