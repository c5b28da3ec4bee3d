/*
 * Marks whether one appraisal element belongs to a category within an evaluation type. It stores
 * the three codes and a selection flag, and can also hold the full related evaluation type,
 * category and element objects.
 */
namespace Models.PMS.Appraisal
{
    public class EvaluationTypeCategoryElementDto
    {
        public int EvaluationTypeCategoryElementCode { get; set; }
        public int AppraisalCategoryCode { get; set; }
        public int EvaluationTypeCode { get; set; }
        public int AppraisalElementCode { get; set; }

        public bool IsSelected { get; set; }


        /// <summary>
        /// These navigation properties are independent of the integer codes above, so a holder may
        /// carry codes without filled objects, or the reverse.
        /// </summary>
        public EvaluationTypeDto EvaluationType { get; set; }

        public AppraisalCategoryDto AppraisalCategory { get; set; }

        public AppraisalElementDto AppraisalElement { get; set; }

    }
}
