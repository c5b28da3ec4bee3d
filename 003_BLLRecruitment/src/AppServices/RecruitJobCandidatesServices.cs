/*
 * Serves the recruitment screens that list, evaluate and notify job applicants, on top of a shared
 * unit of work that holds the repositories and commits changes. Reads build DTOs from ApplyForJob
 * rows and related candidate, job and question data, with display names chosen by the
 * HeaderDataProperties.IsSecondLang flag. Writes copy LogData onto the unit of work, change
 * entities through repositories and end with Commit. Evaluation updates are committed before any
 * mail goes out. CheckAndSendEmails then mails the candidate and, for a pass, also mails and
 * notifies the first-stage interviewers.
 */
using AutoMapper;
using BLL.Recruitment.Helper;
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using DAL.Recruitment.Models;
using Models.Recruitment;
using Models.Recruitment.Resource;
using SharedKernel.BLL;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Recruitment;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Exceptions;
using System.Transactions;
using DALTATO.DateUtilities;
using DALTATO.Dapper;

namespace BLL.Recruitment.AppServices;

public class RecruitJobCandidatesServices : CommonFunctionsService, IRecruitJobCandidatesServices, ILogData
{
    private readonly IMapper _mapper;
    /// <summary>
    /// This is the same unit of work handed to the base class, and every repository call and Commit
    /// here goes through it. Changes queued by several calls are saved together at the next Commit.
    /// </summary>
    private readonly IUnitOfWork _unitOfWork;


    public int OperationResult { get; set; }
    /// <summary>
    /// The caller sets this before any write. Save, Remove and UpdateEvaluationStatus copy it onto
    /// the unit of work, and CheckAndSendEmails reads its UserCode as the sender of interviewer
    /// notifications.
    /// </summary>
    public LogData LogData { get; set; }


    public RecruitJobCandidatesServices(IUnitOfWork unitOfWork, IMapper mapper) : base(unitOfWork)
    {
        _unitOfWork = unitOfWork;
        _mapper = mapper;
    }

    /// <summary>
    /// Flattens one candidate record and its navigations into a DTO. Each lookup name takes
    /// Arabic_Name when IsSecondLang is set and Name otherwise. A missing navigation gives null
    /// through the ?. operator. MilitaryStatusName is the empty string when MilitaryCode is null,
    /// rather than a looked-up name.
    /// </summary>
    public RecruitEmployeeDto GetCandidateDetails(int id)
    {
        var recruitCandidate = _unitOfWork.RecruitEmployeeRepository.GetCandidateDetials(id);
        return new RecruitEmployeeDto()
        {
            RecruitEmployeeCode = recruitCandidate.RecruitEmployeeCode,
            ForeignerUserCode = recruitCandidate.ForeignerUserCode,
            Arabic_Name = recruitCandidate.ForeignerUserNavigation?.Arabic_Name,
            Name = recruitCandidate.ForeignerUserNavigation?.Name,
            Email = recruitCandidate.ForeignerUserNavigation?.Email,
            PhoneNumber = recruitCandidate.ForeignerUserNavigation?.PhoneNumber,
            PersonalPhoto = recruitCandidate.ForeignerUserNavigation?.PersonalPhoto,
            IdentityNumber = recruitCandidate.IdentityNumber,
            BirthDate = recruitCandidate.BirthDate,
            GenderCode = recruitCandidate.GenderCode,
            NationalityCode = recruitCandidate.NationalityCode,
            NationalityName = SharedKernel.Recruitment.HeaderDataProperties.IsSecondLang ? recruitCandidate.NationalityNavigation?.Arabic_Name : recruitCandidate.NationalityNavigation?.Name,
            CountryName = SharedKernel.Recruitment.HeaderDataProperties.IsSecondLang ? recruitCandidate.CountryNavigation?.Arabic_Name : recruitCandidate.CountryNavigation?.Name,
            CityName = SharedKernel.Recruitment.HeaderDataProperties.IsSecondLang ? recruitCandidate.CityNavigation?.Arabic_Name : recruitCandidate.CityNavigation?.Name,
            VisaStatusName = SharedKernel.Recruitment.HeaderDataProperties.IsSecondLang ? recruitCandidate.VisaStatusNavigation?.Arabic_Name : recruitCandidate.VisaStatusNavigation?.Name,
            MaritalStatusName = SharedKernel.Recruitment.HeaderDataProperties.IsSecondLang ? recruitCandidate.MaritalStatuNavigation?.Arabic_Name : recruitCandidate.MaritalStatuNavigation?.Name,
            MilitaryStatusName = recruitCandidate.MilitaryCode != null ? (SharedKernel.Recruitment.HeaderDataProperties.IsSecondLang ? recruitCandidate.MilitaryNavigation?.Arabic_Name : recruitCandidate.MilitaryNavigation?.Name) : string.Empty,
            DrivingLicenseIssuePlace = recruitCandidate.DrivingLicenseIssuePlace,
            CVFilePath = recruitCandidate.CVFilePath,
            MilitaryCode = recruitCandidate.MilitaryCode,
            MaritalCode = recruitCandidate.MaritalCode,
            CityCode = recruitCandidate.CityCode,
            CountryCode = recruitCandidate.CountryCode,

        };
    }
    /// <summary>
    /// Returns every application mapped to DTOs. It throws CustomException with NotExistdata when
    /// the repository gives null or an empty list, so a caller never receives an empty result.
    /// </summary>
    public IList<RecruitJobCandidatesDto> GetAll()
    {
        IList<ApplyForJob> lstModels = _unitOfWork.ApplyForJobsRepository.GetAll();

        if (lstModels == null || !lstModels.Any())
        {
            throw new CustomException(RecruitmentCommonRes.NotExistdata);
        }
        return _mapper.Map<IList<RecruitJobCandidatesDto>>(lstModels);
    }
    public RecruitJobCandidatesDto GetById(int id)
    {
        // An unknown id throws instead of returning null.
        var model = _unitOfWork.ApplyForJobsRepository.GetById(id) ?? throw new CustomException(RecruitmentCommonRes.NotExistdata);
        return _mapper.Map<RecruitJobCandidatesDto>(model);
    }

