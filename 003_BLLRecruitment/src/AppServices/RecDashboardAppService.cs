/*
 * Feeds the recruitment dashboard with counts per outcome category and the candidates behind each
 * one. Each statistics method gives Statistics a map from filter code to label, plus a callback
 * that counts matching repository rows, so one count query runs per category. The list methods
 * pass that code as srchFieldCode to the same repository queries, so a count and its list share
 * one filter.
 */
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using DAL.Recruitment.Models;
using Models.Recruitment;
using Models.Recruitment.Resource;
using SharedKernel.Recruitment;

namespace BLL.Recruitment.AppServices;

public class RecDashboardAppService(IUnitOfWork unitOfWork) : IRecDashboardAppService
{
    /// <summary>
    /// Four overall evaluation outcomes, optionally limited to one job.
    /// </summary>
    public List<RecDashboardDto> GetAcceptedAndRejectedStatistics(int? srchRecruitJobCode)
    {
        return Statistics(new()
        {
            [(int)FilterWithEvaluationStatus.EvalautionSucessfull] = RecruitmentCommonRes.MsgAcceptable,
            [(int)FilterWithEvaluationStatus.EvalautionFailurre] = RecruitmentCommonRes.MsgRejected,
            [(int)FilterWithEvaluationStatus.Pending] = RecruitmentCommonRes.MSGPending,
            [(int)FilterWithEvaluationStatus.Rejected] = RecruitmentCommonRes.RejectedLabel
        }, code => unitOfWork.RecDashboardRepository.GetCandidateAcceptedAndRejectedInJobs(code, srchRecruitJobCode).Count());
    }

    /// <summary>
    /// Stage-level accepted, rejected and not-evaluated counts, optionally narrowed by job and
    /// interview stage.
    /// </summary>
    public List<RecDashboardDto> GetAcceptedAndRejectedInStageStatistics(int? srchRecruitJobCode, int? personalInterviewStagesCode)
    {
        return Statistics(new()
        {
            [(int)FilterWithStageResult.AcceptedInStage] = RecruitmentCommonRes.MsgAcceptable,
            [(int)FilterWithStageResult.RejectedInStage] = RecruitmentCommonRes.MsgRejected,
            [(int)FilterWithStageResult.EvaluationOfTheStage] = RecruitmentCommonRes.MsgNotEvaluated
        }, code => unitOfWork.RecDashboardRepository.GetCandidateAcceptedAndRejectedInStage(code, srchRecruitJobCode, personalInterviewStagesCode).Count());
    }

    /// <summary>
    /// Job-offer outcomes: accepted and refused.
    /// </summary>
    public List<RecDashboardDto> GetHaveOfferStatistics(int? srchRecruitJobCode)
    {
        return Statistics(new()
        {
            [(int)FilterWithJobOffer.Accepted] = RecruitmentCommonRes.MsgAcceptable,
            [(int)FilterWithJobOffer.Refused] = RecruitmentCommonRes.MsgIsRefused
        }, code => unitOfWork.RecDashboardRepository.GetCandidateHvaeJobOffer(code, srchRecruitJobCode).Count());
    }

    /// <summary>
    /// Hiring outcomes: hired, refused and pending.
    /// </summary>
    public List<RecDashboardDto> GetHiredStatistics(int? srchRecruitJobCode)
    {
        return Statistics(new()
        {
            [(int)FilterWithHired.Hired] = RecruitmentCommonRes.MsgIsHired,
            [(int)FilterWithHired.Rejected] = RecruitmentCommonRes.MsgIsRefused,
            [(int)FilterWithHired.Modified] = RecruitmentCommonRes.MSGPending
        }, code => unitOfWork.RecDashboardRepository.GetCandidatesHired(code, srchRecruitJobCode).Count());
    }

    /// <summary>
    /// Same filter as GetHaveOfferStatistics, returned as rows.
    /// </summary>
    public List<RecruitJobCandidatesDto> GetCandidatesWithJobOffer(int srchFieldCode, int? srchRecruitJobCode)
    {
        return ToCandidates(unitOfWork.RecDashboardRepository.GetCandidateHvaeJobOffer(srchFieldCode, srchRecruitJobCode));
    }

    public List<RecruitJobCandidatesDto> GetCandidateAcceptedAndRejectedInJobs(int srchFieldCode, int? srchRecruitJobCode)
    {
        return ToCandidates(unitOfWork.RecDashboardRepository.GetCandidateAcceptedAndRejectedInJobs(srchFieldCode, srchRecruitJobCode));
    }

