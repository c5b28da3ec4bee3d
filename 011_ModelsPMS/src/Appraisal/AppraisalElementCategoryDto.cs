/*
 * Places one appraisal element in an appraisal category, with its sort position, optional weight,
 * a selection flag and the category's display name.
 */
namespace Models.PMS.Appraisal
{
    public class AppraisalElementCategoryDto
    {
        public int AppraisalElementCategoryCode { get; set; }
        public int AppraisalElementCode { get; set; }
        public int AppraisalCategoryCode { get; set; }
        public int SortNumber { get; set; }
        public double? ElementWeight { get; set; }
        public bool IsSelected { get; set; }
        public string AppraisalCategoryName { get; set; }
        public bool DisableForManager { get; set; }
    }
}
