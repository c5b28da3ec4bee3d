/*
 * Carries one answer to an orientation question, keyed by orientation, question template and
 * orientation question codes, with an optional employee code. An answer can be free text, a grade,
 * a true/false value, or lists of multi-choice, rating or ranking entries, and it can point to a
 * linked file by code and name.
 */
using SharedKernel.AdditionalHR.Dtos;
using System.Collections.Generic;

namespace Models.AdditionalHR.Orientations;

public class OrientationQuestionAnswerDto
{
    public int? OrientationQuestionAnswerCode { get; set; }
    public int OrientationCode { get; set; }
    public int? EmployeCode { get; set; }
    public int QuestionTemplateCode { get; set; }
    public string? QuestionAnswer { get; set; }
    public int? AnswerGrade { get; set; }
    public bool? IsTrue { get; set; }
    public int? QuestionTypeCode { get; set; }
    public string? QuestionDescription { get; set; }
    public int OrientationQuestionCode { get; set; }
    public List<MultiChoiceAnswerDtoAddintionalHR>? LstMultiChoiceAnswerModel { get; set; }
    public List<RatingAnswersDtoAdditionalHR>? RatingAnswers { get; set; }
    public List<RankingAnswerDtoAdditionalHR>? RankingAnswers { get; set; }
    public int? FileCode { get; set; }
    public string? FileName { get; set; }
}
