/*
 * Declares dashboard queries, each returning candidate results for a search field code and an
 * optional recruit job: offers, acceptance and rejection by job or by stage, and hires.
 */
using DAL.Recruitment.Models;
using System.Linq;

namespace DAL.Recruitment.IRepositories
{
    public interface IRecDashboardRepository
    {

        public IQueryable<RecruitJobCandidatesResult> GetCandidateHvaeJobOffer(int srchFieldCode,int? srchRecruitJobCode);


        public IQueryable<RecruitJobCandidatesResult> GetCandidateAcceptedAndRejectedInJobs(int srchFieldCode, int? srchRecruitJobCode);

         public IQueryable<RecruitJobCandidatesResult> GetCandidatesHired(int srchFieldCode, int? srchRecruitJobCode);

         /// <summary>
         /// The stage query also takes an optional interview stage code.
         /// </summary>
         public IQueryable<RecruitJobCandidatesResult> GetCandidateAcceptedAndRejectedInStage(int srchFieldCode, int? recruitJobCode, int? personalInterviewStagesCode);


    }
}
