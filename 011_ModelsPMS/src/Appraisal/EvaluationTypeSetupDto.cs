/*
 * Holds the peer evaluation rules for each evaluation type. These are percentage weights for
 * subordinates and for same-department and other-department colleagues, and minimum and maximum
 * values for cross-department evaluations, each paired with a byte type field. It also holds flags
 * that block repeat or reciprocal evaluations, and day limits for employee opinions on elements
 * and on evaluations.
 */
using FluentValidation;


namespace Models.PMS.Appraisal
{
    public class EvaluationTypeSetupDto
    {
        public int EvaluationTypeCode { get; set; }
        public double SubordinatesPercentage { get; set; }
        public double ColleaguesOfSameDepartmentPercentage { get; set; }
        public double ColleaguesOfOtherDepartmentPercentage { get; set; }
        public int MinPercentageStaffEvalByOtherDepartment { get; set; }
        public int MinPercentageStaffEvalBySameDepartment { get; set; }
        public bool PlacementGradesMinStaffEvalByOtherDepartment { get; set; }
        public bool PlacementGradesMinStaffEvalInSameDepartment { get; set; }
        public bool NotAllowedEvaluateSameEmployeesPreviouslyEvaluated { get; set; }
        public bool NotAllowedEvaluateSameEmployeeWhoEvaluatedYou { get; set; }
        public byte MinStaffEvalBySameDepartmentType { get; set; }
        public byte MinStaffEvalByOtherDepartmentType { get; set; }
        public byte MaxEvalFromOtherDepartmentType { get; set; }
        public double MaxEvalFromOtherDepartment  { get; set; }
        public int? NumDaysAllowedForEmpOpinionEvaluationElements { get; set; }
        public int? NumDaysAllowedForEmpOpinionEvaluation { get; set; }
    }
}
