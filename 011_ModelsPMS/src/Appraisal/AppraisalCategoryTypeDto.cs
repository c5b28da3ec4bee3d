/*
 * Links one category type code to an appraisal category by the category's code.
 */
namespace Models.PMS.Appraisal
{
    public class AppraisalCategoryTypeDto
    {
        public int AppraisalCategoryTypeCode { get; set; }
        public int AppraisalCategoryCode { get; set; }
        public short CategoryTypeCode { get; set; }
    }
}
