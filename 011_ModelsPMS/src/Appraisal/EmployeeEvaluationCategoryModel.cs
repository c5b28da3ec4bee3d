/*
 * One category within an employee evaluation. It holds target and actual percentages, separate
 * competency and KPI weights, a category percentage, a comment count and the category name.
 * Modifier and modification date fields are declared directly here, both Gregorian and Hijri,
 * because the class has no base type.
 */
namespace Models.PMS.Appraisal
{
    public class EmployeeEvaluationCategoryModel
    {
        public int EmployeeEvaluationCategoryCode { get; set; }

        public int EmployeeEvaluationCode { get; set; }

        public int AppraisalCategoryCode { get; set; }

        public double TargetPercentage { get; set; }

        public double ActualPercentage { get; set; }

        public double CategoryWeightCompetency { get; set; }

        public double CategoryWeightKpi { get; set; }

        /// <summary>
        /// Nullable, together with ModificationDate, so an unmodified row can leave them empty.
        /// </summary>
        public int? ModifiedBy { get; set; }

        public System.DateTime? ModificationDate { get; set; }

        public string ModificationDateHijri { get; set; }

        public string AppraisalCategoryName { get; set; }

        public double CategoryPercentage { get; set; }

        public int CommentCount { get; set; }
    }
}
