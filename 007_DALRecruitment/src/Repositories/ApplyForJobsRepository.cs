/*
 * Reads job applications, their evaluation stages, job offers and hiring details through one
 * shared RecruitmentContext, and stages changes to them. Queries return one of three things:
 * tracked entities, no-tracking results, or IQueryable pipelines that run only when the caller
 * enumerates them. Write methods only mark rows as added, removed or modified on the context and
 * never call SaveChanges, so the caller must save that same context to persist anything. Several
 * offer and hiring writes also change flags on the matching application row, so one save writes
 * both. The two static helpers build a candidate filter and a DTO projection, which
 * GetCandidatesForJobOffer chains and pages.
 */
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using DAL.Recruitment.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using DALTATO.ArchitectureBase.IRepositories;
using DALTATO.ExtensionMethods;
using System;
using System.Linq;
using System.Collections.Generic;
using DAL.Recruitment.Models;
using DALTATO.ExtensionMethods.Paging;
using SharedKernel.Recruitment;

namespace DAL.Recruitment.Repositories
{
    /// <summary>
    /// A repository for accessing job application data.
    /// </summary>
    public class ApplyForJobsRepository : IApplyForJobsRepository<ApplyForJob>, IJobOfferRepository<JobOffer>
    {
        /// <summary>
        /// Set by the constructor and set to null by Dispose. Every other method dereferences it,
        /// so any call after disposal throws NullReferenceException.
        /// </summary>
        private RecruitmentContext? _context;

        /// <summary>
        /// Constructor to set the database context.
        /// </summary>
        /// <param name="context"></param>
        public ApplyForJobsRepository(RecruitmentContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Release the database context resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to run a finalizer for this instance, because the managed
            // cleanup has already run.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release the database context resources.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // A false flag follows the finalizer path of the dispose pattern, where other managed
            // objects must not be touched, so the context is left alone.
            if (!disposing)
            {
                return;
            }

            // A second Dispose call finds the field already null and returns, so disposing twice
            // does nothing more.
            if (_context == null)
            {
                return;
            }

            _context.Dispose();
            _context = null;
        }

        public IEnumerable<ApplyForJob> GetCandidates(ApplyForJob search)
        {
            // Only builds the query; nothing runs until the caller enumerates it. AsSplitQuery
            // sends each included collection as its own SQL query rather than one wide join.
            return _context.ApplyForJobs.AsNoTracking().AsSplitQuery()
               .Include(p => p.ForeignerUserNavigation)
               .ThenInclude(p => p.RecruitEmployees)
               .Include(p => p.RecruitJobNavigation.PositionNavigation)
               .ThenInclude(p => p.RecruitJobs)
               .Include(p => p.RecruitJobNavigation.RecruitJobCountries);
        }

        /// <summary>
        /// Get job application by ID.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ApplyForJob GetById(int id)
        {
            // Returns a tracked entity, so later edits to it are saved with the context. Returns
            // null when no application has that code.
            return _context.ApplyForJobs.FirstOrDefault(p => p.ApplyForJobCode == id);
        }

        public IList<ApplyForJob> GetAll()
        {
            // Runs at once through ToList. With identity resolution, a row reached twice yields
            // one shared instance; for example, two applications for the same RecruitJob share one
            // navigation object, even though nothing is tracked.
            return _context.ApplyForJobs.AsNoTrackingWithIdentityResolution().AsSplitQuery().
                Include(p => p.ForeignerUserNavigation).ThenInclude(p => p.RecruitEmployees).
                Include(p => p.RecruitJobNavigation.PositionNavigation).ThenInclude(p => p.RecruitJobs)
                .Include(p => p.RecruitJobNavigation.RecruitJobCountries)
                .ToList();
        }

        /// <summary>
        /// Gets the job applications as a queryable.
        /// </summary>
        /// <returns></returns>
        public IQueryable<ApplyForJob> GetAllQueryable()
        {
            // Results are not tracked, so changing them and saving writes nothing.
            return _context.ApplyForJobs.AsNoTracking().AsQueryable();
        }

