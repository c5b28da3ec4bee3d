/*
 * One AppraisalElement and AppraisalCategory pair chosen under an EvaluationTypeElementCategory
 * header, linked back through EvaluationTypeElementCategoryCode.
 */
namespace DAL.PMS.Entities.Appraisal
{
    public class EvaluationTypeElementCategoryDetail
    {
        public int EvaluationTypeElementCategoryDetailCode { get; set; }
        public int EvaluationTypeElementCategoryCode { get; set; }
        public int AppraisalElementCode { get; set; }
        public int AppraisalCategoryCode { get; set; }

        /*Navigator*/
        public virtual EvaluationTypeElementCategory EvaluationTypeElementCategory { get; set; }
        public virtual AppraisalElement AppraisalElement { get; set; }
        public virtual AppraisalCategory AppraisalCategory { get; set; }
    }
}
