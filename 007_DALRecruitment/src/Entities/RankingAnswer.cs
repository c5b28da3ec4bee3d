/*
 * One ranking option for a question template, with English and optional Arabic text and an integer
 * RankingAnswerCorrect value.
 */
namespace DAL.Recruitment.Entities;

public class RankingAnswer
{
	public int RankingAnswerCode { get; set; }
	public int QuestionTemplateCode { get; set; }
	public string AnswerDescription { get; set; }
	public int RankingAnswerCorrect { get; set; }
	public string? AnswerDescription_Arabic { get; set; }
	public virtual QuestionTemplate QuestionTemplateNavigation { get; set; }
}
