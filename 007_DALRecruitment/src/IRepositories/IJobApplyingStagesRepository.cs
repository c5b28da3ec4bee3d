/*
 * Declares data access for applying stage records: invitation and interview result reads, single
 * fetch, add, edit, remove, and a flag update that marks a stage as sent to a manager.
 */
using DAL.Recruitment.Entities;
using DALTATO.ArchitectureBase.IRepositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Recruitment.IRepositories
{
    public interface IJobApplyingStagesRepository<JobApplyingStages> : IDisposable, IDomainRepository<JobApplyingStages>
    {
        IEnumerable<JobApplyingStages> GetCandidatesForInvitation();
        IQueryable<JobApplyingStages> GetCandidatesForInterviewResultQueryable();
        JobApplyingStages GetJobApplyingStages(int id);
        /// <summary>
        /// Returns the general type of the recruit job behind a stage, or null; the byte? matches
        /// the generalTypeCode parameters of the email template lookups.
        /// </summary>
        byte? GetGeneralTypeForRecJob(int JobApplyingStageCode);

        void Add(JobApplyingStages applyingStages);

        void Edit(int id,JobApplyingStages entity);
        void Remove(JobApplyingStages entity);

        void UpdateSendToManger(int id);

        IQueryable<JobApplyingStages> GetAllQueryable();





    }
}
