/*
 * Queries and changes JobApplyingStages rows. Two methods load each stage with its user, recruit
 * employees, job, job stages, work-site country and personal interview stages. One of them loads
 * the whole table, and the other returns an untracked query that the caller can filter further.
 * Add, Edit, Remove and UpdateSendToManger only stage changes, so the caller saves the context.
 */
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;


namespace DAL.Recruitment.Repositories
{
    public class JobApplyingStagesRepository :IJobApplyingStagesRepository<JobApplyingStages>
    {
        private RecruitmentContext _context;
        public JobApplyingStagesRepository(RecruitmentContext context)
        {
            _context = context;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing) return;
            if (_context == null)
                return;
            _context.Dispose();
            _context = null;
        }



        public IEnumerable<JobApplyingStages> GetCandidatesForInvitation()
        {
            

         // With no filter, every stage in the table is loaded. AsSplitQuery sends one SQL query
         // per included collection instead of a single wide join.
         return   _context.JobApplyingStages.AsNoTracking().AsSplitQuery().Include(p => p.ForeignerUserNavigation).ThenInclude(p => p.RecruitEmployees).Include(p => p.PersonalInterviewStagesNavigation).Include(p => p.RecruitJobNavigation).ThenInclude(p => p.RecruitJobStages).Include(p => p.RecruitJobNavigation).ThenInclude(p => p.WorkSiteNavigation).ThenInclude(p => p.CountryNavigation).Include(p=>p.PersonalInterviewStagesNavigation).ToList();
            
        }

        

        public IQueryable<JobApplyingStages> GetCandidatesForInterviewResultQueryable()
        {
            // The query runs only when the caller enumerates it, so filters the caller adds are
            // applied in the database.
            return _context.JobApplyingStages.AsNoTracking().AsSplitQuery().Include(p => p.ForeignerUserNavigation).ThenInclude(p => p.RecruitEmployees).Include(p => p.RecruitJobNavigation).ThenInclude(p =>p.RecruitJobStages).Include(p => p.InterviewScheduleNavigation).Include(p => p.PersonalInterviewStagesNavigation).Include(p => p.RecruitJobNavigation).ThenInclude(p => p.WorkSiteNavigation).ThenInclude(p => p.CountryNavigation).AsQueryable();

        }

 
        public IQueryable<JobApplyingStages> GetAllQueryable()
        {
            return _context.JobApplyingStages.AsNoTracking().AsQueryable();
        }

        public JobApplyingStages GetJobApplyingStages(int id)
        {
            return _context.JobApplyingStages.AsNoTracking().FirstOrDefault(p => p.JobApplyingStageCode == id);
        }
        public byte? GetGeneralTypeForRecJob(int JobApplyingStageCode)
        {
            // This takes two round trips. The stage supplies its RecruitJobCode, which then
            // selects the job whose GeneralTypeCode is returned.
            var jobApplyingStage =_context.JobApplyingStages.FirstOrDefault(p => p.JobApplyingStageCode == JobApplyingStageCode);

            return _context.RecruitJobs.FirstOrDefault(p => p.RecruitJobCode == jobApplyingStage.RecruitJobCode).GeneralTypeCode;
        }
        public void Add(JobApplyingStages jobApplying)
        {
            _context.JobApplyingStages.Add(jobApplying);
        }

        public void Edit(int id, JobApplyingStages entity)
        {
            // Single throws unless exactly one row matches. SetValues copies scalar values only
            // and ignores the incoming navigations.
            var jobApplyingStage = _context.JobApplyingStages.Single(p => p.JobApplyingStageCode == id);
            _context.Entry(jobApplyingStage).CurrentValues.SetValues(entity);
        }

        public void Remove(JobApplyingStages entity)
        {
            // An untracked entity is attached and marked Deleted, so only its key has to be right.
            _context.JobApplyingStages.Remove(entity);
        }

        public void UpdateSendToManger(int id)
        {
            var update = _context.JobApplyingStages.SingleOrDefault(p => p.JobApplyingStageCode == id);
            update.SendToManger = true;
            _context.Entry(update).State = EntityState.Modified;

        }

    }
}
