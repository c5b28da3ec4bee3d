/*
 * Monthly attendance evaluation row for an employee under an evaluation type and period. It holds
 * points and their default, an exemption flag and count, the number of occurrences in the month, a
 * category and notes.
 */
using SharedKernel.Global.Dto;

namespace Models.PMS.Appraisal
{
    public class TimeAttendanceEvaluationDto : CreateModifyHijriDto
    {
        public int TimeAttendanceEvaluationCode { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
        public int EmployeeCode { get; set; }
        public int EvaluationTypeCode { get; set; }
        public int EvaluationPeriodCode { get; set; }
        public double Points { get; set; }
        public bool Exemption { get; set; }
        public string Notes { get; set; }
        public int CategoryId { get; set; }
        public int CountInMonth { get; set; }
        public int ExemptionCount { get; set; }
        public double DefaultPoints { get; set; }
        public string EmployeeName { get; set; }
    }
}
