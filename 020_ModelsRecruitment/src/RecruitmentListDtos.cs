/*
 * Defines recruitment data shapes and the FluentValidation rules for some of them. Most classes
 * are property bags for candidate stages, evaluation parameters, foreigner users, hiring,
 * interview schedules, lookup lists and question answers. Navigation properties link some of them
 * into object graphs. The three question template DTOs extend QuestionTemplateDto, which supplies
 * the QuestionKind and QuestionGrade that ClosedQuestionTemplateValidator reads. Each validator
 * builds its rules in its constructor, so a new instance can validate at once; messages come from
 * RecruitmentCommonRes, and length limits come from PropertiesLengthFields or a fixed 250.
 */
using System;
using System.Collections.Generic;
using FluentValidation;
using Models.Recruitment.Resource;
using SharedKernel.Recruitment;
using SharedKernel.Global.Dto;
using SharedKernel.Global;

namespace Models.Recruitment

{
	/// <summary>
	/// Flattens a candidate's applying stage: the stage, user, job and application codes sit beside
	/// contact data, location names and the stage's name.
	/// </summary>
	public class CandidateApplyingStagesDto
	{


		public int JobApplyingStageCode { get; set; }
		public int ForeignerUserCode { get; set; }
		public int RecruitJobCode { get; set; }
		public int ApplyForJobCode { get; set; }
		public string CandidateNmae { get; set; }
		public string CandidateAddress { get; set; }
		public string CandidatePhone { get; set; }
		public int GenderCode { get; set; }
		public string CountryName { get; set; }
		public string CityName { get; set; }
		public string JobPositionName { get; set; }
		public bool SendInvitation { get; set; }
		public byte? TestResult { get; set; }
		public string CandidateOpinion { get; set; }
		public int PersonalInterviewStageCode { get; set; }
		public string PersonalInterviewStageName { get; set; }

	}
	public class CandidateJobOfferDataDto
	{
		public string RecruitJobName { get; set; }
		public string CandidateName { get; set; }
		public string CandidateEmail { get; set; }
		public int MaxSerialNumber { get; set; }

	}
	/// <summary>
	/// Adds filter fields to QuickSearchDto. Every Srch filter is nullable except
	/// SrchInvetationSent, which is a bool and so is false unless set. StrUserCode is a string held
	/// beside the numeric SrchUserCode.
	/// </summary>
	public class CandidateApplyingStagesSearch : QuickSearchDto
	{
		public int? SrchRecruitJobCode { get; set; }
		public int? SrchPersonalInterviewStagesCode { get; set; }
		public int? SrchResultStatus { get; set; }
		public int? SrchUserCode { get; set; }
		public string StrUserCode { get; set; }
		public int? SrchForeignerUserCode { get; set; }
		public bool SrchInvetationSent { get; set; }
	}
	/// <summary>
	/// Groups a candidate's employee record and experience with contact and reference lists; the
	/// lists are not initialized, so they stay null until assigned.
	/// </summary>
	public class CandidateDetailDto
	{
		public RecruitEmployeeExperianceDto EmployeeExperiance { get; set; }
		public RecruitEmployeeDto RecruitEmployee { get; set; }
		public List<RecruitEmployeeContactDto> RecruitEmployeeContacts { get; set; }
		public List<RecruitEmployeeReferenceDto> RecruitEmployeeReferences { get; set; }

	}
	/// <summary>
	/// Has the same first two members as CandidateDetailDto, without the contact and reference
	/// lists.
	/// </summary>
	public class CandidateDetailsWithGeneralQuestionDataDto
	{
		public RecruitEmployeeExperianceDto EmployeeExperiance { get; set; }
		public RecruitEmployeeDto RecruitEmployee { get; set; }
	}
	public class EvaluationParameterDto
	{
		/// <summary>
		/// Starts both lists empty, so choices and stages can be added without a null check;
		/// ParameterTypeNavigation is not set here and stays null.
		/// </summary>
		public EvaluationParameterDto()
		{
			EvaluationParameterChoice = new List<EvaluationParameterChoiceDto>();
			EvaluationInterviewStages = new List<EvaluationInterviewStageDto>();
		}
		public int? EvaluationParameterCode { get; set; }
		public string Name { get; set; }
		public string Arabic_Name { get; set; }
		public bool IsActive { get; set; }
		public int CreatedBy { get; set; }
		public DateTime CreationDate { get; set; }
		public int? ModifiedBy { get; set; }
		public DateTime? ModificationDate { get; set; }
		public byte ParameterTypeCode { get; set; }
		public int? MaxValueDegree { get; set; }
		public int EvaluationInterviewStageCode { get; set; }
		public string ParameterName { get; set; }
		public bool IsParameterUsed { get; set; }
		public List<EvaluationParameterChoiceDto> EvaluationParameterChoice { get; set; }

