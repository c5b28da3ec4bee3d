/*
 * Request shape for creating a goal objective: its setting detail, its department, audit data and
 * the detail lines to add.
 */
using SharedKernel.Global.Dto;
using System.Collections.Generic;

namespace Models.PMS.PerformanceSystem;

    public class AppraisalGoalObjectiveAddDto
    {
        public int AppraisalGoalSettingDetailCode { get; set; }
        public string DepartmentCode { get; set; }
        public virtual CreateModifyDto Audit { get; set; }
        public virtual List<AppraisalGoalObjectiveDetailAddDto> AppraisalGoalObjectiveDetails { get; set; }
    }
