/*
 * One candidate's answer to one template question on one job, keyed by job, foreigner user and
 * template codes, with an optional grade and IsTrue flag.
 */
namespace DAL.Recruitment.Entities;

public class RecruitJobAnswer
{
	public int RecruitJobAnswerCode { get; set; }
	public int RecruitJobCode { get; set; }
	public int ForeignerUserCode { get; set; }
	public int QuestionTemplateCode { get; set; }
	public string QuestionAnswer { get; set; }
	public int? AnswerGrade { get; set; }
	public bool? IsTrue { get; set; }

	public virtual QuestionTemplate QuestionTemplateNavigation { get; set; }
	public virtual RecruitJob RecruitJobNavigation { get; set; }
	public virtual ForeignerUser ForeignerUserNavigation  { get; set; }
}