		public virtual ParameterTypeDto ParameterTypeNavigation { get; set; }
		public virtual List<EvaluationInterviewStageDto> EvaluationInterviewStages { get; set; }
	}
	public class EvaluationParameterChoiceDto
	{
		public int? EvaluationParameterChoiceCode { get; set; }
		public int EvaluationParameterCode { get; set; }
		public string Description { get; set; }
		public bool IsTrue { get; set; }
	}
	/// <summary>
	/// Repeats the four fields of EvaluationParameterChoiceDto and adds a stage code and
	/// navigations to the parameter and to the personal interview stage. EvaluationParameterDto
	/// lists these objects and each one can point back to it, so a graph filled from both sides can
	/// contain cycles.
	/// </summary>
	public class EvaluationInterviewStageDto
	{

		public int? EvaluationParameterChoiceCode { get; set; }
		public int EvaluationParameterCode { get; set; }
		public string Description { get; set; }
		public bool IsTrue { get; set; }
		public int PersonalInterviewStageCode { get; set; }
		public virtual EvaluationParameterDto EvaluationParameterNavigation { get; set; }
		public virtual PersonalInterviewStagesDto PersonalInterviewStagesNavigation { get; set; }
	}

	/// <summary>
	/// Holds account fields with four navigation collections, covering answers, applications,
	/// applying stages and employee records; all four stay null until assigned.
	/// </summary>
	public class ForeignerUserDto
	{
		public int ForeignerUserCode { get; set; }
		public string UserName { get; set; }
		public string Password { get; set; }
		public string Email { get; set; }
		public bool IsActive { get; set; }
		public string Name { get; set; }
		public string Arabic_Name { get; set; }
		public string PersonalPhoto { get; set; }
		public string PhoneNumber { get; set; }
		public bool ApproveTermsAndConditions { get; set; }
		public virtual ICollection<RecruitJobAnswerDto> RecruitJobAnswers { get; set; }
		public virtual ICollection<ApplyForJobDto> ApplyForJobs { get; set; }
		public virtual ICollection<JobApplyingStagesDto> JobApplyingStages { get; set; }
		public virtual ICollection<RecruitEmployeeDto> RecruitEmployees { get; set; }
	}
	/// <summary>
	/// Holds both PasswordPlain and PasswordHashed for one ForeignerUserCode; nothing in this class
	/// derives one value from the other.
	/// </summary>
	public class ForeignerUserResetPasswordDto
	{
		public int ForeignerUserCode { get; set; }
		public string PasswordPlain { get; set; }
		public string PasswordHashed { get; set; }

	}
	public class ForeignerUserListDto
	{
		public int ForeignerUserCode { get; set; }
		public string Name { get; set; }
		public string Arabic_Name { get; set; }
	}

