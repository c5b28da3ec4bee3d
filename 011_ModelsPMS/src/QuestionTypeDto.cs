/*
 * Names a question type in English and Arabic and lists the question templates that belong to it.
 */
#nullable disable
using SharedKernel.PMS;

namespace Models.PMS;

public partial class QuestionTypeDto
{
    public int QuestionTypeCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public virtual ICollection<QuestionTemplateDto> QuestionTemplates { get; set; }
}
