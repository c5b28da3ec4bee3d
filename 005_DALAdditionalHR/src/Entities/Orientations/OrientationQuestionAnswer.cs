/*
 * Stores one employee's answer to one question template within an orientation. The text, grade and
 * true/false fields are all nullable, so any of them may be left empty on a row.
 */
using SharedKernel.Global.Entities;

namespace DAL.AdditionalHR.Entities.Orientations;

public class OrientationQuestionAnswer
{
    public int OrientationQuestionAnswerCode { get; set; }

    public int OrientationCode { get; set; }

    public int EmployeCode { get; set; }

    public int QuestionTemplateCode { get; set; }

    public string? QuestionAnswer { get; set; }

    public int? AnswerGrade { get; set; }

    public bool? IsTrue { get; set; }


    public virtual Employee EmployeCodeNavigation { get; set; }

    public virtual Orientation OrientationCodeNavigation { get; set; }

    public virtual QuestionTemplate QuestionTemplateCodeNavigation { get; set; }
}
