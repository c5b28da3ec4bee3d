/*
 * Holds one option of a multiple-choice question template, with English and Arabic descriptions
 * and a flag that marks whether the option counts as true.
 */
#nullable disable
using SharedKernel.PMS;

namespace Models.PMS;

public partial class MultiChoiceAnswerDto
{
    public int MultiChoiceAnswerCode { get; set; }

    public int QuestionTemplateCode { get; set; }

    public string AnswerDescription { get; set; }

    public bool IsTrue { get; set; }

    public string AnswerDescription_Arabic { get; set; }

    public virtual QuestionTemplateDto QuestionTemplateNavigation { get; set; }
}