        public IQueryable<ApplyForJob> GetCandidatesSearch()
        {
            return _context.ApplyForJobs.AsNoTracking().AsSplitQuery().
              Include(p => p.ForeignerUserNavigation).ThenInclude(p => p.RecruitEmployees).AsQueryable();
        }
        /// <summary>
        /// Create a new job application.
        /// </summary>
        /// <param name="entity"></param>
        public void Add(ApplyForJob entity)
        {
            _context.ApplyForJobs.Add(entity);
        }

        public void Edit(int id, ApplyForJob entity)
        {
            // Single throws when no row, or more than one row, has the code. SetValues copies only
            // scalar properties of the incoming entity onto the tracked row, and marks only the
            // changed ones as modified; navigation collections are not copied.
            var applyForJob = _context.ApplyForJobs.Single(p => p.ApplyForJobCode == id);
            _context.Entry(applyForJob).CurrentValues.SetValues(entity);
        }

        public List<ApplyForJob> GetApplyForJobLstByIdZ(List<int?> idz)
        {
            // Contains over the list is translated to a SQL IN. An empty list gives an empty
            // result.
            return _context.ApplyForJobs.AsNoTracking().Where(p => idz.Contains(p.ApplyForJobCode)).ToList();
        }

        /// <summary>
        /// Delete an existing job application.
        /// </summary>
        /// <param name="entity"></param>
        public void Remove(ApplyForJob entity)
        {
            // Marks the entity as deleted. The row is removed at the next save of this context.
            _context.ApplyForJobs.Remove(entity);
        }

        public void UpdateEvaluationStatus(ApplyForJob applyForJob, DateTime currentDate, string? currentDateHijri, int userCode)
        {
            // Marks four columns as modified, so the next save writes whatever values the passed
            // instance holds for them. If the instance is not tracked yet, Entry attaches it.
            _context.Entry(applyForJob).Property(x => x.SendEmailEvalStatus).IsModified = true;
            _context.Entry(applyForJob).Property(x => x.EvaluationStatus).IsModified = true;
            _context.Entry(applyForJob).Property(x => x.EvaluationDate).IsModified = true;
            _context.Entry(applyForJob).Property(x => x.EvaluationDateHijri).IsModified = true;
        }

        public void UpdateCandidateSendEmailEvalStatus(int applyForJobCode, bool sendEmailEvalStatus)
        {
            // Setting the whole entry to Modified makes the next save write every column of the
            // row, not just SendEmailEvalStatus.
            var applyForJob = _context.ApplyForJobs.FirstOrDefault(p => p.ApplyForJobCode == applyForJobCode);
            applyForJob.SendEmailEvalStatus = sendEmailEvalStatus;
            _context.Entry(applyForJob).State = EntityState.Modified;
        }


        public List<ApplyForJob> GetApplyForJobListByRecruitJobCode(int recruitJobCode)
        {
            // Entities are tracked here, unlike in the no-tracking readers above.
            var applyForJobs = _context.ApplyForJobs.Where(p => p.RecruitJobCode == recruitJobCode).ToList();
            return applyForJobs;
        }

        public bool IsRecJobInApplyForJob(int recruitJobCode)
        {
            // Any is translated to an EXISTS check, so no rows are loaded.
            var applyForJobs = _context.ApplyForJobs.Any(p => p.RecruitJobCode == recruitJobCode);
            return applyForJobs;
        }

        public bool IsRecJobSubmitedInApplyForJob(int recruitJobCode)
        {
            var applyForJobs = _context.ApplyForJobs.Any(p => p.RecruitJobCode == recruitJobCode && p.IsSubmitted);
            return applyForJobs;
        }

        public bool IsRecJobInApplyStages(int recruitJobCode)
        {
            // Compares against the stored value 1 as it stands.
            var applyForJobs = _context.ApplyForJobs.Any(p => p.RecruitJobCode == recruitJobCode && p.EvaluationStatus == 1);
            return applyForJobs;
        }

