/*
 * Serves the recruiter's invitation workflow: listing candidates due an invitation, saving or
 * removing applying-stage records, preparing and sending the invitation mail, and flagging a stage
 * as sent to the manager. All data goes through the shared IUnitOfWork. Each write method first
 * copies LogData onto it and ends with one Commit, so callers set LogData beforehand.
 * GetSendInvitation builds a draft that the client edits and returns to PostSendInvitation, which
 * stores it, mails the candidate and notifies the stage's interviewers.
 */
using AutoMapper;
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using DAL.Recruitment.Models;
using Models.Recruitment;
using Models.Recruitment.Resource;
using SharedKernel.BLL;
using SharedKernel.Global.Dto;
using SharedKernel.Recruitment;
using DALTATO.Dapper;
using DALTATO.DateUtilities;
using DALTATO.Exceptions;
using DALTATO.ExtensionMethods.Paging;
using System.Net.Mail;

namespace BLL.Recruitment.AppServices;

public class CandidateInvitationService : CommonFunctionsService, ICandidateInvitationService
{
    private readonly IUnitOfWork _unitOfWork;
    private readonly IMapper _mapper;

    /// <summary>
    /// Audit data the caller sets before any write; write methods pass it to the unit of work so
    /// Commit receives it.
    /// </summary>
    public LogData LogData { get; set; }

    public CandidateInvitationService(IUnitOfWork unitOfWork, IMapper mapper) : base(unitOfWork)
    {
        _unitOfWork = unitOfWork;
        _mapper = mapper;
    }

    public JobApplyingStagesDto GetById(int id)
    {
        // When no record matches, this throws a CustomException with the not-existing message
        // instead of returning null.
        var entity = _unitOfWork.JobApplyingStagesRepository.GetJobApplyingStages(id) ?? throw new CustomException(RecruitmentCommonRes.NotExistdata);
        return _mapper.Map<JobApplyingStagesDto>(entity);
    }

    public IList<JobApplyingStagesDto> GetAll()
    {
        return _mapper.Map<IList<JobApplyingStagesDto>>(_unitOfWork.JobApplyingStagesRepository.GetCandidatesForInvitation());
    }

    public PagingResult<JobApplyingStagesDto> GetAllSearch(CandidateApplyingStagesSearch search)
    {
        // Rows are copied into JobApplyingStagesDto and then paged with search.PagingRequest.
        // SendInvitation and SendInvetation both receive the same source flag, so readers of
        // either name see one value.
        return _unitOfWork.CandidateApplyingStagesRepository.GetCandidatesForInvitation(_mapper.Map<CandidateApplyingStagesSearchDto>(search))
            .Select(p => new JobApplyingStagesDto
            {
                JobApplyingStageCode = p.JobApplyingStageCode,
                ForeignerUserCode = p.ForeignerUserCode,
                RecruitJobCode = p.RecruitJobCode,
                ApplyForJobCode = p.ApplyForJobCode,
                CandidateNmae = p.CandidateNmae,
                CandidateAddress = p.CandidateAddress,
                CandidatePhone = p.CandidatePhone,
                GenderCode = p.GenderCode,
                CountryName = p.CountryName,
                CityName = p.CityName,
                JobPositionName = p.JobPositionName,
                SendInvitation = p.SendInvitation,
                SendInvetation = p.SendInvitation,
                SendToManger = p.SendToManger,
                TestResult = p.TestResult,
                PersonalInterviewStageCode = p.PersonalInterviewStageCode,
                PersonalInterviewStageName = p.PersonalInterviewStageName,
                CandidateOpinion = p.CandidateOpinion
            }).AsQueryable().ToPagingResult(search.PagingRequest);
    }

    /// <summary>
    /// Adds a record when id is 0. Otherwise it edits the record with that code, and forces the
    /// entity key to id so that a key in the model cannot redirect the edit.
    /// </summary>
    public int Save(JobApplyingStagesDto model, int id = 0)
    {
        _unitOfWork.LogData = LogData;
        var entity = _mapper.Map<JobApplyingStagesDto, JobApplyingStages>(model);
        if (id == 0)
        {
            _unitOfWork.JobApplyingStagesRepository.Add(entity);
        }
        else
        {
            entity.JobApplyingStageCode = id;
            _unitOfWork.JobApplyingStagesRepository.Edit(id, entity);
        }

        var result = _unitOfWork.Commit();
        // Copied after Commit so that a key set on a new entity while committing reaches the
        // caller.
        model.JobApplyingStageCode = entity.JobApplyingStageCode;
        return result;
    }

    public int Remove(int id)
    {
        _unitOfWork.LogData = LogData;
        var entity = _unitOfWork.JobApplyingStagesRepository.GetJobApplyingStages(id) ?? throw new CustomException(RecruitmentCommonRes.NotExistdata);
        _unitOfWork.JobApplyingStagesRepository.Remove(entity);
        return _unitOfWork.Commit();
    }