    public List<RecruitJobCandidatesDto> GetCandidatesHired(int srchFieldCode, int? srchRecruitJobCode)
    {
        return ToCandidates(unitOfWork.RecDashboardRepository.GetCandidatesHired(srchFieldCode, srchRecruitJobCode));
    }

    /// <summary>
    /// Each row pairs a stage with its user and employee. The stage's SendInvetation value becomes
    /// SendInvitation.
    /// </summary>
    public List<CandidateApplyingStagesModel> GetCandidateAcceptedAndRejectedInStage(int srchFieldCode, int? recruitJobCode, int? personalInterviewStagesCode)
    {
        bool isSecondLang = HeaderDataProperties.IsSecondLang;
        return unitOfWork.RecDashboardRepository.GetCandidateAcceptedAndRejectedInStage(srchFieldCode, recruitJobCode, personalInterviewStagesCode)
            .Select(p => new CandidateApplyingStagesModel
            {
                JobApplyingStageCode = p.Stage.JobApplyingStageCode,
                ForeignerUserCode = p.Stage.ForeignerUserCode,
                RecruitJobCode = p.Stage.RecruitJobCode,
                CandidateNmae = isSecondLang ? p.User.Arabic_Name : p.User.Name,
                CandidatePhone = p.User.PhoneNumber,
                GenderCode = p.Employee.GenderCode,
                CountryName = isSecondLang ? p.Employee.CountryNavigation.Arabic_Name : p.Employee.CountryNavigation.Name,
                CityName = isSecondLang ? p.Employee.CityNavigation.Arabic_Name : p.Employee.CityNavigation.Name,
                JobPositionName = isSecondLang ? p.Stage.RecruitJobNavigation.PositionNavigation.Arabic_Name : p.Stage.RecruitJobNavigation.PositionNavigation.Name,
                SendInvitation = p.Stage.SendInvetation,
                SendToManger = p.Stage.SendToManger,
                TestResult = p.Stage.TestResult,
                PersonalInterviewStageCode = p.Stage.PersonalInterviewStageCode,
                PersonalInterviewStageName = isSecondLang ? p.Stage.PersonalInterviewStagesNavigation.Arabic_Name : p.Stage.PersonalInterviewStagesNavigation.Name,
                CandidateOpinion = p.Stage.CandidateOpinion
            }).ToList();
    }

    /// <summary>
    /// Builds one entry per key. FieldCode holds the key and categoryCode holds it as text; count
    /// and value both hold the same number. For example, counts 4 and 1 give two entries holding 4
    /// and 1.
    /// </summary>
    private static List<RecDashboardDto> Statistics(Dictionary<int, string> categories, Func<int, int> count)
    {
        return categories.Select(c =>
        {
            int value = count(c.Key);
            return new RecDashboardDto { FieldCode = c.Key, categoryCode = c.Key.ToString(), category = c.Value, count = value, value = value };
        }).ToList();
    }

    /// <summary>
    /// Flattens the application, user and employee into one row. A null TotalGrade becomes 0, and
    /// names take the Arabic form for the second language.
    /// </summary>
    private static List<RecruitJobCandidatesDto> ToCandidates(IQueryable<RecruitJobCandidatesResult> query)
    {
        bool isSecondLang = HeaderDataProperties.IsSecondLang;
        return query.Select(p => new RecruitJobCandidatesDto
        {
            ApplyForJobCode = p.Entity.ApplyForJobCode,
            RecruitJobCode = p.Entity.RecruitJobCode,
            ForeignerUserCode = p.Entity.ForeignerUserCode,
            SubmissionDate = p.Entity.SubmissionDate,
            CandidateTotalGrade = p.Entity.TotalGrade ?? 0,
            EvaluationStatus = p.Entity.EvaluationStatus,
            KillerQuestion = p.Entity.killerQuestion,
            IsHired = p.Entity.IsHired,
            HaveOffers = p.Entity.HaveOffers,
            IsInternal = p.Entity.IsInternal,
            SendEmailEvalStatus = p.Entity.SendEmailEvalStatus,
            GenderCode = p.Employee.GenderCode,
            CandidateNmae = isSecondLang ? p.User.Arabic_Name : p.User.Name,
            CountryName = isSecondLang ? p.Employee.CountryNavigation.Arabic_Name : p.Employee.CountryNavigation.Name,
            CityName = isSecondLang ? p.Employee.CityNavigation.Arabic_Name : p.Employee.CityNavigation.Name,
            JobPositionName = isSecondLang ? p.Entity.RecruitJobNavigation.PositionNavigation.Arabic_Name : p.Entity.RecruitJobNavigation.PositionNavigation.Name
        }).ToList();
    }
}