        public bool IsRecJobInOffers(int recruitJobCode)
        {
            // HaveOffers is nullable, and == true leaves out both false and null rows.
            var applyForJobs = _context.ApplyForJobs.Any(p => p.RecruitJobCode == recruitJobCode && p.HaveOffers == true);
            return applyForJobs;
        }

        public List<int> GetForeignerUserByRecruitJobCode(int recruitJobCode)
        {
            // Returns one entry per application. A user who applied to the job more than once
            // therefore appears more than once.
            var applyForJobs = _context.ApplyForJobs.Where(p => p.RecruitJobCode == recruitJobCode).Select(x => x.ForeignerUserCode).ToList();

            return applyForJobs;
        }


        public void UpdateJobApplyingStage(JobApplyingStageDetail entity)
        {

            // Clears SendInvetation on the parent stage and queues the new detail row. Both
            // changes are staged together, so one save writes them at the same time.
            var applyingStages = _context.JobApplyingStages.FirstOrDefault(p => p.JobApplyingStageCode == entity.JobApplyingStageCode);
            applyingStages.SendInvetation = false;
            _context.Entry(applyingStages).State = EntityState.Modified;

            _context.JobApplyingStageDetails.Add(entity);
        }



        public List<ForeignerJobStage> GetForeignerJobStages(int recruitJobCode, int foreignerUserCode)
        {
            // The two Where calls combine as AND.
            var result = _context.ForeignerJobStages.Where(p => p.RecruitJobCode == recruitJobCode)
                                                      .Where(p => p.ForeignerUserCode == foreignerUserCode).ToList();

            // ToList never returns null, so each branch yields a list, empty when there is no
            // match.
            if (result.Count != 0)
            {
                return result;
            }

            else
            {
                return new List<ForeignerJobStage>();
            }
        }

        public ApplyForJob? GetByAppliedJob(int recruitJobCode, int foreignerUserCode)
        {
            // Returns null when the user has not applied to that job.
            return _context.ApplyForJobs.FirstOrDefault(p => p.RecruitJobCode == recruitJobCode && p.ForeignerUserCode == foreignerUserCode);
        }


        public List<JobOffer> GetJobOffer(int recruitJobCode, int foreignerUserCode)
        {


            // Include loads each offer's details together with the offer.
            return _context.JobOffers.Include(p => p.JobOfferDetails).Where(p => p.RecruitJobCode == recruitJobCode && p.ForeignerUserCode == foreignerUserCode).ToList();
        }

        public JobOffer? GetOfferDetailsById(int jobOfferCode)
        {
            return _context.JobOffers.Include(p => p.JobOfferDetails).FirstOrDefault(p => p.JobOfferCode == jobOfferCode);
        }


        public List<RecruitJobOfferParameter> GetJobOfferParameters(int recruitJobCode)
        {
            return _context.RecruitJobOfferParameters.Include(p => p.JobOfferParameterNavigation).Where(p => p.RecruitJobCode == recruitJobCode).ToList();
        }


        public int GetMaxSerialNumber(int foreignerUserCode, int recruitJobCode)
        {
            // Max over an empty set fails, so when no offer exists yet the first serial is 1.
            if (!_context.JobOffers.Any(p => p.ForeignerUserCode == foreignerUserCode && p.RecruitJobCode == recruitJobCode))
            {
                return 1;
            }

            // Example: existing serials 1 and 3 give 4. If every serial is null, Max returns null,
            // and GetValueOrDefault turns that into 0, giving 1.
            return _context.JobOffers.Where(p => p.ForeignerUserCode == foreignerUserCode && p.RecruitJobCode == recruitJobCode).Max(x => x.SerialNumber).GetValueOrDefault() + 1;
        }
        public int GetMaxJobOfferCode(int recruitJobCode, int foreignerUserCode)
        {
            // JobOfferCode is a non-nullable int, so Max throws InvalidOperationException when the
            // pair has no offer. Callers need at least one offer to exist.
            return _context.JobOffers.Where(p => p.RecruitJobCode == recruitJobCode && p.ForeignerUserCode == foreignerUserCode).Max(p => p.JobOfferCode);
        }

