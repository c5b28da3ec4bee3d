/*
 * Attaches an AppraisalElement to an AppraisalCategory within an EvaluationType, storing the three
 * codes along with their navigations.
 */
namespace DAL.PMS.Entities.Appraisal
{
    public class EvaluationTypeCategoryElement
    {
        public int EvaluationTypeCategoryElementCode { get; set; }
        public int AppraisalCategoryCode { get; set; }
        public int EvaluationTypeCode { get; set; }
        public int AppraisalElementCode { get; set; }
        /*Navigator*/
        public virtual EvaluationType EvaluationType { get; set; }
        public virtual AppraisalCategory AppraisalCategory { get; set; }
        public virtual AppraisalElement AppraisalElement { get; set; }
    }
}
