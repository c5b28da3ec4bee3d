/*
 * Defines the sub-evaluation shapes: a base record with the code and both names, derived records
 * for grid, list and by-id views, and the SubEvaluationDto class that SubEvaluationValidator
 * checks.
 */
using System.Collections.Generic;

namespace Models.PMS.PerformanceSystem
{
    /// <summary>
    /// Because these are records, they compare by property values, while SubEvaluationDto, a class,
    /// compares by reference.
    /// </summary>
    public record SubEvaluationBaseDto
    {
        public int SubEvaluationCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }

    public class SubEvaluationDto
    {
        /// <summary>
        /// Nullable here, unlike the base record's int code.
        /// </summary>
        public int? SubEvaluationCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int ReportCode { get; set; }

        public SharedKernel.Global.Dto.CreateModifyDto Audit { get; set; }
        public virtual ICollection<QuestionTemplate.EmployeeEvaluationSurveyAnswerDto> EmployeeEvaluationSurveyAnswers { get; set; }

    }

    public record SubEvaluationGridDto : SubEvaluationBaseDto
    {
    }

    public record SubEvaluationListDto : SubEvaluationBaseDto
    {
        public int ReportCode { get; set; }
    }

    public record SubEvaluationByIdDto : SubEvaluationBaseDto
    {
        public int ReportCode { get; set; }
    }
}