        public void AddJobOffer(JobOffer entity)
        {
            // Single requires exactly one application for the job and user pair. Setting
            // HaveOffers and marking the whole row modified puts the flag update into the same
            // save as the new offer.
            var applyForJob = _context.ApplyForJobs.Single(p => p.RecruitJobCode == entity.RecruitJobCode && p.ForeignerUserCode == entity.ForeignerUserCode);
            applyForJob.HaveOffers = true;

            _context.Entry(applyForJob).State = EntityState.Modified;

            _context.JobOffers.Add(entity);

        }

        public void EditJobOffer(JobOffer entity)
        {
            // Loads the stored offer with its details, so the old detail rows are tracked and can
            // be deleted.
            var oldjobOffer = _context.JobOffers.Include(p => p.JobOfferDetails).SingleOrDefault(p => p.JobOfferCode == entity.JobOfferCode);
            _context.Entry(oldjobOffer).CurrentValues.SetValues(entity);
            // The old detail rows are removed before the incoming ones are added. The stored set
            // is replaced rather than merged: existing rows are deleted and the new ones inserted.
            _context.JobOfferDetails.RemoveRange(oldjobOffer.JobOfferDetails);
            foreach (var dto in entity.JobOfferDetails)
            {
                oldjobOffer.JobOfferDetails.Add(dto);
            }

            // Makes the change tracker see the details added to the collection before the caller
            // saves.
            _context.ChangeTracker.DetectChanges();
        }




        public void UpdateJobOfferSendEmail(JobOffer entity)
        {
            // Find returns an already tracked instance when there is one, and only queries the
            // database otherwise.
            var oldjobOffer = _context.JobOffers.Find(entity.JobOfferCode);
            oldjobOffer.SendEmail = true;
            _context.Entry(oldjobOffer).Property(p => p.SendEmail).IsModified = true;
            // Only non-blank content or subject overwrites the stored text. A blank or whitespace
            // value keeps what is already saved, while SendEmail is set to true every time.
            if (!string.IsNullOrWhiteSpace(entity.EmailContent))
            {
                oldjobOffer.EmailContent = entity.EmailContent;
                _context.Entry(oldjobOffer).Property(p => p.EmailContent).IsModified = true;
            }

            if (!string.IsNullOrWhiteSpace(entity.EmailSubject))
            {
                oldjobOffer.EmailSubject = entity.EmailSubject;
                _context.Entry(oldjobOffer).Property(p => p.EmailSubject).IsModified = true;
            }
        }

        public void JobOfferChangeStatus(JobOffer entity)
        {
            var oldjobOffer = _context.JobOffers.Find(entity.JobOfferCode);
            oldjobOffer.OfferStatus = entity.OfferStatus;
            // Only the OfferStatus column is marked, so the next save updates that single column.
            _context.Entry(oldjobOffer).Property(p => p.OfferStatus).IsModified = true;
        }

        public IQueryable<HirinigDetails> GetHiringDetails(int applyForJobCode)
        {
            // Newest first, by descending detail code.
            return _context.HirinigDetails.AsNoTracking().Where(p => p.ApplyForJobCode == applyForJobCode).OrderByDescending(p => p.HirinigDetailCode);
        }

        public void SaveHiringDetails(HirinigDetails entity)
        {
            var applyForJob = _context.ApplyForJobs.FirstOrDefault(p => p.ApplyForJobCode == entity.ApplyForJobCode);
            // Copies the hire result onto the application in the same unit of work as the new
            // hiring detail row.
            applyForJob.IsHired = entity.HireResult;
            _context.Entry(applyForJob).Property(p => p.IsHired).IsModified = true;


            _context.HirinigDetails.Add(entity);

        }