	/// <summary>
	/// Has the same ten scalar properties as ForeignerUserDto and none of its collections, so
	/// serializing it does not walk into related records.
	/// </summary>
	public class ForeignerUserOutPutDto
	{
		public int ForeignerUserCode { get; set; }
		public string UserName { get; set; }
		public string Password { get; set; }
		public string Email { get; set; }
		public bool IsActive { get; set; }
		public string Name { get; set; }
		public string Arabic_Name { get; set; }
		public string PersonalPhoto { get; set; }
		public string PhoneNumber { get; set; }
		public bool ApproveTermsAndConditions { get; set; }
	}
	public class ApiForeignerUserAndCandidatesCustom
	{
		public ForeignerUserOutPutDto ForeignerUserNavigation { get; set; }
		public RecruitEmployeeDto RecruitEmployeeNavigation { get; set; }
	}
	/// <summary>
	/// Holds a hiring outcome for one application through HireResult, with an optional
	/// RejectHiringCode and RejectHiringName. HirinigDate is non-nullable, so an unset date reads
	/// as DateTime.MinValue. HirinigRequiredFiles stays null until assigned.
	/// </summary>
	public class HiringDetailsDto
	{
		public int? HirinigDetailCode { get; set; }
		public int ApplyForJobCode { get; set; }
		public bool HireResult { get; set; }
		public int? RejectHiringCode { get; set; }
		public DateTime HirinigDate { get; set; }
		public string HirinigDateHijri { get; set; }
		public string Note { get; set; }
		public int? BranchId { get; set; }
		public int CreatedBy { get; set; }
		public int ForeignerUserCode { get; set; }
		public string RejectHiringName { get; set; }
		public bool SentEmailIsHired { get; set; }
		public List<HiringRequiredFilesDto> HirinigRequiredFiles { get; set; }
		public string RecruitJobName { get; set; }
		public string CandidateName { get; set; }
	}
	/// <summary>
	/// Each file row points to its hiring detail through HirinigDetailCode and to the required-file
	/// definition through RecruitRequiredFileCode.
	/// </summary>
	public class HiringRequiredFilesDto
	{
		public int HirinigRequiredFileCode { get; set; }
		public int HirinigDetailCode { get; set; }
		public int RecruitRequiredFileCode { get; set; }
		public string RequiredFileName { get; set; }
		public string FileName { get; set; }
	}
	/// <summary>
	/// Holds candidate and stage display fields together with a list of InterviewScheduleDto slots.
	/// </summary>
	public class InterviewScheduleViewDataDto
	{
		public int JobApplyingStageCode { get; set; }
		public string CandidateNmae { get; set; }
		public string CountryName { get; set; }
		public string CityName { get; set; }
		public string JobPositionName { get; set; }
		public string PersonalInterviewStageName { get; set; }
		public bool SendInvitation { get; set; }
		public List<InterviewScheduleDto> InterviewScheduleList { get; set; }
	}

	/// <summary>
	/// Stores the day and the times separately: Date, then FromTime and ToTime as TimeSpan values
	/// such as 09:30 and 10:00. IsSelected marks a chosen slot.
	/// </summary>
	public class InterviewScheduleDto
	{
		public int? InterviewScheduleCode { get; set; }
		public int JobApplyingStageCode { get; set; }
		public DateTime Date { get; set; }
		public TimeSpan FromTime { get; set; }
		public TimeSpan ToTime { get; set; }
		public bool IsSelected { get; set; }
	}
	/// <summary>
	/// Keeps both a string UserCodeResponsibleInterview and a List&lt;int&gt;
	/// UserCodeResponsibleList; the class does not convert between the two.
	/// </summary>
	public class ForeignerJobStagesDto
	{
		public int ForeignerJobStageCod { get; set; }
		public int RecruitJobCode { get; set; }
		public int ForeignerUserCode { get; set; }
		public int PersonalInterviewStageCode { get; set; }
		public int StepNumber { get; set; }
		public string UserCodeResponsibleInterview { get; set; }
		public string PersonalInterviewStageName { get; set; }
		public bool IsSelected { get; set; }
		public bool CantChange { get; set; }
		public List<int> UserCodeResponsibleList { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
    }
	public class InterviewDetailslDto
	{
		/// <summary>
		/// Both lists start empty, so an interview with no details or files reads as empty lists
		/// rather than null.
		/// </summary>
		public InterviewDetailslDto()
		{
			JobApplyingStageDetails = new List<JobApplyingStageDetailDto>();
			JobApplyingStageFiles = new List<JobApplyingStageFilesDto>();
		}
		public string CandidateName { get; set; }
		public string JobName { get; set; }
		public List<JobApplyingStageDetailDto> JobApplyingStageDetails { get; set; }
		public List<JobApplyingStageFilesDto> JobApplyingStageFiles { get; set; }
	}

	public class CountryDto
	{
		public int? CountryCode { get; set; }
		public string Name { get; set; }
		public string Arabic_Name { get; set; }
	}
    /// <summary>
    /// Links to its country through the non-nullable CountryCode; the Country navigation may be
    /// left null.
    /// </summary>
    public class CityDto
    {
        public int? CityCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int CountryCode { get; set; }
        public virtual CountryDto Country { get; set; }
    }

    public class SkillDto
    {
        public int? SkillCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }

