/*
 * Declares answer lookups for a job and a user. The two list methods take those codes in opposite
 * order, so check argument positions at each call.
 */
using System.Collections.Generic;
using DAL.Recruitment.Entities;
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.Recruitment.IRepositories
{
    public interface IRecruitJobAnswerRepository<RecruitJobAnswer> : IDomainRepository<RecruitJobAnswer>
    {
        List<RecruitJobAnswer> GetLstRecruitJobAnswer(int foreignerUserCode,int recruitJobCode);
        List<RecruitJobAnswer> GetRecruitJobAnswersForUser(int recruitJobCode, int userCode);
        void GetQuestionTemplate(RecruitJobQuestion entities);
    }
}
