/*
 * Bundles one candidate's data with a job's question list and an answer list. Answers and
 * questions both carry RecruitJobCode and QuestionTemplateCode, so they can be paired by those
 * codes.
 */
using System.Collections.Generic;

namespace Models.Recruitment
{
    public class CandidateQuestionAnswerDto
    {
        public IList<RecruitJobQuestionWithNavDto> ListRecruitJobQuestion { get; set; }
        public List<RecruitJobAnswerDto> ListRecruitJobAnswer { get; set; }
        public CandidateDataDto CandidateData { get; set; }
    }
}
