/*
 * Reads and updates a candidate's interview stages for recruitment jobs through a shared
 * `RecruitmentContext`. Read methods return untracked lists or composable queries. `SearchStages`
 * builds the shared filter and `SelectCandidates` turns its rows into display models.
 * `SaveInterviewResult` loads one stage detail as a tracked entity and overwrites it with the
 * submitted result. It then replaces that detail's evaluations and its stage's files. When the
 * result is decided, it moves the candidate's application on to the next stage or marks how it
 * ended. It only stages changes on the context and never saves them.
 */
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using DAL.Recruitment.Models;
using Microsoft.EntityFrameworkCore;
using DALTATO.ExtensionMethods;
using SharedKernel.Recruitment;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Recruitment.Repositories;

/// <summary>
/// Owns the context passed to it, so disposing the repository also disposes the context.
/// </summary>
public class CandidateApplyingStagesRepository : ICandidateApplyingStagesRepository, System.IDisposable
{
    private RecruitmentContext _context;
    public CandidateApplyingStagesRepository(RecruitmentContext context)
    {
        _context = context;
    }
    #region Dispose
    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// After the first dispose `_context` is null, so a second call returns early.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (!disposing)
            return;
        if (_context == null)
            return;
        _context.Dispose();
        _context = null;
    }

    #endregion
    /// <summary>
    /// Takes the detail with the highest `JobApplyingStageDetailCode` for the stage, meaning the
    /// latest one. Returns null when the stage has none.
    /// </summary>
    public JobApplyingStageDetail GetJobApplyingStageById(int jobApplyingStageCode)
    {

        var result = _context.JobApplyingStageDetails.AsNoTracking().OrderByDescending(p => p.JobApplyingStageDetailCode)
            .FirstOrDefault(p => p.JobApplyingStageCode == jobApplyingStageCode);
        return result;
    }

    public List<JobApplyingStageFiles> GetJobApplyingStageFiles(int jobApplyingStageCode)
    {
        var result = _context.JobApplyingStageFiles.AsNoTracking().Where(p => p.JobApplyingStageCode == jobApplyingStageCode).ToList();

        return result;
    }

    public List<JobApplyingStageDetail> GetJobApplyingStageLst(int jobApplyingStageCode)
    {
        var result = _context.JobApplyingStageDetails
            .Include(x => x.JobApplyingStageEvaluations)
            .Where(p => p.JobApplyingStageCode == jobApplyingStageCode).ToList();

        return result;
    }

    /// <summary>
    /// `Single` throws if the submitted detail code has no row or has duplicates.
    /// </summary>
    public void SaveInterviewResult(JobApplyingStageDetail interviewResult, List<JobApplyingStageFiles> jobApplyingStageFiles)
    {
        JobApplyingStageDetail jobApplyingStageDetail = _context.JobApplyingStageDetails.Include(p => p.JobApplyingStageEvaluations)
            .Single(p => p.JobApplyingStageDetailCode == interviewResult.JobApplyingStageDetailCode);
        // This must run before `SetValues`, so that the stored invitation fields are copied back
        // into the incoming object and are not overwritten with its values.
        SetOldValuesInJobApplyingStage(interviewResult, jobApplyingStageDetail);

        _context.Entry(jobApplyingStageDetail).CurrentValues.SetValues(interviewResult);
        _context.JobApplyingStageEvaluations.RemoveRange(jobApplyingStageDetail.JobApplyingStageEvaluations);

        // Files are replaced as a whole set per stage: every old file of the stage is removed, and
        // each incoming file is re-pointed to the stage. A null list just leaves the stage with no
        // files.
        var oldFiles = _context.JobApplyingStageFiles.Where(p => p.JobApplyingStageCode == interviewResult.JobApplyingStageCode);
        _context.JobApplyingStageFiles.RemoveRange(oldFiles);
        jobApplyingStageFiles?.ForEach(p =>
        {
            p.JobApplyingStageCode = interviewResult.JobApplyingStageCode;
        });
        _context.JobApplyingStageFiles.AddRange(jobApplyingStageFiles ?? new List<JobApplyingStageFiles>());


        // The incoming evaluations are attached through the tracked detail's collection, which
        // links them to that detail.
        foreach (var re in interviewResult.JobApplyingStageEvaluations)
        {
            jobApplyingStageDetail.JobApplyingStageEvaluations.Add(re);
        }
        _context.ChangeTracker.DetectChanges();


        // `ResultStatus` is read after `SetValues`, so it holds the submitted status. A status of
        // 0 only updates the detail, its evaluations and its files.
        if (jobApplyingStageDetail.ResultStatus != 0)
        {
            JobApplyingStages jobApplyingStage = _context.JobApplyingStages.Single(p => p.JobApplyingStageCode == interviewResult.JobApplyingStageCode);
            jobApplyingStage.TestResult = jobApplyingStageDetail.ResultStatus;
            _context.Entry(jobApplyingStage).State = EntityState.Modified;

            // `Single` requires exactly one application for this candidate and job.
            ApplyForJob applyForJob = _context.ApplyForJobs.Single(p => p.ForeignerUserCode == jobApplyingStage.ForeignerUserCode
            && p.RecruitJobCode == jobApplyingStage.RecruitJobCode);
            if (jobApplyingStageDetail.ResultStatus == (int)DataModel.EnJobStageResultStatus.Accepted)
            {
                // `FirstOrDefault` gives 0 when the current stage is not in the candidate's stage
                // plan.
                int currentStepNumber = _context.ForeignerJobStages.Where(p => p.PersonalInterviewStageCode == jobApplyingStage.PersonalInterviewStageCode
                    && p.RecruitJobCode == jobApplyingStage.RecruitJobCode
                    && p.ForeignerUserCode == jobApplyingStage.ForeignerUserCode).Select(p => p.StepNumber).FirstOrDefault();
                // Picks the stage with the smallest higher step. For example, with steps 1, 2 and
                // 3 and the current stage at step 2, it returns the stage at step 3. It returns 0
                // when no later step exists.
                int nextInterviewStageCode = _context.ForeignerJobStages
                    .Where(p => p.RecruitJobCode == jobApplyingStage.RecruitJobCode
                    && p.ForeignerUserCode == jobApplyingStage.ForeignerUserCode
                    && p.StepNumber > currentStepNumber)
                    .OrderBy(p => p.StepNumber)
                    .Select(p => p.PersonalInterviewStageCode).FirstOrDefault();
                if (nextInterviewStageCode > 0)
                {
                    bool needInvitation = _context.Rec_PersonalInterviewStages.Single(p => p.PersonalInterviewStageCode == nextInterviewStageCode).NeedInvatition;
                    JobApplyingStages nextJobApplyingStages = new JobApplyingStages()
                    {
                        RecruitJobCode = jobApplyingStage.RecruitJobCode,
                        PersonalInterviewStageCode = nextInterviewStageCode,
                        ForeignerUserCode = jobApplyingStage.ForeignerUserCode,
                        SendInvetation = needInvitation
                    };
                    // A stage that needs no invitation is given an empty detail at once, dated and
                    // attributed from the result's modification fields, so it is ready for a
                    // result.
                    if (!needInvitation)
                        nextJobApplyingStages.JobApplyingStageDetails.Add(new JobApplyingStageDetail()
                        {
                            CreatedBy = interviewResult.ModifiedBy ?? 0,
                            CreationDate = interviewResult.ModificationDate ?? default,
                            CreationDateHijri = interviewResult.ModificationDateHijri,
                        });
                    _context.JobApplyingStages.Add(nextJobApplyingStages);

                    applyForJob.PersonalInterviewStageCode = nextInterviewStageCode;
                    applyForJob.PassedStages = null;
                }
                else
                    applyForJob.PassedStages = (byte)EnPassedStatus.InMt;

            }
            else if (jobApplyingStageDetail.ResultStatus == (int)DataModel.EnJobStageResultStatus.Failure)
            {
                applyForJob.PassedStages = (byte)EnPassedStatus.NotPassed;
            }
            // Any other non-zero status only sets the stage's `TestResult` and leaves the
            // application's values unchanged.
            _context.Entry(applyForJob).State= EntityState.Modified;
        }
    }

    /// <summary>
    /// Only acts on details that already had an invitation: it keeps the invitation text, channels,
    /// times, notes and creation info, and lets the submitted values replace everything else.
    /// </summary>
    private static void SetOldValuesInJobApplyingStage(JobApplyingStageDetail interviewResult, JobApplyingStageDetail jobApplyingStageDetail)
    {
        if (jobApplyingStageDetail.InvitationDate != null)
        {
            interviewResult.InvitationDate = jobApplyingStageDetail.InvitationDate;
            interviewResult.EmailSubject = jobApplyingStageDetail.EmailSubject;
            interviewResult.EmailContent = jobApplyingStageDetail.EmailContent;
            interviewResult.SMSContent = jobApplyingStageDetail.SMSContent;
            interviewResult.SentByEmail = jobApplyingStageDetail.SentByEmail;
            interviewResult.CreatedBy = jobApplyingStageDetail.CreatedBy;
            interviewResult.SentBySMS = jobApplyingStageDetail.SentBySMS;
            interviewResult.SentByOther = jobApplyingStageDetail.SentByOther;
            interviewResult.Notes = jobApplyingStageDetail.Notes;
            interviewResult.CreationDate = jobApplyingStageDetail.CreationDate;
            interviewResult.InvitationDateHijri = jobApplyingStageDetail.InvitationDateHijri;
            interviewResult.FromTime = jobApplyingStageDetail.FromTime;
            interviewResult.ToTime = jobApplyingStageDetail.ToTime;
        }
    }

    /// <summary>
    /// Returns an untracked query that has not yet run. `AsSplitQuery` loads each included
    /// navigation in its own SQL query instead of one joined result.
    /// </summary>
    public IQueryable<JobApplyingStages> GetCandidateApplyingStages(CandidateApplyingStagesSearchDto search)
    {
        var Q = _context.JobApplyingStages.AsNoTracking()
            .Include(p => p.ForeignerUserNavigation)
            .Include(p => p.RecruitJobNavigation)
            .Include(p => p.ForeignerUserNavigation.RecruitEmployees)
            .AsSplitQuery()
            .Where(p => p.ForeignerUserCode == search.SrchForeignerUserCode && p.RecruitJobCode == search.SrchRecruitJobCode);

        return Q;

    }

    public IEnumerable<CandidateApplyingStagesModel> GetCandidatesForInvitation(CandidateApplyingStagesSearchDto search)
    {
        // The flag is inverted: `SrchInvetationSent` true selects stages whose `SendInvetation` is
        // false, and false selects stages where it is true.
        return SelectCandidates(SearchStages(_context, search).Where(p => p.SendInvetation == !search.SrchInvetationSent));
    }

    public IQueryable<CandidateApplyingStagesModel> GetCandidatesForInterviewResult(CandidateApplyingStagesSearchDto search)
    {
        var query = SearchStages(_context, search).Where(p => !p.SendInvetation);
        // `EvaluationOfTheStage` selects stages not yet evaluated (`TestResult` null or 0). Any
        // other non-null value selects that exact result. Null applies no result filter.
        if (search.SrchResultStatus == (int)FilterWithStageResult.EvaluationOfTheStage)
            query = query.Where(p => p.TestResult == null || p.TestResult == 0);
        else if (search.SrchResultStatus != null)
            query = query.Where(p => p.TestResult == search.SrchResultStatus);
        return SelectCandidates(query);
    }

    internal static IQueryable<JobApplyingStages> SearchStages(RecruitmentContext context, CandidateApplyingStagesSearchDto search)
    {
        // The first argument of each `WhereIf` tests whether that search value was given. Quick
        // search matches either name field by substring.
        var query = context.JobApplyingStages.AsNoTracking()
            .WhereIf(search.SrchRecruitJobCode != null, p => p.RecruitJobCode == search.SrchRecruitJobCode)
            .WhereIf(search.SrchPersonalInterviewStagesCode != null, p => p.PersonalInterviewStageCode == search.SrchPersonalInterviewStagesCode)
            .WhereIf(search.SrchForeignerUserCode != null, p => p.ForeignerUserCode == search.SrchForeignerUserCode)
            .WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch), p => p.ForeignerUserNavigation.Name.Contains(search.SrchQuickSearch)
                || p.ForeignerUserNavigation.Arabic_Name.Contains(search.SrchQuickSearch));
        // `UserCodeResponsibleEvaluation` is treated as a comma-separated list and must contain
        // the user code as a whole entry. For example, "5,12,30" matches user 12 but not 2. An
        // empty list matches every user.
        if (!string.IsNullOrEmpty(search.StrUserCode))
            query = query.Where(p => string.IsNullOrEmpty(p.RecruitJobNavigation.UserCodeResponsibleEvaluation)
                || p.RecruitJobNavigation.UserCodeResponsibleEvaluation.Contains("," + search.StrUserCode + ",")
                || p.RecruitJobNavigation.UserCodeResponsibleEvaluation.StartsWith(search.StrUserCode + ",")
                || p.RecruitJobNavigation.UserCodeResponsibleEvaluation.EndsWith("," + search.StrUserCode)
                || p.RecruitJobNavigation.UserCodeResponsibleEvaluation == search.StrUserCode);
        return query;
    }

    public static IQueryable<CandidateApplyingStagesModel> SelectCandidates(IQueryable<JobApplyingStages> query)
    {
        // Read once into a local before the projection, so the query uses the language setting in
        // effect when it is built.
        bool isSecondLang = HeaderDataProperties.IsSecondLang;
        return query.Select(p => new CandidateApplyingStagesModel
        {
            JobApplyingStageCode = p.JobApplyingStageCode,
            ForeignerUserCode = p.ForeignerUserCode,
            RecruitJobCode = p.RecruitJobCode,
            ApplyForJobCode = p.ForeignerUserNavigation.ApplyForJobs.Where(x => x.RecruitJobCode == p.RecruitJobCode).Select(x => x.ApplyForJobCode).FirstOrDefault(),
            CandidateNmae = isSecondLang ? p.ForeignerUserNavigation.Arabic_Name : p.ForeignerUserNavigation.Name,
            CandidatePhone = p.ForeignerUserNavigation.PhoneNumber,
            GenderCode = p.ForeignerUserNavigation.RecruitEmployees.Select(x => (int)x.GenderCode).FirstOrDefault(),
            CountryName = isSecondLang ? p.ForeignerUserNavigation.RecruitEmployees.Select(x => x.CountryNavigation.Arabic_Name).FirstOrDefault() : p.ForeignerUserNavigation.RecruitEmployees.Select(x => x.CountryNavigation.Name).FirstOrDefault(),
            CityName = isSecondLang ? p.ForeignerUserNavigation.RecruitEmployees.Select(x => x.CityNavigation.Arabic_Name).FirstOrDefault() : p.ForeignerUserNavigation.RecruitEmployees.Select(x => x.CityNavigation.Name).FirstOrDefault(),
            JobPositionName = isSecondLang ? p.RecruitJobNavigation.PositionNavigation.Arabic_Name : p.RecruitJobNavigation.PositionNavigation.Name,
            SendInvitation = p.SendInvetation,
            TestResult = p.TestResult,
            SendToManger = p.SendToManger,
            PersonalInterviewStageCode = p.PersonalInterviewStageCode,
            PersonalInterviewStageName = isSecondLang ? p.PersonalInterviewStagesNavigation.Arabic_Name : p.PersonalInterviewStagesNavigation.Name,
            CandidateOpinion = p.CandidateOpinion
        });
    }
}
