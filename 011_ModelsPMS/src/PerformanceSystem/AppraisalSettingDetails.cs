/*
 * Defines the data shapes for appraisal setting details and for questions attached to competency
 * type setting details. The question shapes are a full record with navigations, add and edit
 * inputs, and a flattened grid row. The two appraisal detail classes add fields on top of
 * AppraisalSettingDetailBaseDto. The question edit input inherits every add field and adds only
 * the question's own code. The grid row repeats the question fields and adds description and
 * type-name text.
 */
using SharedKernel.PMS;

namespace Models.PMS.PerformanceSystem;

public partial class AppraisalSettingDetailAddDto : AppraisalSettingDetailBaseDto
{
     public int? CompetencyTrackCode { get; set; }
}

public partial class AppraisalSettingDetailEditDto : AppraisalSettingDetailBaseDto
{
    /// <summary>
    /// Nullable, while the parent AppraisalSettingCode is required, so an edit row can be sent
    /// without a detail code.
    /// </summary>
    public int? AppraisalSettingDetailCode { get; set; }

    public int AppraisalSettingCode { get; set; }

    public int? CompetencyTrackCode { get; set; }
}

public partial class CompetencyTypeSettingQuestionDto
{
    public int CompetencyTypeSettingQuestionCode { get; set; }

    public int CompetencyTypeSettingDetailCode { get; set; }

    public int QuestionTemplateCode { get; set; }

    public int? QuestionGrade { get; set; }

    public bool IsMandatoryQuestion { get; set; }

    /// <summary>
    /// A plain int, as in QuestionTemplateDto.QuestionKind, and no enum limits its values here.
    /// </summary>
    public int QuestionKind { get; set; }

    public virtual CompetencyTypeSettingDetailDto CompetencyTypeSettingDetails { get; set; }

    public virtual QuestionTemplateDto QuestionTemplates { get; set; }
}

public class CompetencyTypeSettingQuestionAddDto
{
    public int CompetencyTypeSettingDetailCode { get; set; }

    public int QuestionTemplateCode { get; set; }

    public int? QuestionGrade { get; set; }

    public bool IsMandatoryQuestion { get; set; }

    public int QuestionKind { get; set; }
}

/// <summary>
/// Because it inherits the add fields, an edit carries the same data plus the key of the existing
/// question.
/// </summary>
public class CompetencyTypeSettingQuestionEditDto : CompetencyTypeSettingQuestionAddDto
{
    public int CompetencyTypeSettingQuestionCode { get; set; }
}

public partial class CompetencyTypeSettingQuestionGridDto
{
    public int CompetencyTypeSettingQuestionCode { get; set; }

    public int CompetencyTypeSettingDetailCode { get; set; }

    public int QuestionTemplateCode { get; set; }

    public int? QuestionGrade { get; set; }

    public bool IsMandatoryQuestion { get; set; }

    public int QuestionKind { get; set; }

    public string QuestionDescription { get; set; }

    public string QuestionDescription_Arabic { get; set; }

    public int QuestionTypeCode { get; set; }

    public string QuestionTypeName { get; set; }

    /// <summary>
    /// A string counterpart kept next to the nullable numeric QuestionGrade.
    /// </summary>
    public string QuestionGradeString { get; set; }

    public virtual CompetencyTypeSettingDetailDto CompetencyTypeSettingDetails { get; set; }

    public virtual QuestionTemplateDto QuestionTemplates { get; set; }

}
