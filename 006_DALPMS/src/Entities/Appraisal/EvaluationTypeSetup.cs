/*
 * Holds the peer-evaluation settings for one EvaluationType. These are percentage shares for
 * subordinates and colleagues, minimum staff-evaluation thresholds with their type bytes,
 * repeat-evaluation restrictions, an other-department maximum, and optional day limits for
 * employee opinions. The only code is EvaluationTypeCode, which links it to its single
 * EvaluationType.
 */
namespace DAL.PMS.Entities.Appraisal
{
    public class EvaluationTypeSetup
    {
        public int EvaluationTypeCode { get; set; }
        public double SubordinatesPercentage { get; set; }
        public double ColleaguesOfSameDepartmentPercentage { get; set; }
        public double ColleaguesOfOtherDepartmentPercentage { get; set; }
        /// <summary>
        /// These minimums are ints, while the percentage shares above are doubles; the matching
        /// Type bytes below say how each minimum is read.
        /// </summary>
        public int MinPercentageStaffEvalByOtherDepartment { get; set; }
        public int MinPercentageStaffEvalBySameDepartment { get; set; }
        public bool PlacementGradesMinStaffEvalByOtherDepartment { get; set; }
        public bool PlacementGradesMinStaffEvalInSameDepartment { get; set; }
        public bool NotAllowedEvaluateSameEmployeesPreviouslyEvaluated { get; set; }
        public bool NotAllowedEvaluateSameEmployeeWhoEvaluatedYou { get; set; }
        /// <summary>
        /// 1: Percentage, 2:Count
        /// </summary>
        [System.ComponentModel.DefaultValue(1)]
        public byte MinStaffEvalBySameDepartmentType { get; set; }
        /// <summary>
        /// 1: Percentage, 2:Count
        /// </summary>
        [System.ComponentModel.DefaultValue(1)]
        public byte MinStaffEvalByOtherDepartmentType { get; set; }
        /// <summary>
        /// This has the same DefaultValue(1) attribute as the two fields above. The attribute is
        /// metadata only and does not set the property, so a new instance still starts at 0.
        /// </summary>
        [System.ComponentModel.DefaultValue(1)]
        public byte MaxEvalFromOtherDepartmentType { get; set; }
        public double MaxEvalFromOtherDepartment { get; set; }
        /// <summary>
        /// Both day limits are nullable, so each can be left unset.
        /// </summary>
        public int? NumDaysAllowedForEmpOpinionEvaluationElements { get; set; }
        public int? NumDaysAllowedForEmpOpinionEvaluation { get; set; }
        /*Navigator*/
        public virtual EvaluationType EvaluationType { get; set; }
    }
}
