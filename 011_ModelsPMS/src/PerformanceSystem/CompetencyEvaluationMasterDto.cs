/*
 * Header for one employee's competency evaluation. It carries the name, position and department,
 * four float percentage values, the appraisal detail and period codes, and a survey-answer flag.
 * It also holds a list of competency types, each with a setting code and a name.
 */
namespace Models.PMS.PerformanceSystem
{
    public class CompetencyEvaluationMasterDto
    {
        public int EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public string PositionName { get; set; }
        public string DepartmentName { get; set; }
        public float SelfPercentage { get; set; }
        public float ManagerPercentage { get; set; }
        public float PeersPercentage { get; set; }
        public float SubordinayesPercentage { get; set; }
        public int AppraisalSettingDetailCode { get; set; }
        public int PeriodCode { get; set; }
        public bool HasEmployeeEvaluationSurveyAnswer { get; set; }
        public List<CompetencyTypeEvaluationDto> CompetencyTypeEvaluations { get; set; }
    }

    public class CompetencyTypeEvaluationDto
    {
        public int CompetencySettingCode { get; set; }
        public string CompetencyTypeName { get; set; }
    }
}
