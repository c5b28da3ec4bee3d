/*
 * Manages recruitment job stages and, for one applicant on one job, both the planned stages and
 * the progress rows that track them. UpdateForeignerJobStages replaces the applicant's planned
 * stages, moves the application to a chosen stage, and swaps the pending progress row for a new
 * one. Every method either queries or stages changes on the injected context, which is disposed
 * along with the repository. Writes reach the database only when SaveChanges runs on that context.
 */
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using Microsoft.EntityFrameworkCore;

namespace DAL.Recruitment.Repositories;

public class RecruitJobStagesRepository(RecruitmentContext context) : IRecruitJobStagesRepository<RecruitJobStages>
{
    #region IDisposable Implementation

    private RecruitmentContext _context = context;

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (!disposing)
        {
            return;
        }

        if (_context == null)
        {
            return;
        }

        _context.Dispose();
        _context = null;
    }

    #endregion

    #region For Tasks

    public List<JobApplyingStages> GetJobApplyingStages(int recruitJobCode, int foreignerUserCode)
    {
        return _context.JobApplyingStages.AsNoTracking().Where(x => x.ForeignerUserCode == foreignerUserCode && x.RecruitJobCode == recruitJobCode).ToList();
    }

    public List<ForeignerJobStage> GetForeignerJobStagesSearch(int recruitJobCode, int foreignerUserCode)
    {
        return _context.ForeignerJobStages.AsNoTracking().Where(p => p.RecruitJobCode == recruitJobCode).Where(p => p.ForeignerUserCode == foreignerUserCode).ToList();
    }

    public void UpdateForeignerJobStages(List<ForeignerJobStage> lstInterviewStages, ForeignerJobStage currInterviewStage, DateTime currentDate, string currentDateHijri, int userCode)
    {
        // The list must not be empty, because the applicant and job keys for the delete and the
        // lookups below come only from its first item.
        var interviewStages = lstInterviewStages.FirstOrDefault();

        // This query loads the existing rows tracked so RemoveRange can mark them deleted. Items
        // in the list that carry a different applicant or job are added without their old rows
        // being removed.
        var oldStages = _context.ForeignerJobStages.Where(x => x.ForeignerUserCode == interviewStages.ForeignerUserCode && x.RecruitJobCode == interviewStages.RecruitJobCode).ToList();

        // Every existing plan row for this applicant and job is deleted, so the loop rebuilds the
        // whole plan instead of merging into it.
        _context.ForeignerJobStages.RemoveRange(oldStages);

        foreach (var interviewStage in lstInterviewStages)
        {
            // Each new instance takes only the key, stage, step and interviewer fields, and any
            // other field of an input item is dropped.
            var interviewStage1 = new ForeignerJobStage()
            {
                ForeignerUserCode = interviewStage.ForeignerUserCode,
                RecruitJobCode = interviewStage.RecruitJobCode,
                PersonalInterviewStageCode = interviewStage.PersonalInterviewStageCode,
                StepNumber = interviewStage.StepNumber,

                UserCodeResponsibleInterview = interviewStage.UserCodeResponsibleInterview
            };

            _context.ForeignerJobStages.Add(interviewStage1);
        }

        // First throws if the applicant has no application for this job. The application's current
        // stage then becomes the chosen stage.
        var applyForJob = _context.ApplyForJobs.First(p => p.ForeignerUserCode == interviewStages.ForeignerUserCode && p.RecruitJobCode == interviewStages.RecruitJobCode);
        applyForJob.PersonalInterviewStageCode = currInterviewStage.PersonalInterviewStageCode;
        _context.Entry(applyForJob).State = EntityState.Modified;

        // Only the first progress row with no test result counts as the pending one. Its details
        // are removed along with it, so no detail row is left under a deleted stage.
        var jobStage = _context.JobApplyingStages
            .Include(z => z.JobApplyingStageDetails)
            .Where(x => x.ForeignerUserCode == interviewStages.ForeignerUserCode && x.RecruitJobCode == interviewStages.RecruitJobCode && x.TestResult == null)
            .FirstOrDefault();

        if (jobStage != null)
        {
            _context.JobApplyingStageDetails.RemoveRange(jobStage.JobApplyingStageDetails);
            _context.JobApplyingStages.Remove(jobStage);
        }

        // The chosen stage must exist, because its NeedInvatition flag is read below without a
        // null check.
        var interviewPersonalStage = _context.Rec_PersonalInterviewStages.Where(x => x.PersonalInterviewStageCode == currInterviewStage.PersonalInterviewStageCode).FirstOrDefault();

        var jobApplyingStages = new JobApplyingStages()
        {
            RecruitJobCode = interviewStages.RecruitJobCode,
            PersonalInterviewStageCode = interviewPersonalStage.PersonalInterviewStageCode,
            ForeignerUserCode = interviewStages.ForeignerUserCode,
            SendInvetation = interviewPersonalStage.NeedInvatition
        };

        // For example, a stage with NeedInvatition false gets SendInvetation false plus one detail
        // row stamped with the user and both dates. A stage that needs an invitation gets
        // SendInvetation true and no detail row.
        if (!interviewPersonalStage.NeedInvatition)
        {
            var jobApplyingStageDetails = new JobApplyingStageDetail()
            {
                CreatedBy = userCode,
                CreationDate = currentDate,
                CreationDateHijri = currentDateHijri
            };

            jobApplyingStages.JobApplyingStageDetails.Add(jobApplyingStageDetails);
        }

        _context.JobApplyingStages.Add(jobApplyingStages);
    }

    #endregion



    public void Add(RecruitJobStages entity)
    {
        _context.RecruitJobStagess.Add(entity);
    }

    public void Edit(RecruitJobStages entity)
    {
    }

    public IEnumerable<RecruitJobStages> GetAll()
    {
        // Unlike GetAllQueryable, this runs the query at once and returns tracked entities.
        var q = _context.RecruitJobStagess.ToList();
        return q;
    }

    public IQueryable<RecruitJobStages> GetAllQueryable()
    {
        // The query is untracked and deferred, so callers can add filters before it runs, and its
        // results are not change-tracked.
        var q = _context.RecruitJobStagess.AsNoTracking().AsQueryable();
        return q;
    }

    public RecruitJob GetById(int id)
    {
        return _context.RecruitJobs.Where(x => x.RecruitJobCode == id).FirstOrDefault();
    }

    public IList<RecruitJobStages> GetRecruitJobStagesByJobCode(int id)
    {
        return _context.RecruitJobStagess.Where(x => x.RecruitJobCode == id).ToList();
    }

    public IList<RecruitJobStages> GetRecJobStagesWithPersonalInterviewStagesByRecJobCode(int recruitJobCode)
    {
        var q = _context.RecruitJobStagess.AsNoTracking()
            .Include(p=>p.PersonalInterviewStagesNavigation)
            .Where(x => x.RecruitJobCode == recruitJobCode).ToList();

        return q;
    }

    public List<PersonalInterviewStages> GetPersonalInterviewStagesNotInJobStages(List<int> personalInterviewStageCodes)
    {
        // Contains becomes a NOT IN filter, so an empty code list returns every personal interview
        // stage.
        return _context.Rec_PersonalInterviewStages.AsNoTracking().Where(p => !personalInterviewStageCodes.Contains(p.PersonalInterviewStageCode)).ToList();
    }
}