    /// <summary>
    /// Saves a batch of evaluation results, then mails the candidates whose SendEmailEvalStatus is
    /// set. Every row gets the same currentDate and currentDateHijri, and actionBy is passed to the
    /// repository for each row.
    /// </summary>
    public void UpdateEvaluationStatus(List<ApplyForJobDto> lstRecruitJobCandidates, DateTime currentDate, string currentDateHijri, int actionBy)
    {
        _unitOfWork.LogData = LogData;
        // Mail settings are read once per batch from the branch database and handed to every send.
        // Only the five listed keys are fetched.
        var configs = DapperDataLayer.Query<ConfigParameterDto>(ConnectionManager.BranchConnectionString, "select ConfigValue,ConfigKey from ConfigParameter where ConfigKey in( 'MailHost','MailUserName','MailPassword','MailPort','MailSenderName')").ToList();
        foreach (var candidate in lstRecruitJobCandidates)
        {
            var entity = _mapper.Map<ApplyForJobDto, ApplyForJob>(candidate);
            // The evaluation date is stamped on the mapped entity as well as passed to the
            // repository call.
            entity.EvaluationDate = currentDate;
            entity.EvaluationDateHijri = currentDateHijri;
            _unitOfWork.ApplyForJobsRepository.UpdateEvaluationStatus(entity, currentDate, currentDateHijri, actionBy);
        }

        // This commit saves all status changes before any mail is attempted. If a later send
        // throws, the statuses stay saved.
        _unitOfWork.Commit();
        // Only flagged candidates get mail. For example, if three updated rows have flags true,
        // false and true, two of them go through CheckAndSendEmails.
        foreach (var candidate in lstRecruitJobCandidates.Where(p => p.SendEmailEvalStatus))
        {
            CheckAndSendEmails(candidate, configs);
        }

        // Saves whatever the mail step changed through the same unit of work.
        _unitOfWork.Commit();
    }

