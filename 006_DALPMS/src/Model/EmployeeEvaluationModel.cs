/*
 * Flattens one employee's appraisal sub-evaluation into employee, department, position, period and
 * sub-evaluation names. It keeps the codes for the sub-evaluation and its setting detail.
 * KPIPercentage is a decimal, unlike the float KPI figures on AppraisalEmployeeKPI.
 */
namespace DAL.PMS.Model
{
    public class EmployeeEvaluationModel
    {
        public int EmployeeCode { get; set; }

        public int AppraisalEmployeeSubEvaluationCode { get; set; }

        public string? EmployeeName { get; set; }

        public string? DepartmentName { get; set; }

        public string? PositionName { get; set; }

        public string? PeriodName { get; set; }

        public string? SubEvaluationName { get; set; }

        public decimal KPIPercentage { get; set; }

        public bool? Sex { get; set; }
        public int SubEvaluationCode { get; set; }

        public int AppraisalSettingDetailCode { get; set; }
    }
}
