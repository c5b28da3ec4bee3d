/*
 * Places a question template in an orientation; FileCode is optional and has no navigation here,
 * so it stays a bare number.
 */
namespace DAL.AdditionalHR.Entities.Orientations;

public class OrientationsQuestion
{
    public int OrientationQuestionCode { get; set; }

    public int QuestionTemplateCode { get; set; }

    public int OrientationCode { get; set; }

    public int? FileCode { get; set; }

    public virtual Orientation OrientationCodeNavigation { get; set; }

    public virtual QuestionTemplate QuestionTemplateCodeNavigation { get; set; }
}
