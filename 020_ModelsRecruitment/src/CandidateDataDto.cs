/*
 * Holds a job name and a candidate name, which CandidateQuestionAnswerDto carries as
 * CandidateData.
 */
namespace Models.Recruitment
{
    public class CandidateDataDto
    {
        public string RecruitJobName { get; set; }
        public string CandidateName { get; set; }
    }
}
