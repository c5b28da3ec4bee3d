/*
 * Holds the display text for one appraisal objective detail: department, evaluation, company goal,
 * objective and measure tool names, each paired with an AR-suffixed field.
 */
namespace Models.PMS.PerformanceSystem
{
    public class ApproveAppraisalObjectiveDetailFields
    {
        public string DepartmentName { get; set; }
        public string DepartmentNameAR { get; set; }
        public string EvaluationName { get; set; }
        public string EvaluationNameAR { get; set; }
        public string CompanyGoalName { get; set; }
        public string CompanyGoalNameAR { get; set; }
        public string ObjectiveName { get; set; }
        public string ObjectiveNameAR { get; set; }
        public string MeasureToolName { get; set; }
        public string MeasureToolNameAR { get; set; }
        /// <summary>
        /// Target is text here, unlike the float Target in the get and grid records.
        /// </summary>
        public string Target { get; set; }
    }
}