    /// <summary>
    /// Builds one page of submitted applications that search.StrUserCode may evaluate. Filters are
    /// stacked on the IQueryable in this order: job, then either the advanced filters or the quick
    /// search, then the evaluator check. The result is projected and paged only after that, so each
    /// page is cut from the filtered set.
    /// </summary>
    public PagingResult<RecruitJobCandidatesDto> GetCandidates(RecruitJobCandidatesSearchDto search)
    {
        IQueryable<ApplyForJob> lstEntities = _unitOfWork.ApplyForJobsRepository.GetCandidatesSearch();

        // Without a job code, every submitted application is a candidate. Unsubmitted ones are
        // never listed.
        if (search.SrchRecruitJobCode == null)
        {
            lstEntities = lstEntities.Where(p => p.IsSubmitted).AsQueryable();

        }
        else
        {
            lstEntities = lstEntities.Where(p => p.RecruitJobCode == search.SrchRecruitJobCode && p.IsSubmitted).AsQueryable();
        }

        // The advanced filters apply whenever quick search is off. A quick search with empty text
        // adds no filter at all.
        if (!search.IsQuickSearch)
        {

            // The AI status filter is applied only when this config flag is on. Otherwise
            // SrchAiApprovalStatus is ignored.
            bool aIRecruitmentTalentMatchingwithOpenAIChatGPT = Convert.ToBoolean(_unitOfWork.ConfigParameterRepository.GetConfigParameterValueByKey(ConfigParametersKeys.AIRecruitmentTalentMatchingwithOpenAIChatGPT)); ;

            // Each WhereIf adds its filter only when its condition holds. An evaluation status of
            // 0 or null means not yet evaluated and keeps rows whose EvaluationStatus is null,
            // while for example 2 keeps rows with status 2. The grade range is inclusive and needs
            // both bounds. The date bounds compare only the date part of SubmissionDate.
            lstEntities = lstEntities.WhereIf(search.SrchAiApprovalStatus != null && aIRecruitmentTalentMatchingwithOpenAIChatGPT, p => p.AiApprovalStatus == search.SrchAiApprovalStatus).WhereIf(search.SrchEvaluationStatus != null && search.SrchEvaluationStatus != 0, p => p.EvaluationStatus == search.SrchEvaluationStatus).WhereIf(search.SrchEvaluationStatus == null || search.SrchEvaluationStatus == 0, p => p.EvaluationStatus == null).WhereIf(search.SrchKillerQuestion != null, p => p.killerQuestion == search.SrchKillerQuestion).WhereIf(search.SrchForeignerUserCode != null, p => p.ForeignerUserCode == search.SrchForeignerUserCode).WhereIf(search.SrchAnswerGradeFrom != null && search.SrchAnswerGradeTo != null, p => p.TotalGrade >= search.SrchAnswerGradeFrom && p.TotalGrade <= search.SrchAnswerGradeTo).WhereIf(search.SrchFromDate != null, p => p.SubmissionDate.Value.Date >= search.SrchFromDate.Value.Date).WhereIf(search.SrchToDate != null, p => p.SubmissionDate.GetValueOrDefault().Date <= search.SrchToDate.Value.Date).AsQueryable();
        }
        else if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
        {
            lstEntities = ApplayQuickSearch(search, lstEntities);
        }

        // Keeps jobs that have no responsible-evaluator list, or whose comma-separated list holds
        // StrUserCode as a whole entry. For the list "3,15,27", user 15 matches the middle check,
        // 3 matches StartsWith and 27 matches EndsWith. A list of just "15" matches by equality.
        // Users 5 and 150 match none of these, because each check includes the comma.
        lstEntities = lstEntities
            .Where(p =>
                string.IsNullOrEmpty(p.RecruitJobNavigation.UserCodeResponsibleEvaluation)
                || p.RecruitJobNavigation.UserCodeResponsibleEvaluation.Contains("," + search.StrUserCode + ",")
                || p.RecruitJobNavigation.UserCodeResponsibleEvaluation.StartsWith(search.StrUserCode + ",")
                || p.RecruitJobNavigation.UserCodeResponsibleEvaluation.EndsWith("," + search.StrUserCode)
                || p.RecruitJobNavigation.UserCodeResponsibleEvaluation == search.StrUserCode)
            .AsQueryable();


        // A null TotalGrade becomes 0 and a null EvaluationStatus becomes 0, so a row not yet
        // evaluated shows status 0. Country, city and gender come from the candidate's first
        // RecruitEmployees record. The page is cut by search.PagingRequest.
        PagingResult<RecruitJobCandidatesDto> lstModels = lstEntities.Select(p => new RecruitJobCandidatesDto
        {
            ApplyForJobCode = p.ApplyForJobCode,
            RecruitJobCode = p.RecruitJobCode,
            ForeignerUserCode = p.ForeignerUserCode,
            SubmissionDate = p.SubmissionDate,
            CandidateTotalGrade = (int)(p.TotalGrade ?? 0),
            EvaluationStatus = (byte?)(p.EvaluationStatus ?? 0),
            CountryName = HeaderDataProperties.IsSecondLang
                ? p.ForeignerUserNavigation.RecruitEmployees
                       .Where(x => x.ForeignerUserCode == p.ForeignerUserCode)
                       .FirstOrDefault()!.CountryNavigation.Arabic_Name
                : p.ForeignerUserNavigation.RecruitEmployees
                       .Where(x => x.ForeignerUserCode == p.ForeignerUserCode)
                       .FirstOrDefault()!.CountryNavigation.Name,
            CityName = HeaderDataProperties.IsSecondLang
                ? p.ForeignerUserNavigation.RecruitEmployees
                       .Where(x => x.ForeignerUserCode == p.ForeignerUserCode)
                       .FirstOrDefault()!.CityNavigation.Arabic_Name
                : p.ForeignerUserNavigation.RecruitEmployees
                       .Where(x => x.ForeignerUserCode == p.ForeignerUserCode)
                       .FirstOrDefault()!.CityNavigation.Name,
            JobPositionName = HeaderDataProperties.IsSecondLang
                ? p.RecruitJobNavigation.PositionNavigation.Arabic_Name
                : p.RecruitJobNavigation.PositionNavigation.Name,
            CandidateNmae = HeaderDataProperties.IsSecondLang
                ? p.ForeignerUserNavigation.Arabic_Name
                : p.ForeignerUserNavigation.Name,
            GenderCode = p.ForeignerUserNavigation.RecruitEmployees
                       .Where(x => x.ForeignerUserCode == p.ForeignerUserCode)
                       .FirstOrDefault()!.GenderCode,
            KillerQuestion = p.killerQuestion,
            JobHaveQuestion = p.HaveQuestion,
            IsInternal = p.IsInternal,
            SendEmailEvalStatus = p.SendEmailEvalStatus,
            AiApprovalStatus = p.AiApprovalStatus,
            MatchjobPercentage = p.MatchjobPercentage,
            AiApprovalStatusName = HelperMethods.GetAiApprovalStatusName(p.AiApprovalStatus)
        }).ToPagingResult(search.PagingRequest);



        // An empty page returns a new PagingResult with default values instead of one mapped from
        // the query result.
        if (lstModels.Items == null || !lstModels.Items.Any())
        {

            return new PagingResult<RecruitJobCandidatesDto>() { };
        }

        return _mapper.Map<PagingResult<RecruitJobCandidatesDto>>(lstModels);
    }
    /// <summary>
    /// Keeps rows whose job position's Arabic or English name contains the quick-search text
    /// anywhere. For example, "eng" keeps a position whose Name contains "eng".
    /// </summary>
    private IQueryable<ApplyForJob> ApplayQuickSearch(RecruitJobCandidatesSearchDto search, IQueryable<ApplyForJob> lstEntities)
    {

        lstEntities = lstEntities.Where(p => p.RecruitJobNavigation.PositionNavigation.Arabic_Name.Contains(search.SrchQuickSearch) || p.RecruitJobNavigation.PositionNavigation.Name.Contains(search.SrchQuickSearch)).AsQueryable();
        return lstEntities;
    }
    /// <summary>
    /// Adds a new application when id is 0, and otherwise overwrites the row with that id. On edit,
    /// the key is forced to id so the key inside the DTO cannot point the edit at another row.
    /// Returns the Commit result. After saving, it writes the entity's RecruitJobCode back into the
    /// passed model.
    /// </summary>
    public int Save(ApplyForJobDto model, int id = 0)
    {
        _unitOfWork.LogData = LogData;

        var entity = _mapper.Map<Models.Recruitment.ApplyForJobDto, ApplyForJob>(model);
        if (id == 0)
        {
            _unitOfWork.ApplyForJobsRepository.Add(entity);
        }
        else
        {

            entity.ApplyForJobCode = id;
            _unitOfWork.ApplyForJobsRepository.Edit(id, entity);
        }
        var result = _unitOfWork.Commit();
        model.RecruitJobCode = entity.RecruitJobCode;

        return result;
    }

