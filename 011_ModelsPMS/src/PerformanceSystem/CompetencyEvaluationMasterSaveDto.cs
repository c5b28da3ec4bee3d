/*
 * Payload for saving a competency evaluation. It holds the header codes for the employee, period
 * and settings, course and comment text, a submit flag, a type byte and one result row per
 * competency element. CompetencyEvaluationMasterSaveValidator checks it.
 */
namespace Models.PMS.PerformanceSystem
{
    public class CompetencyEvaluationMasterSaveDto
    {
        public int AppraisalSettingDetailCode { get; set; }
        public int EmployeeCode { get; set; }
        public int CompetencyTypeSettingCode { get; set; }
        public int PeriodCode { get; set; }
        public int CompetencySettingCode { get; set; }
        public string? Course { get; set; }
        public string? Comment { get; set; }
        public bool Submit { get; set; }
        public byte Type { get; set; }
        public List<CompetencyElementEvaluationSaveDto> CompetencyElementEvaluationSaveList { get; set; }
    }

    public class CompetencyElementEvaluationSaveDto
    {
        public int CompetencyElementCode { get; set; }
        public byte Result { get; set; }
        public string? Comment { get; set; }
        public bool Submit { get; set; }
    }
}
