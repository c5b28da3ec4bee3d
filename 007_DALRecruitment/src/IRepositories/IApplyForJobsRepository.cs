/*
 * Declares data access for job applications, each tying a recruit job code to a foreigner user
 * code: lookups by id, by job or by user, a candidate search query, evaluation and email-flag
 * updates, stage detail updates, and existence checks on a recruit job. Inside this interface
 * ApplyForJob names the generic type parameter, not the entity class, so its members follow the
 * type argument; IUnitOfWork supplies the entity.
 */
using DAL.Recruitment.Entities;
using DAL.Recruitment.Models;
using DALTATO.ArchitectureBase.IRepositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Recruitment.IRepositories
{
    public interface IApplyForJobsRepository<ApplyForJob> : IDisposable, IDomainRepository<ApplyForJob>
    {
        IList<ApplyForJob> GetAll();
        IQueryable<ApplyForJob> GetCandidatesSearch();
        ApplyForJob GetById(int id);
        void Add(ApplyForJob entity);
        void Edit(int id, ApplyForJob entity);
        void Remove(ApplyForJob entity);

        public void UpdateEvaluationStatus(ApplyForJob lstRecruitJobCandidates, DateTime currentDate
                , string currentDateHijri, int userCode);

        List<ApplyForJob> GetApplyForJobLstByIdZ(List<int?> idz);

        void UpdateCandidateSendEmailEvalStatus(int applyForJobCode, bool sendEmailEvalStatus);
        public List<ApplyForJob> GetApplyForJobListByRecruitJobCode(int recruitJobCode);

        
        /// <summary>
        /// These four checks each take a recruit job code and report whether that job is referenced
        /// by applications, submitted applications, applying stages or offers.
        /// </summary>
        public bool IsRecJobInApplyForJob(int recruitJobCode);
        public bool IsRecJobSubmitedInApplyForJob(int recruitJobCode);
        public bool IsRecJobInApplyStages(int recruitJobCode);
        public bool IsRecJobInOffers(int recruitJobCode);


        List<int> GetForeignerUserByRecruitJobCode(int recruitJobCode);



        void UpdateJobApplyingStage(JobApplyingStageDetail entity);

        List<ForeignerJobStage> GetForeignerJobStages(int recruitJobCode, int foreignerUserCode);

        ApplyForJob GetByAppliedJob(int recruitJobCode, int foreignerUserCode);
        IQueryable<HirinigDetails> GetHiringDetails(int applyForJobCode);

        IQueryable<ApplyForJob> GetCandidatesAppliedJobsByRecJob(RecruitJobCandidatesSearchDto search);



        List<int> GetForeignerUserForRecruitJobStage(int? recruitJobCode);



        IQueryable<ApplyForJob> GetAllQueryable();
    }
}
