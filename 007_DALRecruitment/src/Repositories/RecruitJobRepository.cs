/*
 * Reads and changes recruit jobs and their dependent rows through an Entity Framework Core
 * RecruitmentContext that the repository owns and disposes. Most reads use AsNoTracking, so the
 * entities they return are detached and edits to them are not saved. Add, Remove, Edit and
 * PublishOnline only stage changes on the context; no method here calls SaveChanges, so a save on
 * the same context must follow. Edit and Remove first load a tracked job with its child
 * collections, then delete or replace those rows, and Edit checks existing job applications to
 * decide how much of the job may change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using SharedKernel.Recruitment;
using Microsoft.EntityFrameworkCore;

namespace DAL.Recruitment.Repositories
{
    public class RecruitJobRepository : IRecruitJobRepository<RecruitJob>
    {
        /// <summary>
        /// Set to null after disposal, so any repository call made after Dispose throws a
        /// NullReferenceException.
        /// </summary>
        private RecruitmentContext _context;

        public RecruitJobRepository(RecruitmentContext context)
        {
            this._context = context;
        }
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A false argument does nothing, and the null check makes a second Dispose a no-op.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;

            if (this._context == null)
                return;

            this._context.Dispose();
            this._context = null;
        }
        public void Add(RecruitJob entity)
        {
            _context.RecruitJobs.Add(entity);
        }

        public IEnumerable<RecruitJob> GetAll()
        {
            // Loads the whole table into memory at once.
            return _context.RecruitJobs.AsNoTracking().ToList();
        }

        public IQueryable<RecruitJob> GetAllQueryable()
        {
            // The query is deferred, so filters the caller adds are run by the database when it is
            // enumerated.
            return _context.RecruitJobs.AsNoTracking().AsQueryable();
        }

        public RecruitJob GetById(int id)
        {
            // Matches on RecruitJobCode and returns null when no job has that code.
            return _context.RecruitJobs.AsNoTracking().Include(p => p.RecruitJobBranchs)
                  .FirstOrDefault(x => x.RecruitJobCode == id);
        }

        public RecruitJob GetByPositionCode(string positionCode)
        {
            return _context.RecruitJobs.AsNoTracking().FirstOrDefault(x => x.PositionCode == positionCode);
        }


        public void Remove(RecruitJob entity)
        {
            // Only the key of the passed entity is used; the job and its children are reloaded by
            // that key.
            Remove(entity.RecruitJobCode);
        }

        public void Remove(int id)
        {
            // Single throws when no job has this code. Every dependent collection is loaded into
            // tracking so that each child row can be marked deleted along with the job.
            var recruitJob = _context.RecruitJobs.Include(p => p.RecruitJobStages).Include(p => p.RecruitJobQuestions).Include(p => p.JobApplyingStages).Include(p => p.JobOffers)
                 .Include(p => p.ApplyForJobs)
                .Include(p => p.RecruitJobBranchs)
                .Include(p => p.RecruitJobAnswers).Include(p => p.RecruitJobOfferParameters).Include(p => p.RecruitJobCountries)
                .Include(p => p.RecruitJobEducations).Include(p => p.RecruitJobNationalities)
                .Single(p => p.RecruitJobCode == id);

            _context.ApplyForJobs.RemoveRange(recruitJob.ApplyForJobs);
            _context.RecruitJobQuestions.RemoveRange(recruitJob.RecruitJobQuestions);
            _context.RecruitJobStagess.RemoveRange(recruitJob.RecruitJobStages);
            _context.JobApplyingStages.RemoveRange(recruitJob.JobApplyingStages);
            _context.JobOffers.RemoveRange(recruitJob.JobOffers);
            _context.RecruitJobAnswers.RemoveRange(recruitJob.RecruitJobAnswers);
            _context.RecruitJobEducationss.RemoveRange(recruitJob.RecruitJobEducations);
            _context.RecruitJobNationalitiess.RemoveRange(recruitJob.RecruitJobNationalities);
            _context.RecruitJobOfferParameters.RemoveRange(recruitJob.RecruitJobOfferParameters);
            _context.RecruitJobCountrys.RemoveRange(recruitJob.RecruitJobCountries);
            _context.RecruitJobBranchs.RemoveRange(recruitJob.RecruitJobBranchs);

            _context.RecruitJobs.Remove(recruitJob);
        }


        /// <summary>
        /// Returns -1 when the job has any questions and 1 otherwise; Query().Count() runs a count
        /// in the database without loading the questions.
        /// </summary>
        public int CanRemoveRecruitJob(int id)
        {
            var RecruitJob = _context.RecruitJobs.Find(id);
            if (_context.Entry(RecruitJob).Collection(b => b.RecruitJobQuestions).Query().Count() > 0)
            {
                return -1;
            }

            return 1;

        }

        public void Edit(int id, RecruitJob entityModel)
        {
            // Tracked load, with the collections that Edit later replaces, so the removals below
            // apply to rows that already exist.
            var recruitJob = _context.RecruitJobs.Include(p => p.RecruitJobStages).Include(p => p.RecruitJobBranchs)
                .Include(p => p.RecruitJobOfferParameters).Include(p => p.RecruitJobCountries).Include(p => p.RecruitJobEducations).Include(p => p.RecruitJobNationalities)
                .Single(p => p.RecruitJobCode == id);

            // With no applications for the job, every scalar value is copied from entityModel.
            // Otherwise only online status, display condition and file path are taken, and the
            // rest of the job stays unchanged.
            if (!IsRecJobInApplyForJob(entityModel.RecruitJobCode))
                _context.Entry(recruitJob).CurrentValues.SetValues(entityModel);
            else
            {
                recruitJob.OnlineStatus = entityModel.OnlineStatus;
                recruitJob.ShowConditionJob = entityModel.ShowConditionJob;
                recruitJob.FilePath = entityModel.FilePath;
                _context.RecruitJobs.Attach(recruitJob);
                _context.Entry(recruitJob).Property(x => x.OnlineStatus).IsModified = true;
                _context.Entry(recruitJob).Property(x => x.ShowConditionJob).IsModified = true;
            }


            // Stages are replaced only while no application for the job has EvaluationStatus 1.
            if (!IsRecJobInApplyStages(entityModel.RecruitJobCode))
            {
                _context.RecruitJobStagess.RemoveRange(recruitJob.RecruitJobStages);
                _context.RecruitJobStagess.AddRange(entityModel.RecruitJobStages);
            }

            // The remaining child collections are always replaced in full: existing rows are
            // removed and the incoming ones added. An empty incoming collection therefore clears
            // them.
            _context.RecruitJobOfferParameters.RemoveRange(recruitJob.RecruitJobOfferParameters);
            _context.RecruitJobOfferParameters.AddRange(entityModel.RecruitJobOfferParameters);

            _context.RecruitJobCountrys.RemoveRange(recruitJob.RecruitJobCountries);
            _context.RecruitJobCountrys.AddRange(entityModel.RecruitJobCountries);

            _context.RecruitJobEducationss.RemoveRange(recruitJob.RecruitJobEducations);
            _context.RecruitJobEducationss.AddRange(entityModel.RecruitJobEducations);

            _context.RecruitJobNationalitiess.RemoveRange(recruitJob.RecruitJobNationalities);
            _context.RecruitJobNationalitiess.AddRange(entityModel.RecruitJobNationalities);
            _context.RecruitJobBranchs.RemoveRange(recruitJob.RecruitJobBranchs);
            _context.RecruitJobBranchs.AddRange(entityModel.RecruitJobBranchs);
        }


        /// <summary>
        /// True when at least one application references the job, whatever its status.
        /// </summary>
        public bool IsRecJobInApplyForJob(int recruitJobCode)
        {
            return this._context.ApplyForJobs.AsNoTracking().Any(p => p.RecruitJobCode == recruitJobCode);
        }
        public bool IsRecJobInApplyStages(int recruitJobCode)
        {
            return this._context.ApplyForJobs.AsNoTracking().Any(p => p.RecruitJobCode == recruitJobCode && p.EvaluationStatus == 1);
        }

        public IQueryable<RecruitJob> GetRecruitJobDetialAsQueryable()
        {
            return _context.RecruitJobs.Include(p => p.PositionNavigation).Include(p => p.WorkSiteNavigation)
                .Include(p => p.JobCategoryNavigation).AsQueryable();
        }

        /// <summary>
        /// Date parts are compared, so a job whose last apply day equals the creation day still
        /// counts as active. All four conditions must hold, including OnlineStatus being true.
        /// </summary>
        public bool IsRecuritJobActive(string positionCode, int jobCategoryCode, int workSiteCode, DateTime creationDate)
        {
            return this._context.RecruitJobs.AsNoTracking().Any(p => p.OnlineStatus == true && p.PositionCode == positionCode && p.JobCategoryCode == jobCategoryCode
            && p.WorkSiteCode == workSiteCode && p.LastApplayDate.Value.Date >= creationDate.Date);
        }

        /// <summary>
        /// The job is read untracked, its OnlineStatus is flipped (true becomes false and false
        /// becomes true), and it is then attached with only that property marked modified, so a
        /// save updates only that column.
        /// </summary>
        public void PublishOnline(int recruitJobCode)
        {
            var recruitJob = this._context.RecruitJobs.AsNoTracking().SingleOrDefault(x => x.RecruitJobCode == recruitJobCode);

            recruitJob.OnlineStatus = !recruitJob.OnlineStatus;

            _context.RecruitJobs.Attach(recruitJob);
            _context.Entry(recruitJob).Property(x => x.OnlineStatus).IsModified = true;
        }

        public bool CheckJobHaveCandidates(int id)
        {
            // Unlike the other checks, this query is tracked, but Any returns a boolean, so no
            // entities are loaded.
            return this._context.ApplyForJobs.Where(p => p.RecruitJobCode == id).Any();
        }

        public RecruitJob GetRecruitJobWithPosition(int recruitJobCode)
        {
            return this._context.RecruitJobs.AsNoTracking().Include(p => p.PositionNavigation).Where(p => p.RecruitJobCode == recruitJobCode).SingleOrDefault();

        }

        public string GetJobName(int id)
        {
            // HeaderDataProperties.IsSecondLang chooses Arabic_Name or Name from the position.
            // Single throws when no job has this code.
            return this._context.RecruitJobs.AsNoTracking().Where(p => p.RecruitJobCode == id).Select(p => HeaderDataProperties.IsSecondLang ?
            p.PositionNavigation.Arabic_Name : p.PositionNavigation.Name).Single();
        }

        public bool IsRecJobSubmitedInApplyForJob(int recruitJobCode)
        {
            return this._context.ApplyForJobs.AsNoTracking().Any(p => p.RecruitJobCode == recruitJobCode && p.IsSubmitted == true);

        }

        public List<RecruitJobOnlineColumn> GetRecruitJobOnlineColumnWithNavigations(int recruitJobCode)
        {
            return _context.RecruitJobOnlineColumns.AsNoTracking().Include(p => p.ShowOnlineRecruitColumnNavigation).Include(p => p.Rec_RecruitJobNavigation)
                .Where(x => x.RecruitJobCode == recruitJobCode).ToList();
        }

        public IQueryable<RecruitJob> GetOnlineJobs()
        {
            // Keeps only jobs with Status 1 and orders them by LastApplayDate with the latest
            // first.
            return _context.RecruitJobs.AsNoTracking().Where(p => p.Status == 1).OrderByDescending(p => p.LastApplayDate).AsQueryable();
        }

        public List<string> GetRecruitJobPositionCodeList(int recruitJobCode)
        {
            // Returns an empty list when no job matches the code.
            var positiondCodesAllow = _context.RecruitJobs.AsNoTracking().Where(p => p.RecruitJobCode == recruitJobCode)
                .Select(p => p.PositionCode).ToList();
            if (positiondCodesAllow == null)
                positiondCodesAllow = new List<string>();
            return positiondCodesAllow;
        }

        public void ApplyForJobOfUndeclaredPosition()
        {
        }

        public List<Country> GetRecruitJobCountry(int recruitJobCode)
        {
            // Projects each link row to its country, so the result holds countries rather than
            // RecruitJobCountry rows.
            return _context.RecruitJobCountrys.AsNoTracking().Include(p => p.CountryNavigation).Where(p => p.RecruitJobCode == recruitJobCode).Select(p => p.CountryNavigation).ToList();
        }

        public List<RecruitJobEducations> GetRecruitJobEducations(int recruitJobCode)
        {
           return _context.RecruitJobEducationss.AsNoTracking().Where(x => x.RecruitJobCode == recruitJobCode).ToList();
        }

        public List<RecruitJobNationalities> GetRecruitJobNationalities(int recruitJobCode)
        {
          return  _context.RecruitJobNationalitiess.AsNoTracking().Where(x => x.RecruitJobCode == recruitJobCode).ToList();
        }

        public List<ShowOnlineRecruitColumn> GetShowOnlineRecruitColumns(List<int> recruitColumnCodes)
        {
            // Returns the columns whose codes are not in the list. For example, codes [1, 2]
            // return every column except 1 and 2, and an empty list returns all of them.
            return _context.ShowOnlineRecruitColumns.AsNoTracking().Where(p => !recruitColumnCodes.Contains(p.RecruitColumnCode)).ToList();
        }
    }
}