    public class QualificationDto
    {
        public int? QualificationCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
    public class CompanyDomainDto
    {
        public int? CompanyDomainCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public CreateModifyDto Audit { get; set; }
    }
    /// <summary>
    /// Holds a size range from FromSize to ToSize. CompanySizeListDto carries the same code with a
    /// single FromToDesc string instead.
    /// </summary>
    public class CompanySizeDto
    {
        public int? CompanySizeCode { get; set; }
        public int FromSize { get; set; }
        public int ToSize { get; set; }
        public CreateModifyDto Audit { get; set; }
    }
    public class CompanySizeListDto
    {
        public int? CompanySizeCode { get; set; }
        public string FromToDesc { get; set; }
    }

    #region Question-Answer
    /// <summary>
    /// Adds the answer text, an optional answer code and a FileName to the inherited template
    /// fields.
    /// </summary>
    public class FreeAnswerQuestionTemplateDto : QuestionTemplateDto
    {
        public int? FreeAnswerCode { get; set; }
        public string FreeAnswerText { get; set; }
        public string FileName { get; set; }
    }

    /// <summary>
    /// A flat answer row, linked to its question through QuestionTemplateCode; the date-range and
    /// closed answers below follow the same pattern.
    /// </summary>
    public class FreeAnswerDto
    {
        public int FreeAnswerCode { get; set; }
        public string FreeAnswerText { get; set; }
        public int QuestionTemplateCode { get; set; }
    }

    public class DateRangeQuestionTemplateDto : QuestionTemplateDto
    {
        public int? DateRangeAnswerCode { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
    }

    public class DateRangeAnswerDto
    {
        public int DateRangeAnswerCode { get; set; }
        public int QuestionTemplateCode { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
    }

    /// <summary>
    /// ClosedAnswerCode is a plain int here, while the free-answer and date-range templates use
    /// nullable answer codes.
    /// </summary>
    public class ClosedQuestionTemplateDto : QuestionTemplateDto
    {
        public int ClosedAnswerCode { get; set; }
        public byte AnswerValue { get; set; }
    }

    public class ClosedAnswerDto
    {
        public byte AnswerValue { get; set; }
        public int ClosedAnswerCode { get; set; }
        public int QuestionTemplateCode { get; set; }
    }
    #endregion Question-Answer
    public class EndorsementDto
    {
        public int? EndorsementCode { get; set; }
        public string Endorsement { get; set; }
        public string Arabic_Endorsement { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
		public bool DisplayArabicAndEnglishEndorsement { get; set; }

	}

