/*
 * Request shape for updating a goal objective, identified by its code, with audit data and detail
 * lines that may each carry a detail code.
 */
using SharedKernel.Global.Dto;
using System.Collections.Generic;

namespace Models.PMS.PerformanceSystem;

    public class AppraisalGoalObjectiveEditDto
    {
        public int AppraisalGoalObjectiveCode { get; set; }
        public int AppraisalGoalSettingDetailCode { get; set; }
        public string DepartmentCode { get; set; }
        public virtual CreateModifyDto Audit { get; set; }
        public virtual List<AppraisalGoalObjectiveDetailEditDto> AppraisalGoalObjectiveDetails { get; set; }
    }