    public int Remove(int id)
    {
        _unitOfWork.LogData = LogData;
        // An unknown id throws before anything is removed, so Commit runs only when a row was
        // found.
        var model = _unitOfWork.ApplyForJobsRepository.GetById(id) ?? throw new CustomException(RecruitmentCommonRes.NotExistdata);

        _unitOfWork.ApplyForJobsRepository.Remove(model);
        return _unitOfWork.Commit();
    }

    public int? GetMaxTotalGrade(int recruitJobCode)
    {
        return _unitOfWork.RecruitJobQuestionRepository.GetMaxTotalGrade(recruitJobCode);
    }

    /// <summary>
    /// Sends the evaluation mail for one candidate and, for a pass, may also mail and notify the
    /// first-stage interviewers. The candidate's mail uses the template for the result and
    /// GeneralTypeCode, filled with the candidate's names. Both mails attach files from the same
    /// evaluation folder path and use the batch's mail settings.
    /// </summary>
    private void CheckAndSendEmails(ApplyForJobDto lstRecruitJobCandidates, List<ConfigParameterDto> configs)
    {
        string connectionString = ConnectionManager.BranchConnectionString;

        // Only status 1 counts as a pass. Any other value, including null, selects the failure
        // template.
        EmailTemplateCodes emailTemplateCode = lstRecruitJobCandidates.EvaluationStatus == 1 ? EmailTemplateCodes.EvaluationStatusSuccess : EmailTemplateCodes.EvaluationStatusFailed;
        int recruitJobCode = lstRecruitJobCandidates.RecruitJobCode;

        IList<RecruitJobStages> lstRecruitJobStages = _unitOfWork.RecruitJobStagesRepository.GetRecruitJobStagesByJobCode(recruitJobCode);

        // StepNumber 1 is the first interview stage. If the job has no such stage, entity is null,
        // no stage is read and only the candidate's mail goes out.
        var entity = lstRecruitJobStages.Where(x => x.StepNumber == 1).FirstOrDefault();

        // Stage details are read only when a first stage exists. They are then reused for the
        // interviewer check, the template fields and the notification.
        var personalInterviewStag = entity == null ? null : _unitOfWork.PersonalInterviewStagesRepository.GetById(entity.PersonalInterviewStageCode);
        EmailTemplate emailTemplate = _unitOfWork.EmailTemplateLevelRepository.GetEmailTemplate((int)emailTemplateCode, null, lstRecruitJobCandidates.GeneralTypeCode);


        // The attachment path is the evaluation folder plus the application code formatted with
        // StringRecruitFileFormatCode. A null code formats as 0.
        string InterviewAttachmentPath = Path.Combine(AppConfiguration.EmailFilesRecruitmentEvaluationFolder, lstRecruitJobCandidates.ApplyForJobCode.GetValueOrDefault().ToString(AppConfiguration.StringRecruitFileFormatCode));


        string emialBody1 = GetEmailBodyFields(lstRecruitJobCandidates.ForeignerUserCode, emailTemplate.Body);

        List<System.Net.Mail.MailAddress> lstToList = GetToMailingList(new List<int>() { lstRecruitJobCandidates.ForeignerUserCode });

        // The candidate is mailed only when an address was found. An empty list skips the send
        // without raising an error.
        if (lstToList != null && lstToList.Any())
        {
             SharedKernel.BLL.ExtensionMethods.SendMailWithEmbeddedImages(connectionString, lstToList, null, null, null, emailTemplate.Subject, emialBody1, InterviewAttachmentPath, configs);
        }



        // Interviewers are contacted only when all three conditions hold: the result is a pass,
        // stage 1 names responsible interviewers, and that stage does not need an invitation.
        if (emailTemplateCode == EmailTemplateCodes.EvaluationStatusSuccess && !string.IsNullOrEmpty(entity?.UserCodeResponsibleInterview) && !personalInterviewStag.NeedInvatition)
        {
            var recruitModel = _unitOfWork.RecruitJobRepository.GetById(recruitJobCode);
            var recruitJob = _mapper.Map<RecruitJobDto>(recruitModel);
            EmailTemplateCodes emailTemplate2Code = EmailTemplateCodes.ApprovalInterviewStageForApplicants;

            // The interviewers' mail and notification carry the interview-stage template.
            var interviewTemplate = GetEmailTemplateForInterviewStage(recruitModel, lstRecruitJobCandidates.ForeignerUserCode, emailTemplate2Code, personalInterviewStag, lstRecruitJobStages.Count());

            // Interviewers are stored as comma-separated user codes, so "4,9" becomes [4, 9]. Each
            // entry must be an integer, or int.Parse throws.
            List<int> lstUserCode = entity.UserCodeResponsibleInterview.Split(',').Select(int.Parse).ToList();

            List<System.Net.Mail.MailAddress> lstToList2 = GetToUserMailingList(lstUserCode);

            if (lstToList2 != null && lstToList2.Any())
            {
                SharedKernel.BLL.ExtensionMethods.SendMailWithEmbeddedImages(connectionString, lstToList2, null, null, null, interviewTemplate.Subject, interviewTemplate.Body, InterviewAttachmentPath, configs);

                // Both ids in the link go through EncryptUrl. For application 12 and stage 3, the
                // link is NotificationUrl, then "?SrchApplyForJobCode=" with the encrypted "12",
                // then "&SrchInterviewStageCode=" with the encrypted "3".
                string notificationURLParameter = lstRecruitJobCandidates.NotificationUrl + "?SrchApplyForJobCode=" + EncryptUrl(lstRecruitJobCandidates.ApplyForJobCode.GetValueOrDefault().ToString()) + "&SrchInterviewStageCode=" + EncryptUrl(personalInterviewStag.PersonalInterviewStageCode.ToString());
                // The notification goes to the same interviewer codes under the caller's
                // LogData.UserCode. Because it sits inside the address check, it is sent only when
                // at least one interviewer had a mail address.
                SendNotificationToUsers(notificationURLParameter, LogData.UserCode, lstRecruitJobCandidates.ApplyForJobCode.GetValueOrDefault(), personalInterviewStag.PersonalInterviewStageCode, interviewTemplate, lstUserCode);
            }
        }

    }

