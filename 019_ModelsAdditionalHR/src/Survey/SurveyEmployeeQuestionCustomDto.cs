/*
 * Joins a survey question with its template details, its category name, the survey's name and its
 * start and end dates, and one employee's answer text and codes into one object. The flat question
 * fields match those of SurveyQuestionDto. The three answer lists use the same SharedKernel types
 * as QuestionTemplateDtoAdditionalHR, and none of them is initialized.
 */
using SharedKernel.AdditionalHR.Dtos;
using SharedKernel.Global.Dto;
using System;
using System.Collections.Generic;

namespace Models.AdditionalHR.Survey
{
    public class SurveyEmployeeQuestionCustomDto 
    {
        public int SurveyQuestionCode { get; set; }
        public int QuestionTemplateCode { get; set; }
        public int SurveyCode { get; set; }
        public int? SurveyCategoryCode { get; set; }
        public string SurveyCategoryName { get; set; }
        public string QuestionTypeName { get; set; }
        /// <summary>
        /// QuestionKind is nullable here, while QuestionTemplateDtoAdditionalHR holds it as a plain
        /// int.
        /// </summary>
        public int? QuestionKind { get; set; }
        public string QuestionDescription { get; set; }
        public string QuestionDescription_Arabic { get; set; }
        public int? QuestionGrade { get; set; }
        public int QuestionTypeCode { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        public string AnswerText { get; set; }
        public string surveyName { get; set; }
        /// <summary>
        /// These share their names with the answer and employee survey codes in
        /// EmployeeSurveyQuestionAnswerDto.
        /// </summary>
        public int EmployeeSurveyQuestionAnswerCode { get; set; }
        public int EmployeeSurveyCode { get; set; }

        /// <summary>
        /// MultiChoices Property
        /// </summary>

        #region Dtos
        public virtual List<MultiChoiceAnswerDtoAddintionalHR> LstMultiChoiceAnswerModel { get; set; }
        /// <summary>
        /// RatingAnswers Property
        /// </summary>
        public virtual List<RatingAnswersDtoAdditionalHR> RatingAnswers { get; set; }
        /// <summary>
        /// RankingAnswers Property
        /// </summary>
        public virtual List<RankingAnswerDtoAdditionalHR> RankingAnswers { get; set; }
        #endregion Dtos
    }
}
