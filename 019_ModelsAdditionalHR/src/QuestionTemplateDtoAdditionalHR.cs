/*
 * Describes a reusable question with type and kind codes, English and Arabic descriptions, an
 * optional grade, usage, default, active and mandatory flags, and a file code. The three answer
 * lists hold multi-choice, rating and ranking answer types from SharedKernel.AdditionalHR.Dtos.
 * None of these lists is initialized, so each stays null until it is set. SurveyQuestionDto embeds
 * this type as its QuestionTemplate.
 */
using SharedKernel.AdditionalHR.Dtos;

namespace Models.AdditionalHR;

public class QuestionTemplateDtoAdditionalHR
{
    public int? QuestionTemplateCode { get; set; }
    public int QuestionTypeCode { get; set; }
    public int QuestionKind { get; set; }
    public string? QuestionDescription { get; set; }
    public string? QuestionDescription_Arabic { get; set; }
    public int? QuestionGrade { get; set; }
    public string? QuestionTypeName { get; set; }
    public bool IsQuestionUsed { get; set; }
    public bool IsDefaultForNewJob { get; set; }
    public bool IsActive { get; set; }
    public bool IsMandatoryQuestion { get; set; }
    public int FileCode { get; set; }
    public bool IsSelect { get; set; }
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