        public void UpdateCandidateIsHired(int applyForJobCode, bool? isHired)
        {
            // First throws when no application has that code.
            var applyForJob = _context.ApplyForJobs.First(p => p.ApplyForJobCode == applyForJobCode);
            applyForJob.IsHired = isHired;
            _context.Entry(applyForJob).Property(p => p.IsHired).IsModified = true;
        }

        public IQueryable<ApplyForJob> GetCandidatesAppliedJobsByRecJob(RecruitJobCandidatesSearchDto search)
        {
            // The job filter's condition is false when the code is null or 0, so 0 behaves like no
            // job filter.
            return _context.ApplyForJobs.AsNoTracking().WhereIf(search.SrchRecruitJobCode.HasValue && search.SrchRecruitJobCode != 0,
                                                             p => p.RecruitJobCode == search.SrchRecruitJobCode)
                                        .WhereIf(search.SrchForeignerUserCode.HasValue, p => p.ForeignerUserCode == search.SrchForeignerUserCode);
        }

        public List<int> GetForeignerUserForRecruitJobStage(int? recruitJobCode)
        {

            // With EF Core's default null handling, != true keeps applications whose HaveOffers is
            // false or null.
            return _context.ApplyForJobs.AsNoTracking().WhereIf(recruitJobCode.HasValue, p => p.RecruitJobCode == recruitJobCode)
                                                       .Where(p => p.HaveOffers != true).Select(x => x.ForeignerUserCode)
                                                       .ToList();
        }

        /// <summary>
        /// Adapters for the job offer repository interface, routed to the offer methods above.
        /// </summary>
        public void Add(JobOffer entity) => AddJobOffer(entity);

        public void Edit(JobOffer entity) => EditJobOffer(entity);

        public Task EditNew(JobOffer entity)
        {
            // The work is synchronous, and an already completed task is returned.
            EditJobOffer(entity);
            return Task.CompletedTask;
        }

        public JobOffer GetOfferByIdAsNoTracking(int jobOfferCode)
        {
            // Same as GetOfferDetailsById except that the result is not tracked.
            return _context.JobOffers.AsNoTracking().Include(p => p.JobOfferDetails).FirstOrDefault(p => p.JobOfferCode == jobOfferCode);
        }

        public int GetEmployeeCodeCodeByForeignerUserCode(int id)
        {
            // FirstOrDefault on an int projection gives 0 when the user has no employee record.
            return _context.RecruitEmployees.Where(p => p.ForeignerUserCode == id).Select(p => p.RecruitEmployeeCode).FirstOrDefault();
        }

        /// <summary>
        /// Candidates who passed every stage of the job, with their latest offer code.
        /// </summary>
        public PagingResult<RecruitJobCandidatesDto> GetCandidatesForJobOffer(RecruitJobCandidatesSearchDto search)
        {
            // Keeps candidates whose PassedStages equals the enum value cast to byte.
            // SrchHaveOffers true keeps only offered candidates, false keeps only non-offered
            // ones, and null makes both conditions false, so neither filter applies.
            var query = SearchCandidates(_context, search).Where(p => p.PassedStages == (byte)EnPassedStatus.InMt)
                .WhereIf(search.SrchHaveOffers == true, p => p.HaveOffers == true)
                .WhereIf(search.SrchHaveOffers == false, p => p.HaveOffers != true);
            // The filter and projection are composed as one query, and the PagingRequest then
            // decides which page is returned.
            return SelectCandidates(_context, query).ToPagingResult(search.PagingRequest);
        }

