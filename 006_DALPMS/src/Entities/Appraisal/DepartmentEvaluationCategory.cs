/*
 * Links one DepartmentEvaluation to one AppraisalCategory, with an IsMandatory flag and a
 * Percentage. The two integer codes match the two virtual navigation properties at the end of the
 * class.
 */
namespace DAL.PMS.Entities.Appraisal
{
   public class DepartmentEvaluationCategory
    {
        public int DepartmentEvaluationCategoryCode { get; set; }
        public int DepartmentEvaluationCode { get; set; }
        public int AppraisalCategoryCode { get; set; }
        public bool IsMandatory { get; set; }
        public double Percentage { get; set; }


        //--------------Relations------------
        public virtual DepartmentEvaluation DepartmentEvaluation { get; set; }
        public virtual AppraisalCategory AppraisalCategory { get; set; }

    }
}