    #region Validator
    public class ClosedQuestionTemplateValidator : AbstractValidator<ClosedQuestionTemplateDto>
    {
        public ClosedQuestionTemplateValidator()
        {
            // AnswerValue is a byte, so NotNull can never fail and NotEmpty rejects only 0. An
            // answer of 0 fails with AnswerRequired, and 1 passes; WithMessage applies only to
            // NotEmpty.
            RuleFor(x => x.AnswerValue)
            .NotNull()
            .NotEmpty()
            .WithMessage(RecruitmentCommonRes.AnswerRequired);
            // The grade rule runs only for closed questions whose QuestionGrade is null or at most
            // 0. A grade of 5 skips it, and a grade of null or 0 fails with QuestionGradeRequired;
            // other question kinds never reach it.
            When(x => x.QuestionKind == (byte)QuesationKindEnum.ClosedQuestion &&
            (x.QuestionGrade == null || x.QuestionGrade <= 0), () =>
            {
                RuleFor(x => x.QuestionGrade)
             .NotEmpty()
             .WithMessage(RecruitmentCommonRes.QuestionGradeRequired);
            });
        }
    }
    public class DateRangeQuestionTemplateValidator : AbstractValidator<DateRangeQuestionTemplateDto>
    {
        public DateRangeQuestionTemplateValidator()
        {
            // DateTime is never null, so NotNull always passes. NotEmpty fails on
            // default(DateTime), so an unset FromDate, and likewise ToDate below, is reported with
            // its own required message.
            RuleFor(x => x.FromDate)
            .NotNull()
            .NotEmpty()
            .WithMessage(RecruitmentCommonRes.FromDateRequired);
            RuleFor(x => x.ToDate)
            .NotNull()
            .NotEmpty()
            .WithMessage(RecruitmentCommonRes.ToDateRequired);
        }
    }
    public class EvaluationParameterValidator : AbstractValidator<EvaluationParameterDto>
    {
        public EvaluationParameterValidator()
        {
            // Under FluentValidation's default cascade a null Name gives two errors: NotNull with
            // the library's default message and NotEmpty with NameRequired. NotEmpty also rejects
            // "" and whitespace-only text. The Length minimum of 0 leaves only the upper bound
            // from PropertiesLengthFields.NameMaxLength, reported with NameExceededMaxLength;
            // Arabic_Name repeats this chain with its own limit.
            RuleFor(x => x.Name)
              .NotNull()
              .NotEmpty()
              .WithMessage(RecruitmentCommonRes.NameRequired)
              .Length(0, PropertiesLengthFields.NameMaxLength)
              .WithMessage(RecruitmentCommonRes.NameExceededMaxLength);
            RuleFor(x => x.Arabic_Name)
              .NotNull()
              .NotEmpty()
              .WithMessage(RecruitmentCommonRes.Arabic_NameRequired)
              .Length(0, PropertiesLengthFields.Arabic_NameMaxLength)
              .WithMessage(RecruitmentCommonRes.Arabic_NameExceededMaxLength);
        }
    }
    public class CountryValidator : AbstractValidator<CountryDto>
    {
        public CountryValidator()
        {
            // The limit is a fixed 250 characters, and Length has no WithMessage, so a
            // 251-character name fails with FluentValidation's default length message.
            RuleFor(x => x.Name)
                 .NotNull()
                 .NotEmpty()
                 .WithMessage(RecruitmentCommonRes.NameRequired)
                 .Length(0, 250);
            RuleFor(x => x.Arabic_Name)
                 .NotNull()
                 .NotEmpty()
                 .WithMessage(RecruitmentCommonRes.Arabic_NameRequired)
                 .Length(0, 250);
        }
    }
    /// <summary>
    /// Applies the same rules as CountryValidator, to Name and Arabic_Name only.
    /// </summary>
    public class CityValidator : AbstractValidator<CityDto>
    {
        public CityValidator()
        {
            RuleFor(x => x.Name)
                 .NotNull()
                 .NotEmpty()
                 .WithMessage(RecruitmentCommonRes.NameRequired)
                 .Length(0, 250);
            RuleFor(x => x.Arabic_Name)
                 .NotNull()
                 .NotEmpty()
                 .WithMessage(RecruitmentCommonRes.Arabic_NameRequired)
                 .Length(0, 250);
        }
    }
    /// <summary>
    /// Checks both endorsement texts with the fixed 250 limit, reusing the NameRequired and
    /// Arabic_NameRequired messages; the display flag has no rule.
    /// </summary>
    public class EndorsementValidator : AbstractValidator<EndorsementDto>
    {
        public EndorsementValidator()
        {
            RuleFor(x => x.Endorsement)
                .NotNull()
                .NotEmpty()
                .WithMessage(RecruitmentCommonRes.NameRequired)
                .Length(0, 250);
            RuleFor(x => x.Arabic_Endorsement)
                .NotNull()
                .NotEmpty()
                .WithMessage(RecruitmentCommonRes.Arabic_NameRequired)
                .Length(0, 250);
        }
    }
    /// <summary>
    /// Uses the PropertiesLengthFields limits and messages, like EvaluationParameterValidator; the
    /// Audit member has no rule.
    /// </summary>
    public class CompanyDomainValidator : AbstractValidator<CompanyDomainDto>
    {
        public CompanyDomainValidator()
        {
            RuleFor(x => x.Name)
                 .NotNull()
                 .NotEmpty()
                 .WithMessage(RecruitmentCommonRes.NameRequired)
                 .Length(0, PropertiesLengthFields.NameMaxLength)
                 .WithMessage(RecruitmentCommonRes.NameExceededMaxLength);
            RuleFor(x => x.Arabic_Name)
                 .NotNull()
                 .NotEmpty()
                 .WithMessage(RecruitmentCommonRes.Arabic_NameRequired)
                 .Length(0, PropertiesLengthFields.Arabic_NameMaxLength)
                 .WithMessage(RecruitmentCommonRes.Arabic_NameExceededMaxLength);
        }
    }
    #endregion Validator
}