        internal static IQueryable<ApplyForJob> SearchCandidates(RecruitmentContext context, RecruitJobCandidatesSearchDto search)
        {
            // Only submitted applications are considered. Quick search matches the text in either
            // the Name or the Arabic_Name of the candidate.
            var query = context.ApplyForJobs.AsNoTracking().Where(p => p.IsSubmitted)
                .WhereIf(search.SrchRecruitJobCode != null && search.SrchRecruitJobCode != 0, p => p.RecruitJobCode == search.SrchRecruitJobCode)
                .WhereIf(search.SrchForeignerUserCode != null, p => p.ForeignerUserCode == search.SrchForeignerUserCode)
                .WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch), p => p.ForeignerUserNavigation.Name.Contains(search.SrchQuickSearch)
                    || p.ForeignerUserNavigation.Arabic_Name.Contains(search.SrchQuickSearch));
            // Matches the user code against a comma-separated list column. Example: "7" matches
            // "7", "3,7", "7,9" and "3,7,9", but not "17,9". An empty column matches every user.
            if (!string.IsNullOrEmpty(search.StrUserCode))
                query = query.Where(p => string.IsNullOrEmpty(p.RecruitJobNavigation.UserCodeResponsibleEvaluation)
                    || p.RecruitJobNavigation.UserCodeResponsibleEvaluation.Contains("," + search.StrUserCode + ",")
                    || p.RecruitJobNavigation.UserCodeResponsibleEvaluation.StartsWith(search.StrUserCode + ",")
                    || p.RecruitJobNavigation.UserCodeResponsibleEvaluation.EndsWith("," + search.StrUserCode)
                    || p.RecruitJobNavigation.UserCodeResponsibleEvaluation == search.StrUserCode);
            return query;
        }

        internal static IQueryable<RecruitJobCandidatesDto> SelectCandidates(RecruitmentContext context, IQueryable<ApplyForJob> query)
        {
            // Read once outside the expression, so the query receives a fixed flag that chooses
            // between Arabic_Name and Name columns.
            bool isSecondLang = HeaderDataProperties.IsSecondLang;
            // Country, city and gender come from the user's first RecruitEmployees row, and a null
            // TotalGrade becomes 0. JobOfferCode is the highest offer code for the same job and
            // user, or 0 when there is no offer.
            return query.Select(p => new RecruitJobCandidatesDto
            {
                ApplyForJobCode = p.ApplyForJobCode,
                RecruitJobCode = p.RecruitJobCode,
                ForeignerUserCode = p.ForeignerUserCode,
                SubmissionDate = p.SubmissionDate,
                CandidateTotalGrade = p.TotalGrade ?? 0,
                EvaluationStatus = p.EvaluationStatus,
                CountryName = isSecondLang ? p.ForeignerUserNavigation.RecruitEmployees.Select(x => x.CountryNavigation.Arabic_Name).FirstOrDefault() : p.ForeignerUserNavigation.RecruitEmployees.Select(x => x.CountryNavigation.Name).FirstOrDefault(),
                CityName = isSecondLang ? p.ForeignerUserNavigation.RecruitEmployees.Select(x => x.CityNavigation.Arabic_Name).FirstOrDefault() : p.ForeignerUserNavigation.RecruitEmployees.Select(x => x.CityNavigation.Name).FirstOrDefault(),
                JobPositionName = isSecondLang ? p.RecruitJobNavigation.PositionNavigation.Arabic_Name : p.RecruitJobNavigation.PositionNavigation.Name,
                CandidateNmae = isSecondLang ? p.ForeignerUserNavigation.Arabic_Name : p.ForeignerUserNavigation.Name,
                GenderCode = p.ForeignerUserNavigation.RecruitEmployees.Select(x => (int)x.GenderCode).FirstOrDefault(),
                KillerQuestion = p.killerQuestion,
                JobHaveQuestion = p.HaveQuestion,
                IsInternal = p.IsInternal,
                IsHired = p.IsHired,
                HaveOffers = p.HaveOffers,
                SendEmailEvalStatus = p.SendEmailEvalStatus,
                AiApprovalStatus = p.AiApprovalStatus,
                MatchjobPercentage = p.MatchjobPercentage,
                JobOfferCode = context.JobOffers.Where(x => x.RecruitJobCode == p.RecruitJobCode && x.ForeignerUserCode == p.ForeignerUserCode)
                    .OrderByDescending(x => x.JobOfferCode).Select(x => x.JobOfferCode).FirstOrDefault()
            });
        }
    }
}