    /// <summary>
    /// Fills the applicant-approval template for the first interview stage with the candidate's and
    /// job position's names in both languages and the stage names. StageNumber is fixed at "1"
    /// because the caller handles only the first stage. StageCount is the job's total number of
    /// stages. The template is fetched without a general type code, unlike the candidate's mail.
    /// </summary>
    private EmailTemplate GetEmailTemplateForInterviewStage(RecruitJob recruitModel, int foreignerUserCode, EmailTemplateCodes emailTemplateCodes, PersonalInterviewStages personalInterviewStage, int recruitJobStageCount)
    {

        EmailTemplate emailTemplate = _unitOfWork.EmailTemplateLevelRepository.GetEmailTemplate((int)emailTemplateCodes, null, null);

        var recruitmentJonName = _unitOfWork.PositionRepository.GetById(recruitModel.PositionCode);


        var candidateEntity = _unitOfWork.ForeignerUsersRepository.GetForeignerById(foreignerUserCode);

        InterviewStageFields fields = new()
        {
            CandidateName = candidateEntity.Name,
            CandidateNameAr = candidateEntity.Arabic_Name,
            RecruitmentJobNameAr = recruitmentJonName.Arabic_Name,
            RecruitmentJobNameEn = recruitmentJonName.Name,
            StageNameAr = personalInterviewStage.Arabic_Name,
            StageName = personalInterviewStage.Name,
            StageNumber = "1",
            StageCount = recruitJobStageCount.ToString()
        };
        // The body is replaced on the returned template object itself.
        emailTemplate.Body = emailTemplate.Body.RazorParse(fields);

        return emailTemplate;

    }
    /// <summary>
    /// Builds one address per user the repository returns, from that user's Email and Name. An
    /// empty or malformed Email makes the MailAddress constructor throw.
    /// </summary>
    private List<System.Net.Mail.MailAddress> GetToUserMailingList(List<int> lstUser)
    {
        return _unitOfWork.SecurityUserRepository.GetUsersByIds(lstUser).Select(user => new System.Net.Mail.MailAddress(user.Email, user.Name)).ToList();
    }

