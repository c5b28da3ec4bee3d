/*
 * Goal objective detail lines share one base of objective, measure tool, weight, target, optional
 * goal weight, approval flag and comment. Each use extends it: read lines add their own, parent
 * and evaluation codes, add lines add nothing, and edit lines add the parent code and an optional
 * detail code.
 */
using SharedKernel.Global.Dto;

namespace Models.PMS.PerformanceSystem;

public class AppraisalGoalObjectiveDetailBaseDto
{
    public int ObjectiveCode { get; set; }
    public int MeasureToolCode { get; set; }
    public float Weight { get; set; }  // ถ้า DB ไม่จำเป็นต้อง NULL ให้ใช้ float
    public float Target { get; set; }  // ถ้า DB ไม่จำเป็นต้อง NULL ให้ใช้ float
    public float? WeightForGoal { get; set; }
    public byte? Approved { get; set; }
    public string Comment { get; set; }
}

public class AppraisalGoalObjectiveDetailDto : AppraisalGoalObjectiveDetailBaseDto
{
    public int AppraisalGoalObjectiveDetailCode { get; set; }
    public int AppraisalGoalObjectiveCode { get; set; }
    public int EvaluationCode { get; set; }
}

public class AppraisalGoalObjectiveDetailAddDto : AppraisalGoalObjectiveDetailBaseDto
{

}

public class AppraisalGoalObjectiveDetailEditDto : AppraisalGoalObjectiveDetailBaseDto
{
    public int AppraisalGoalObjectiveCode { get; set; }
    /// <summary>
    /// Nullable, so an edit line can arrive without an existing detail code.
    /// </summary>
    public int? AppraisalGoalObjectiveDetailCode { get; set; }
}