    /// <summary>
    /// Unknown applying or interview stages throw. A missing candidate or job only leaves names
    /// null.
    /// </summary>
    public JobApplyingStageDetailDto GetSendInvitation(int jobApplyingStageCode, int personalInterviewStageCode, int userCode, DateTime clientDateTime)
    {
        var applyingStage = _unitOfWork.JobApplyingStagesRepository.GetJobApplyingStages(jobApplyingStageCode) ?? throw new CustomException(RecruitmentCommonRes.NotExistdata);
        var stage = _unitOfWork.PersonalInterviewStagesRepository.GetById(personalInterviewStageCode) ?? throw new CustomException(RecruitmentCommonRes.NotExistdata);
        var candidate = _unitOfWork.ForeignerUsersRepository.GetForeignerById(userCode);
        var recruitJob = _unitOfWork.RecruitJobRepository.GetRecruitJobWithPosition(applyingStage.RecruitJobCode);
        var jobStages = _unitOfWork.RecruitJobStagesRepository.GetRecruitJobStagesByJobCode(applyingStage.RecruitJobCode);
        bool isSecondLang = HeaderDataProperties.IsSecondLang;

        var detail = _unitOfWork.CandidateApplyingStagesRepository.GetJobApplyingStageById(jobApplyingStageCode);
        // Starts from the stored detail when there is one, so a saved invitation is kept.
        var model = detail == null ? new JobApplyingStageDetailDto() : _mapper.Map<JobApplyingStageDetailDto>(detail);
        // The date, subject and body come from the stage template only when no invitation date is
        // stored.
        if (detail?.InvitationDate == null)
        {
            // StageNumber is the StepNumber of the job stage matching the requested interview
            // stage, and StageCount is the job's stage count. For step 2 of three stages they are
            // "2" and "3". With no match, StageNumber is null.
            var fields = new InterviewStageFields
            {
                CandidateName = candidate?.Name,
                CandidateNameAr = candidate?.Arabic_Name,
                RecruitmentJobNameEn = recruitJob?.PositionNavigation?.Name,
                RecruitmentJobNameAr = recruitJob?.PositionNavigation?.Arabic_Name,
                StageName = stage.Name,
                StageNameAr = stage.Arabic_Name,
                StageNumber = jobStages.Where(p => p.PersonalInterviewStageCode == personalInterviewStageCode).Select(p => p.StepNumber.ToString()).FirstOrDefault(),
                StageCount = jobStages.Count.ToString()
            };
            model.InvitationDate = clientDateTime;
            model.EmailSubject = stage.Subject;
            // A null or empty body is kept as it is and never passed to RazorParse.
            model.EmailContent = string.IsNullOrEmpty(stage.Body) ? stage.Body : stage.Body.RazorParse(fields);
            model.SentByEmail = true;
        }

        // These fields are set on every call. Names take the Arabic form when IsSecondLang is
        // true.
        model.JobApplyingStageCode = jobApplyingStageCode;
        model.PersonalInterviewStageCode = personalInterviewStageCode;
        model.ForeignerUserCode = userCode;
        model.ForeignerUserName = candidate?.UserName;
        model.ForeignerEmail = candidate?.Email;
        model.CandidateName = isSecondLang ? candidate?.Arabic_Name : candidate?.Name;
        model.JobPositionName = isSecondLang ? recruitJob?.PositionNavigation?.Arabic_Name : recruitJob?.PositionNavigation?.Name;
        model.PersonalInterviewStageName = model.StageName = isSecondLang ? stage.Arabic_Name : stage.Name;
        model.InterviewScheduleList = _mapper.Map<List<InterviewScheduleDto>>(_unitOfWork.InterviewScheduleRepository.GetInterviewSchedule(jobApplyingStageCode));
        return model;
    }

