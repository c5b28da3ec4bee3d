/*
 * Carries one link between a department and an appraisal category, with the category's grade and
 * name alongside the keys.
 */
namespace Models.PMS.Appraisal
{
    public class AppraisalCategoryDepartmentDto
    {
        public int? AppraisalCategoryDepartmentCode { get; set; }
        public string DepartmentCode { get; set; }
        public int AppraisalCategoryCode { get; set; }

        public int AppraisalGrade { get; set; }
        public string AppraisalCategoryName { get; set; }

    }
}
