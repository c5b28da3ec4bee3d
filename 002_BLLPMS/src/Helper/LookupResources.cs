/*
 * Builds fixed lookup lists that pair an integer code with a label from the PMS resource classes.
 * Each method creates a new list on every call, so callers may change the result without affecting
 * later calls. Codes come either from enum values cast to int or from literal numbers, and the
 * list order is the order the entries are written in.
 */
using DAL.PMS;
using Models.PMS;
using Models.PMS.Resource;
using SharedKernel.Global;
using SharedKernel.PMS;


namespace BLL.PMS.Helper
{
    public class LookupResources
    {
        #region Methods

        /// <summary>
        /// Three entries, one per IndicatorType value: competency, key performance indicator, and
        /// both combined.
        /// </summary>
        public static List<LookupDto> GetIndicatorType()
        {
            return new List<LookupDto>()
            {
                new LookupDto()
                    {LookupCode = (int)IndicatorType.Competency, LookupName = PMSCommonRes.CompetencyLabel},
                new LookupDto()
                    {LookupCode = (int)IndicatorType.KeyPerformanceIndicator, LookupName = PMSCommonRes.KeyPerformanceIndicatorLabel},
                new LookupDto()
                    {LookupCode = (int)IndicatorType.CompetencyAndKPI, LookupName = PMSCommonRes.CompetencyKPILabel},
            };
        }
        #endregion
        /// <summary>
        /// Codes are the two SubjectToEvaluateEnum values from DAL.PMS, labelled from the
        /// performance-system resources rather than the PMS ones.
        /// </summary>
        public static List<LookupDto> GetSubjectToEvaluateList()
        {
            return new List<LookupDto>()
            {
                new LookupDto() { LookupCode = (int)DAL.PMS.SubjectToEvaluateEnum.Subject, LookupName = PerformanceSystemCommonRes.SubjectLabel },
                new LookupDto() { LookupCode = (int)DAL.PMS.SubjectToEvaluateEnum.NotSubject, LookupName = PerformanceSystemCommonRes.NotSubjectLabel },
            };
        }

        /// <summary>
        /// Hierarchy and SpecificUser are the two manager-evaluator choices offered.
        /// </summary>
        public static List<LookupDto> GetManagerEvaluatorTypesList()
        {
            return new List<LookupDto>()
            {
                new LookupDto() { LookupCode = (int)ManagerEvaluatorTypes.Hierarchy, LookupName = PerformanceSystemCommonRes.FromHierarchyLabel },
                new LookupDto() { LookupCode = (int)ManagerEvaluatorTypes.SpecificUser, LookupName = PerformanceSystemCommonRes.SpecificUserLabel },
            };
        }

        /// <summary>
        /// Codes are literal: 3 is all, 1 is self, 2 is managers, with the all entry placed first
        /// even though its code is highest.
        /// </summary>
        public static List<LookupDto> GetElementTypeList()
        {
            return new List<LookupDto>()
            {
                new LookupDto { LookupCode = 3, LookupName = PMSCommonRes.AllLabel },
                new LookupDto { LookupCode = 1, LookupName = PMSCommonRes.SelfLabel },
                new LookupDto { LookupCode = 2, LookupName = PMSCommonRes.ManagersLabel },
            };
        }

        /// <summary>
        /// Uses the same numbering as the element-type list: 3 is all, 1 is KPI, 2 is competence.
        /// </summary>
        public static List<LookupDto> GetEvaluationTypeList()
        {
            return new List<LookupDto>()
            {
                new LookupDto { LookupCode = 3, LookupName = PMSCommonRes.AllLabel },
                new LookupDto { LookupCode = 1, LookupName = PMSCommonRes.KPILabel },
                new LookupDto { LookupCode = 2, LookupName = PMSCommonRes.CompetenceLabel }
            };
        }

        /// <summary>
        /// Code 1 marks evaluated employees and code 2 pending ones.
        /// </summary>
        public static List<LookupDto> GetEmployeeEvaluationStatus()
        {
            return new List<LookupDto>()
            {
                new LookupDto { LookupCode = 1, LookupName = PMSCommonRes.EvaluatedLabel },
                new LookupDto { LookupCode = 2, LookupName = PMSCommonRes.PendingLabel },
            };
        }
    }
}
