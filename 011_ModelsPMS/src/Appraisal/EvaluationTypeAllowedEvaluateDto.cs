/*
 * Grants an employee the right to evaluate within an evaluation type and appraisal category, with
 * a supervisor flag; it is a plain data holder.
 */
namespace Models.PMS.Appraisal
{
    public class EvaluationTypeAllowedEvaluateDto
    {
        public int EvaluationTypeAllowedEvaluateCode { get; set; }

        public int EvaluationTypeCode { get; set; }

        public int EmployeeCode { get; set; }

        public int AppraisalCategoryCode { get; set; }

        public bool IsSupervisor { get; set; }

    }
}
