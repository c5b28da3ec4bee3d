/*
 * Record for one objective detail under approval, carrying its codes, display names, numeric
 * target, optional weight and the approval outcome with its date and comment.
 */
using System;
namespace Models.PMS.PerformanceSystem;
public record ApproveAppraisalObjectiveGetDto
{
    public int AppraisalGoalObjectiveCode { get; set; }
    public int AppraisalGoalObjectiveDetailCode { get; set; }
    public string DepartmentName { get; set; }
    public string EvaluationName { get; set; }
    public string CompanyGoalName { get; set; }
    public string ObjectiveName { get; set; }
    public int ObjectiveCode { get; set; }
    public string MeasureToolName { get; set; }
    public float Target { get; set; }
    public float? WeightForGoal { get; set; }
    /// <summary>
    /// Approved and ApprovedDate are nullable, so a detail can have no approval value set.
    /// </summary>
    public byte? Approved { get; set; }
    public DateTime? ApprovedDate { get; set; }
    public string Comment { get; set; }
}