    /// <summary>
    /// Does the same for candidate accounts, using the foreigner-user repository.
    /// </summary>
    private List<System.Net.Mail.MailAddress> GetToMailingList(List<int> lstForeignerUser)
    {
        return _unitOfWork.ForeignerUsersRepository.GetEmailForeignerUser(lstForeignerUser).Select(user => new System.Net.Mail.MailAddress(user.Email, user.Name)).ToList();
    }
    /// <summary>
    /// Fills a body with only the candidate's English and Arabic names through RazorParse. Both
    /// evaluation-mail paths use it.
    /// </summary>
    private string GetEmailBodyFields(int foreignerUserCode, string body)
    {

        var candidateEntity = _unitOfWork.ForeignerUsersRepository.GetForeignerById(foreignerUserCode);
        RecruitmentEvaluationFields emailFields = new()
        {
            CandidateName = candidateEntity.Name,
            CandidateNameAr = candidateEntity.Arabic_Name
        };

        body = body.RazorParse(emailFields);

        return body;
    }



    /// <summary>
    /// Returns the applications whose code is in idz, mapped to DTOs. Codes with no matching row
    /// and null entries produce nothing. Duplicate ids do not duplicate rows, because the filter
    /// runs over the rows.
    /// </summary>
    public List<ApplyForJobDto> GetApplyForJobLstByIdZ(List<int?> idz)
    {
        List<ApplyForJob> applyForJobsLst = _unitOfWork.ApplyForJobsRepository.GetAll().Where(p => idz.Contains(p.ApplyForJobCode)).ToList();
        return _mapper.Map<List<ApplyForJob>, List<ApplyForJobDto>>(applyForJobsLst);
    }

