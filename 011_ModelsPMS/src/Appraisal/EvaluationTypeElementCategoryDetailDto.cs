/*
 * Carries one element-and-category row under an element category assignment, with display names,
 * description, the employee it concerns and a selection flag; the three navigation properties hold
 * the related records when they are filled.
 */
using SharedKernel.Global.Dto;

namespace Models.PMS.Appraisal
{
    public class EvaluationTypeElementCategoryDetailDto
    {
        public int EvaluationTypeElementCategoryDetailCode { get; set; }
        public int EvaluationTypeElementCategoryCode { get; set; }
        public int AppraisalElementCode { get; set; }
        public int AppraisalCategoryCode { get; set; }
        public bool IsSelected { get; set; }
        public string ElementName { get; set; }
        public string CategoryName { get; set; }
        public string ElementDescription { get; set; }
        /// <summary>
        /// Null when no target is given.
        /// </summary>
        public int? TargetValue { get;set; }
        public string EmployeeName { get; set; }
        public int EmployeeCode { get; set; }

        public EvaluationTypeElementCategoryDto EvaluationTypeElementCategory { get; set; }
        public AppraisalElementDto AppraisalElement { get; set; }
        public AppraisalCategoryDto AppraisalCategory { get; set; }
    }
}
