/*
 * Finds candidates who are ready for a hiring decision and records that decision.
 * GetCandidatesForHire reuses the search and projection from ApplyForJobsRepository and adds only
 * the stage and offer conditions. SaveHiringDetails and UpdateCandidateIsHired change tracked
 * entities without saving, so the caller commits the changes.
 */
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using DAL.Recruitment.Models;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using System;
using System.Linq;


namespace DAL.Recruitment.Repositories
{
    public class HireCandidatesRepository : IHireCandidatesRepository
    {
        private RecruitmentContext _context;
        public HireCandidatesRepository(RecruitmentContext context)
        {
            _context = context;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposing the repository also disposes the context passed to the constructor, so that
        /// context must not be shared with code that keeps using it.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing) return;
            if (_context == null)
                return;
            _context.Dispose();
            _context = null;
        }

        /// <summary>
        /// Candidates who passed every stage and have an offer; SrchHiredStatusCode 1 or 0 keeps the hired or refused ones.
        /// </summary>
        public PagingResult<RecruitJobCandidatesDto> GetCandidatesForHire(RecruitJobCandidatesSearchDto search)
        {
            var query = ApplyForJobsRepository.SearchCandidates(_context, search)
                .Where(p => p.PassedStages == (byte)EnPassedStatus.InMt && p.HaveOffers == true)
                .WhereIf(search.SrchHiredStatusCode == 1, p => p.IsHired == true)
                .WhereIf(search.SrchHiredStatusCode == 0, p => p.IsHired == false);
            return ApplyForJobsRepository.SelectCandidates(_context, query).ToPagingResult(search.PagingRequest);
        }

        public void SaveHiringDetails(HirinigDetails entity)
        {
          var  applyForJob = _context.ApplyForJobs.FirstOrDefault(p => p.ApplyForJobCode == entity.ApplyForJobCode);
            // The IsHired change and the new HirinigDetails row are staged together, so one save
            // by the caller writes both.
            applyForJob.IsHired = entity.HireResult;
            _context.Entry(applyForJob).Property(p => p.IsHired).IsModified = true;

            _context.HirinigDetails.Add(entity);
        }

        public void UpdateCandidateIsHired(int applyForJobCode, bool? isHired)
        {
            // First throws InvalidOperationException when no row has this code. A null isHired
            // stores null in IsHired.
            var applyForJob = _context.ApplyForJobs.First(p => p.ApplyForJobCode == applyForJobCode);
            applyForJob.IsHired = isHired;
            _context.Entry(applyForJob).Property(p => p.IsHired).IsModified = true;
        }
    }
}