    public IList<RecruitJobQuestionWithNavDto> GetLstRecruitJobQuestion(int recruitJobCode)
    {
        List<RecruitJobQuestion> lstRecruitJobQuestion = _unitOfWork.RecruitJobQuestionRepository.GetLstRecruitJobQuestion(recruitJobCode).ToList();
        // GetQuestionTemplate is run on each question before the projection below, which reads
        // QuestionTemplateNavigation and its answer collections.
        lstRecruitJobQuestion.ForEach(x => { _unitOfWork.RecruitJobAnswerRepository.GetQuestionTemplate(x); });

        // The display fields pick the Arabic text when IsSecondLang is set. The nested
        // QuestionTemplate always keeps the English QuestionDescription. Ranking answers carry
        // both texts unchanged.
        return lstRecruitJobQuestion.Select(p => new RecruitJobQuestionWithNavDto()
        {
            RecruitJobQuestionCode = p.RecruitJobQuestionCode,
            QuestionDescription = HeaderDataProperties.IsSecondLang ? p.QuestionTemplateNavigation.QuestionDescription_Arabic : p.QuestionTemplateNavigation.QuestionDescription,
            QuestionDescription_Arabic = p.QuestionTemplateNavigation.QuestionDescription_Arabic,
            QuestionKind = p.QuestionTemplateNavigation.QuestionKind,
            QuestionGrade = p.QuestionGrade,
            QuestionTypeCode = p.QuestionTemplateNavigation.QuestionTypeCode,
            IsMandatoryQuestion = p.IsMandatoryQuestion,
            QuestionTemplateCode = p.QuestionTemplateNavigation.QuestionTemplateCode,
            QuestionTypeName = HeaderDataProperties.IsSecondLang ? p.QuestionTemplateNavigation.QuestionTypeNavigation.Arabic_Name : p.QuestionTemplateNavigation.QuestionTypeNavigation.Name,
            QuestionTemplate = new QuestionTemplateDto()
            {
                QuestionDescription = p.QuestionTemplateNavigation.QuestionDescription,
                QuestionKind = p.QuestionTemplateNavigation.QuestionKind,
                QuestionTemplateCode = p.QuestionTemplateCode,
                LstMultiChoiceAnswerModel = p.QuestionTemplateNavigation.MultiChoiceAnswers.Select(k => new MultiChoiceAnswerDto()
                {
                    AnswerDescription = HeaderDataProperties.IsSecondLang ? k.AnswerDescription_Arabic : k.AnswerDescription,
                    AnswerDescription_Arabic = k.AnswerDescription_Arabic,
                    MultiChoiceAnswerCode = k.MultiChoiceAnswerCode,
                    IsTrue = k.IsTrue
                }).ToList(),
                RatingAnswers = p.QuestionTemplateNavigation.RatingAnswers.Select(k => new RatingAnswersDto()
                {
                    RatingAnswerCode = k.RatingAnswerCode,
                    QuestionTemplateCode = k.QuestionTemplateCode,
                    RatingNumber = k.RatingNumber,
                    RatingSymbolIcon = k.RatingSymbolIcon,

                }).ToList(),
                RankingAnswers = p.QuestionTemplateNavigation.RankingAnswers.Select(k => new RankingAnswerDto()
                {
                    RankingAnswerCode = k.RankingAnswerCode,
                    QuestionTemplateCode = k.QuestionTemplateCode,
                    AnswerDescription = k.AnswerDescription,
                    AnswerDescription_Arabic = k.AnswerDescription_Arabic,
                    RankingAnswerCorrect = k.RankingAnswerCorrect
                }).ToList()
            }
        }).ToList();
    }

