/*
 * Holds one goal-objective record for a detail view: its code, its goal-setting detail, its
 * department, company goal and goal type names, and its objective detail rows.
 */
using System.Collections.Generic;

namespace Models.PMS.PerformanceSystem
{
    public record AppraisalGoalObjectiveForDetailDto
    {
        public int AppraisalGoalObjectiveCode { get; set; }

        public int AppraisalGoalSettingDetailCode { get; set; }
        
        public string? DepartmentName { get; set; }
        public string? DepartmentCode { get; set; }

        public string? CompanyGoalName { get; set; }

        public string? GoalTypeName { get; set; }

        public virtual List<AppraisalGoalObjectiveDetailDto>? AppraisalGoalObjectiveDetails { get; set; }
    }
}
