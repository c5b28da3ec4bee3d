/*
 * Projects candidates' job applications into pages of ApplyForJobDto. SelectAppliedJobs holds the
 * projection that CandidateInvitationService also uses. GetCandidateApplyingStages reuses the
 * repository's own candidate selector before paging.
 */
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using DAL.Recruitment.Entities;
using DAL.Recruitment.Models;
using Models.Recruitment;
using SharedKernel.Recruitment;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Recruitment.AppServices;

public class CandidatesStatusService(IUnitOfWork unitOfWork) : ICandidatesStatusService
{
    public LogData LogData { get; set; }

    /// <summary>
    /// Filters through the repository, projects with SelectAppliedJobs, then pages with
    /// search.PagingRequest.
    /// </summary>
    public PagingResult<ApplyForJobDto> GetCandidatesAppliedJobsByRecJob(RecruitJobCandidatesSearchDto search)
    {
        return SelectAppliedJobs(unitOfWork.ApplyForJobsRepository.GetCandidatesAppliedJobsByRecJob(search)).ToPagingResult(search.PagingRequest);
    }

    public PagingResult<CandidateApplyingStagesModel> GetCandidateApplyingStages(CandidateApplyingStagesSearchDto search)
    {
        // Calls the repository class's static SelectCandidates, so stage rows share its
        // projection.
        return DAL.Recruitment.Repositories.CandidateApplyingStagesRepository.SelectCandidates(unitOfWork.CandidateApplyingStagesRepository.GetCandidateApplyingStages(search))
            .ToPagingResult(search.PagingRequest);
    }

    /// <summary>
    /// Builds the projection on the query itself, so paging applies to the projected rows. The
    /// language flag is read once, and each name takes its Arabic form when the flag is true. A
    /// null TotalGrade becomes 0.
    /// </summary>
    internal static IQueryable<ApplyForJobDto> SelectAppliedJobs(IQueryable<ApplyForJob> query)
    {
        bool isSecondLang = HeaderDataProperties.IsSecondLang;
        return query.Select(p => new ApplyForJobDto
        {
            ApplyForJobCode = p.ApplyForJobCode,
            RecruitJobCode = p.RecruitJobCode,
            ForeignerUserCode = p.ForeignerUserCode,
            IsSubmitted = p.IsSubmitted,
            SubmissionDate = p.SubmissionDate,
            SubmissionDateHijri = p.SubmissionDateHijri,
            TotalGrade = p.TotalGrade ?? 0,
            EvaluationStatus = p.EvaluationStatus,
            EvaluationDate = p.EvaluationDate,
            EvaluationDateHijri = p.EvaluationDateHijri,
            PersonalInterviewStageCode = p.PersonalInterviewStageCode,
            PersonalInterviewStageName = isSecondLang ? p.PersonalInterviewStagesNavigation.Arabic_Name : p.PersonalInterviewStagesNavigation.Name,
            PassedStages = p.PassedStages,
            HaveOffers = p.HaveOffers,
            IsHired = p.IsHired,
            IsInternal = p.IsInternal,
            SendEmailEvalStatus = p.SendEmailEvalStatus,
            HaveQuestion = p.HaveQuestion,
            killerQuestion = p.killerQuestion,
            SmurmyCV = p.SmurmyCV,
            GeneralTypeCode = p.RecruitJobNavigation.GeneralTypeCode,
            CandidateName = isSecondLang ? p.ForeignerUserNavigation.Arabic_Name : p.ForeignerUserNavigation.Name,
            Email = p.ForeignerUserNavigation.Email,
            PositionCode = p.RecruitJobNavigation.PositionCode,
            PositionName = isSecondLang ? p.RecruitJobNavigation.PositionNavigation.Arabic_Name : p.RecruitJobNavigation.PositionNavigation.Name,
            WorkSiteName = isSecondLang ? p.RecruitJobNavigation.WorkSiteNavigation.Arabic_Name : p.RecruitJobNavigation.WorkSiteNavigation.Name,
            NewEmployeesRequestCode = p.RecruitJobNavigation.NewEmployeesRequestCode,
            MatchjobPercentage = p.MatchjobPercentage,
            AiApprovalStatus = p.AiApprovalStatus
        });
    }
}
