/*
 * Header for one competency approval: the evaluation and period, the employee, position and
 * department, the current step and sign state with comments, and the nested competency type
 * evaluations. Its CompetencyApprovalSignCode, Approved and comment fields match those in
 * CompetencyApprovalSaveDto.
 */
namespace Models.PMS.PerformanceSystem;

public record CompetencyTypeEvaluationMasterDto
{
    public int CompetencyApprovalCode { get; set; }
    public string EvaluationName { get; set; }
    public int Year { get; set; }
    public string AppraisalSettingPeriodName { get; set; }
    public string SubEvaluationName { get; set; }
    public int EmployeeCode { get; set; }
    public string EmployeeName { get; set; }
    public string PositionName { get; set; }
    public string DepartmentName { get; set; }
    public string SignatureComment { get; set; }
    public string SignatureCommentInverse { get; set; }
    public byte Approved { get; set; }
    public int StepNumber { get; set; }
    public int CompetencyApprovalSignCode { get; set; }
    public List<CompetencyTypeEvaluationDto> CompetencyTypeEvaluations { get; set; }
}
