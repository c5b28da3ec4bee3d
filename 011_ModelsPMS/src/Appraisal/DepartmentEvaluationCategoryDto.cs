/*
 * One category entry in a department evaluation. It links an appraisal category to the department
 * evaluation, with a mandatory flag and a percentage.
 */
namespace Models.PMS.Appraisal
{
    public class DepartmentEvaluationCategoryDto
    {
        public int DepartmentEvaluationCategoryCode { get; set; }

        public int DepartmentEvaluationCode { get; set; }

        public int AppraisalCategoryCode { get; set; }

        public bool IsMandatory { get; set; }

        public double Percentage { get; set; }

    }
}
