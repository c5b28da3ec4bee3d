/*
 * One rating option for a question template, holding its rating number and a symbol icon string.
 */
namespace DAL.Recruitment.Entities;

public class RatingAnswer
{
	public int RatingAnswerCode { get; set; }
	public int QuestionTemplateCode { get; set; }
	public int RatingNumber { get; set; }
	public string RatingSymbolIcon { get; set; }
	public virtual QuestionTemplate QuestionTemplateNavigation { get; set; }
}
