/*
 * Configures one appraisal category inside an evaluation type. It holds a mandatory flag, a
 * percentage, competency and KPI weights, an optional attendance point setup, a hierarchy-skip
 * flag, a calculation method and a category type. It also carries view-state flags for selection
 * and for deleted, changed and added rows, plus a department evaluation code and the category
 * name.
 */
namespace Models.PMS.Appraisal
{
    public class EvaluationTypeCategoryDto
    {
        public int EvaluationTypeCategoryCode { get; set; }

        public int AppraisalCategoryCode { get; set; }

        public int EvaluationTypeCode { get; set; }

        public bool IsMandatory { get; set; }

        public double Percentage { get; set; }

        public double WeightCompetency { get; set; }

        public double WeightKPI { get; set; }

        /// <summary>
        /// Nullable, so a category need not be tied to any attendance point setup.
        /// </summary>
        public int? AttendancePointSetupCode { get; set; }

        public bool IgnoreHierarchyEvaluation { get; set; }

        public bool IsSelected { get; set; }

        public string AppraisalCategoryName { get; set; }

        public int DepartmentEvaluationCode { get; set; }

        /// <summary>
        /// These three flags sit beside IsSelected as separate booleans; nothing here stops more
        /// than one from being true at once.
        /// </summary>
        public bool IsDeleted { get; set; }

        public bool IsStatusChanged { get; set; }

        public bool IsAdded { get; set; }

        /// <summary>
        /// Short-typed to match CalculationMethodDto's code, and nullable, so a category can have
        /// no method set.
        /// </summary>
        public short? CalculationMethodCode { get; set; }

        public bool IsCalculated { get; set; }

        public int CategoryTypeCode { get; set; }
    }
}