    /// <summary>
    /// An unknown applying stage throws before any change is staged. All repository updates are
    /// committed together at the end.
    /// </summary>
    public void PostSendInvitation(JobApplyingStageDetailDto model)
    {
        _unitOfWork.LogData = LogData;
        var applyingStage = _unitOfWork.JobApplyingStagesRepository.GetJobApplyingStages(model.JobApplyingStageCode) ?? throw new CustomException(RecruitmentCommonRes.NotExistdata);
        var entity = _mapper.Map<JobApplyingStageDetailDto, JobApplyingStageDetail>(model);
        // The key is reset and evaluations are cleared, so the stored invitation carries neither
        // from the client's copy.
        entity.JobApplyingStageDetailCode = 0;
        entity.JobApplyingStageEvaluations.Clear();
        entity.InvitationDateHijri = entity.InvitationDate?.ConvertDateToHijri();
        if (model.InterviewScheduleCode != null)
        {
            _unitOfWork.InterviewScheduleRepository.UpdateScheduleSelected(model.InterviewScheduleCode.Value);
        }

        _unitOfWork.ApplyForJobsRepository.UpdateJobApplyingStage(entity);

        if (model.SentByEmail == true)
        {
            // Only the candidate's addresses that pass IsValidEmailAddress are used, with the
            // candidate's name for display.
            var to = _unitOfWork.ForeignerUsersRepository.GetEmailForeignerUser(new List<int> { applyingStage.ForeignerUserCode })
                .Where(p => p.Email.IsValidEmailAddress()).Select(p => new MailAddress(p.Email, p.Name)).ToList();
            var cc = (model.EmailCC ?? string.Empty).Split(',', ';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                .Where(p => p.IsValidEmailAddress()).Select(p => new MailAddress(p)).ToList();
            // No mail is sent without a valid candidate address, even when there are valid CC
            // entries.
            if (to.Any())
            {
                ConnectionManager.BranchConnectionString.SendMailWithEmbeddedImages(to, null, cc, null, model.EmailSubject, model.EmailContent, AppConfiguration.EmailFilesRecruitmentUserInterviewFolder);
            }
        }

        // Interviewer codes come from the stage's comma lists, so "5,7" and "7,9" give 5, 7 and 9.
        // A non-numeric entry makes int.Parse throw before Commit.
        var interviewers = _unitOfWork.RecruitJobStagesRepository.GetRecruitJobStagesByJobCode(applyingStage.RecruitJobCode)
            .Where(p => p.PersonalInterviewStageCode == applyingStage.PersonalInterviewStageCode && !string.IsNullOrEmpty(p.UserCodeResponsibleInterview))
            .SelectMany(p => p.UserCodeResponsibleInterview.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse)).Distinct().ToList();
        // Becomes 0 when no application exists, and that 0 still goes into the link.
        int applyForJobCode = _unitOfWork.ApplyForJobsRepository.GetByAppliedJob(applyingStage.RecruitJobCode, applyingStage.ForeignerUserCode)?.ApplyForJobCode ?? 0;
        var notificationTemplate = new EmailTemplate { EmailTemplateTypeCode = (int)EmailTemplateCodes.ApprovalInterviewStageForApplicants, Subject = model.EmailSubject, Body = model.EmailContent };
        // Both query values are passed through EncryptUrl. The invitation's subject and body
        // become the notification template.
        SendNotificationToUsers(model.NotificationUrl + "?SrchApplyForJobCode=" + EncryptUrl(applyForJobCode.ToString()) + "&SrchInterviewStageCode=" + EncryptUrl(applyingStage.PersonalInterviewStageCode.ToString()),
            model.CreatedBy, applyForJobCode, applyingStage.PersonalInterviewStageCode, notificationTemplate, interviewers);
        _unitOfWork.Commit();
    }

    public ApplyForJobDto GetByAppliedJob(int recruitJobCode, int foreignerUserCode)
    {
        return _mapper.Map<ApplyForJobDto>(_unitOfWork.ApplyForJobsRepository.GetByAppliedJob(recruitJobCode, foreignerUserCode));
    }

    public PagingResult<ApplyForJobDto> GetCandidatesAppliedJobsByRecJob(RecruitJobCandidatesSearchDto search)
    {
        return CandidatesStatusService.SelectAppliedJobs(_unitOfWork.ApplyForJobsRepository.GetCandidatesAppliedJobsByRecJob(search)).ToPagingResult(search.PagingRequest);
    }

    public List<SecurityUserClientBranchDto> GetSecurityUserBranchForReqJob(int recruitJobCode, int securityUserCode)
    {
        // When the job is not found the list is empty, so every branch comes back unselected.
        var jobBranches = _unitOfWork.RecruitJobRepository.GetById(recruitJobCode)?.RecruitJobBranchs.Select(p => p.BranchId).ToList() ?? new List<int>();
        // Reads every visible branch from the ERP client database and marks the ones linked to the
        // job.
        var branches = DapperDataLayer.Query<SecurityUserClientBranchDto>(ConnectionManager.ErpClientConnectionString, "SELECT BranchId, Name, Arabic_Name FROM Branches WHERE IsVisible = 1").ToList();
        branches.ForEach(p => p.IsSelectInRecruitJob = jobBranches.Contains(p.BranchId));
        return branches;
    }

    public void UpdateJobApplyingStageSendToManger(int jobApplyingStageCode)
    {
        _unitOfWork.LogData = LogData;
        _unitOfWork.JobApplyingStagesRepository.UpdateSendToManger(jobApplyingStageCode);
        _unitOfWork.Commit();
    }
}
