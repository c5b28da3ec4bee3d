/*
 * Bundles what one employee's appraisal survey needs: the setting-detail questions, the employee's
 * existing answers, and a header with the employee's name, position and department.
 */
using System.Collections.Generic;

namespace Models.PMS.PerformanceSystem.QuestionTemplate
{
    public class EmployeeAppraisalSurveyDto
    {
        public IList<AppraisalSettingDetailQuestionWithNavDto> ListAppraisalSettingDetailQuestion { get; set; }
        public List<EmployeeEvaluationSurveyAnswerDto> ListEmployeeEvaluationSurveyAnswer { get; set; }
        public EmployeeEvaluationInfoDto EmployeeEvaluationInfo { get; set; }
    }

    /// <summary>
    /// Carries display names only, keyed by EmployeeCode.
    /// </summary>
    public class EmployeeEvaluationInfoDto
    {
        public int EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public string PositionName { get; set; }
        public string DepartmentName { get; set; }
    }
}
