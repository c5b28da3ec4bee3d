/*
 * Declares the job-stage contract: the stages a foreign applicant passes through for a job, and
 * links to personal interview stages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAL.Recruitment.Entities;
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.Recruitment.IRepositories
{
    public interface IRecruitJobStagesRepository<RecruitJobStages> : IDomainRepository<RecruitJobStages>
    {
        List<JobApplyingStages> GetJobApplyingStages(int recruitJobCode, int foreignerUserCode);
        List<ForeignerJobStage> GetForeignerJobStagesSearch(int recruitJobCode, int foreignerUserCode);
        /// <summary>
        /// Callers pass the whole stage list plus the current stage. The date comes twice, as a
        /// DateTime and as a Hijri string, along with the acting user's code.
        /// </summary>
        void UpdateForeignerJobStages(List<ForeignerJobStage> lstInterviewStages, ForeignerJobStage currInterviewStage, DateTime currentDate, string currentDateHijri, int userCode);
        List<PersonalInterviewStages> GetPersonalInterviewStagesNotInJobStages(List<int> personalInterviewStageCodes);
        IEnumerable<RecruitJobStages> GetAll();
        IQueryable<RecruitJobStages> GetAllQueryable();
        IList<RecruitJobStages> GetRecruitJobStagesByJobCode(int id);
        IList<RecruitJobStages> GetRecJobStagesWithPersonalInterviewStagesByRecJobCode(int recruitJobCode);
    }
}
