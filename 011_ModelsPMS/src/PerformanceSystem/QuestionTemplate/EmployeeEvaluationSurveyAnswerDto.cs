/*
 * Records one employee's answer to one survey question within a sub-evaluation, with who answered
 * and when. It has fields for each answer form: free text, a grade, a true/false value, and lists
 * of multi-choice, rating and ranking answers. No constructor creates the lists, so they start
 * null.
 */
using System;
using System.Collections.Generic;

namespace Models.PMS.PerformanceSystem.QuestionTemplate
{
    public class EmployeeEvaluationSurveyAnswerDto
    {
        public int? EmployeeEvaluationSurveyAnswerCode { get; set; }
        public int AppraisalSettingDetailQuestionCode { get; set; }
        public int SubEvaluationCode { get; set; }
        public int EmployeeCode { get; set; }
        public int QuestionTemplateCode { get; set; }
        public string QuestionAnswer { get; set; }
        public int? AnswerGrade { get; set; }
        public bool? IsTrue { get; set; }
        public int EvaluationBy { get; set; }
        public int? QuestionTypeCode { get; set; }
        public DateTime EvaluationDate { get; set; }
        public byte EvaluationTypeCode { get; set; }
        public byte ElementTypeCode { get; set; }
        public List<MultiChoiceAnswerPMSDto> LstMultiChoiceAnswerModel { get; set; }
        public List<RatingAnswerPMSDto> RatingAnswers { get; set; }
        public List<RankingAnswerPMSDto> RankingAnswers { get; set; }
        /// <summary>
        /// Points to the template, which itself lists its answers, so the two objects can reference
        /// each other.
        /// </summary>
        public virtual QuestionTemplatePMSDto QuestionTemplates { get; set; }

    }
}
