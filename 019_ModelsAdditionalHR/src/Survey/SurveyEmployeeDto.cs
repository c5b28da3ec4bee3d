/*
 * Carries one employee's participation in a survey, together with the survey type and the
 * employee's answers as SurveyEmployeeQuestionAnswerDto items. The answer list starts as an empty
 * list rather than null.
 */
using SharedKernel.Global.Dto;

namespace Models.AdditionalHR.Survey

{
    public class SurveyEmployeeDto
    {
        public int? SurveyCode { get; set; }
        public int EmployeeCode { get; set; }
        public string? EmployeeName { get; set; }
        public int SurveyTypeCode { get; set; }
        public string? SurveyTypeName { get; set; }
        public List<SurveyEmployeeQuestionAnswerDto> SurveyQuestionAnswers { get; set; } = new List<SurveyEmployeeQuestionAnswerDto>();//All answers related to this employee
        public CreateModifyDto? Audit { get; set; }
    }
    /// <summary>
    /// Holds one answer keyed by question template, survey and category codes. Unlike in
    /// EmployeeSurveyQuestionAnswerDto, SurveyCategoryCode here is not nullable.
    /// </summary>
    public class SurveyEmployeeQuestionAnswerDto
    {
        public int SurveyQuestionAnswerCode { get; set; }
        public int QuestionTemplateCode { get; set; }
        public string Ansewer { get; set; }
        public int SurveyCode { get; set; }
        public int SurveyCategoryCode { get; set; }
        public int? AnswerGrade { get; set; }
        public bool? IsTrue { get; set; }        
    }





}
