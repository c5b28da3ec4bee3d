/*
 * Display shapes for a competency evaluation. One competency type carries course and comment text,
 * submit flags and a list of element rows. Each element row holds a result, a self-evaluation
 * result and employee-opinion fields. A separate class carries evaluation and sub-evaluation names
 * in English and Arabic.
 */
namespace Models.PMS.PerformanceSystem
{
    public class CompetencyEvaluationDto
    {
        public int CompetencyTypeSettingCode { get; set; }
        public string CompetencyName { get; set; }
        public string DegreeMandatoryComment { get; set; }
        public string? Courses { get; set; }
        public string? Comment { get; set; }
        public bool CanSubmit { get; set; }
        public bool IsSubmited { get; set; }
        public List<CompetencyElementEvaluationDto> CompetencyElementEvaluationList { get; set; }
    }

    public class CompetencyElementEvaluationDto
    {
        public int ElementCode { get; set; }
        public string? ElementName { get; set; }
        public string? Description { get; set; }
        /// <summary>
        /// Result and ResultSelfEvaluation are bytes, so each holds a value from 0 to 255.
        /// </summary>
        public byte Result { get; set; }
        public byte ResultSelfEvaluation { get; set; }
        public string? Comment { get; set; }
        public bool HaveSelfEvaluation { get; set; }
        public bool HaveEmployeeOpinion { get; set; }
        /// <summary>
        /// Nullable, unlike the other numeric fields, so a row can be sent with no status at all.
        /// </summary>
        public byte? EmployeeOpinionStatus { get; set; }
        public string? EmployeeOpinionComment { get; set; }
    }

    public class CompetencyEvaluatorEmployeeFields
    {
        public string EvaluationName { get; set; }
        public string EvaluationNameAR { get; set; }
        public string PYear { get; set; }
        public string SubEvaluationName { get; set; }
        public string SubEvaluationNameAR { get; set; }
    }
}