    /// <summary>
    /// Gathers everything needed to show one candidate's answers for a job: the job's questions,
    /// the candidate's display name chosen by IsSecondLang, the job name and the candidate's stored
    /// answers.
    /// </summary>
    public CandidateQuestionAnswerDto CandidateQuestionAnswer(int foreignerUserCode, int recruitJobCode)
    {
        CandidateQuestionAnswerDto candidateQuestionAnswerDto = new()
        {
            ListRecruitJobQuestion = GetLstRecruitJobQuestion(recruitJobCode)
        };

        string jobName = _unitOfWork.RecruitJobRepository.GetJobName(recruitJobCode);
        RecruitEmployee RecruitEmployeeEntity = _unitOfWork.RecruitEmployeeRepository.GetCandidateNameAndEmail(foreignerUserCode);

        candidateQuestionAnswerDto.CandidateData = new CandidateDataDto();
        candidateQuestionAnswerDto.CandidateData.CandidateName = HeaderDataProperties.IsSecondLang ? RecruitEmployeeEntity.ForeignerUserNavigation.Arabic_Name : RecruitEmployeeEntity.ForeignerUserNavigation.Name;
        candidateQuestionAnswerDto.CandidateData.RecruitJobName = jobName;

        candidateQuestionAnswerDto.ListRecruitJobAnswer = GetLstRecruitJobAnswer(foreignerUserCode, recruitJobCode);
        return candidateQuestionAnswerDto;
    }
    public List<RecruitJobAnswerDto> GetLstRecruitJobAnswer(int foreignerUserCode, int recruitJobCode)
    {
        List<RecruitJobAnswer> lstEntities = _unitOfWork.RecruitJobAnswerRepository.GetLstRecruitJobAnswer(foreignerUserCode, recruitJobCode);

        return _mapper.Map<List<RecruitJobAnswer>, List<RecruitJobAnswerDto>>(lstEntities);
    }

    public string GetJobName(int id)
    {
        return _unitOfWork.RecruitJobRepository.GetJobName(id);
    }

    public string GetCandidateName(int foreignerUserCode)
    {
        return _unitOfWork.RecruitEmployeeRepository.GetCandidateName(foreignerUserCode);
    }

    /// <summary>
    /// Sends the evaluation mail for one application, outside the batch path. The
    /// SendEmailEvalStatus flag is set and committed before the mail is built, so the row stays
    /// flagged even if the send later fails. Unlike the batch path, it passes null instead of
    /// loaded mail settings and never contacts interviewers.
    /// </summary>
    public void SentEmailRecruitEvaluation( int foreignerUserCode, int applyForJobCode, byte? generalTypeCode, int evaluationStatus)
    {
        string userName = string.Empty;
        string connectionString = ConnectionManager.BranchConnectionString;

        _unitOfWork.ApplyForJobsRepository.UpdateCandidateSendEmailEvalStatus(applyForJobCode, true);
        _unitOfWork.Commit();

        // Status 1 is a pass, and every other value selects the failure template.
        EmailTemplateCodes emailTemplateCodes = evaluationStatus == 1 ? EmailTemplateCodes.EvaluationStatusSuccess : EmailTemplateCodes.EvaluationStatusFailed;

        EmailTemplate emailTemplate = _unitOfWork.EmailTemplateLevelRepository.GetEmailTemplate((int)emailTemplateCodes, null, generalTypeCode);

        string emialBody = GetEmailBodyFields(foreignerUserCode, emailTemplate.Body);

        List<System.Net.Mail.MailAddress> lstToList = GetToMailingList(new List<int>() { foreignerUserCode });
        string InterviewAttachmentPath = Path.Combine(AppConfiguration.EmailFilesRecruitmentEvaluationFolder, applyForJobCode.ToString(AppConfiguration.StringRecruitFileFormatCode));

        if (lstToList != null && lstToList.Any())
            SharedKernel.BLL.ExtensionMethods.SendMailWithEmbeddedImages(connectionString, lstToList, null, null, null, emailTemplate.Subject, emialBody, InterviewAttachmentPath, null);
    }

}
