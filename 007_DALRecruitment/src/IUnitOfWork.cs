/*
 * Gathers the recruitment repositories behind one disposable object, so a caller reaches all data
 * access through a single entry point and saves through Commit. Simple lookup tables use the
 * audited generic repository, other entities use the plain generic repository, and entities with
 * custom queries get their own interfaces from IRepositories. LogData is held on the unit itself,
 * shared by whoever holds it.
 */
using System;
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using SharedKernel.Recruitment;
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.Recruitment
{
    public interface IUnitOfWork : IDisposable
    {
        /// <summary>
        /// Settable, unlike every repository property, which is get-only.
        /// </summary>
        LogData LogData { get; set; }
        int Commit();
        ICommonRepo CommonRepo { get; }
        IConfigParametersRepo ConfigParameterRepository { get; }
        /// <summary>
        /// These eleven lookup tables use IGenericAuditRepository rather than the
        /// IGenericRepository declared in this project.
        /// </summary>
        IGenericAuditRepository<CompanySize> CompanySizeRepository { get; }
        IGenericAuditRepository<CompanyDomain> CompanyDomainRepository { get; }
        IGenericAuditRepository<PersonalInterviewStages> PersonalInterviewStagesRepository { get; }
        IGenericAuditRepository<ReasonsRejectHiring> ReasonsRejectHiringRepository { get; }
        IGenericAuditRepository<RecruitRequiredFiles> RecruitRequiredFilesRepository { get; }
        IGenericAuditRepository<JobCategory> JobCategoryRepository { get; }
        IGenericAuditRepository<VisaStatus> VisaStatusRepository { get; }
        IGenericAuditRepository<WorkSite> WorkSiteRepository { get; }
        IGenericAuditRepository<JobRole> JobRoleRepository { get; }
        IGenericAuditRepository<JobType> JobTypeRepository { get; }
        IGenericAuditRepository<JobOfferParameterGroup> JobOfferParameterGroupRepository { get; }
        /// <summary>
        /// EvaluationParameter is exposed through the plain generic repository, not through
        /// IEvaluationParameterRepo.
        /// </summary>
        IGenericRepository<EvaluationParameter> EvaluationParameterRepository { get; }
        IGenericRepository<EvaluationParameterChoice> EvaluationParameterChoiceRepository { get; }
        IGenericRepository<ParameterType> ParameterTypeRepository { get; }
        IGenericRepository<EvaluationInterviewStage> EvaluationInterviewStageRepository { get; }
        IGenericRepository<HirinigDetails> HirinigDetailsRepository { get; }
        IGenericRepository<JobOfferParameter> JobOfferParameterRepository { get; }
        IGenericRepository<RecruitJobDocumentType> RecruitJobDocumentTypeRepository { get; }
        IGenericRepository<DocumentsTypes> DocumentsTypesRepository { get; }
        IGenericRepository<RecruitJobOfferParameter> RecruitJobOfferParameterRepository { get; }
        IGenericRepository<RecEndorsement> EndorsementRepository { get; }
        IGenericRepository<RecruitJobOnlineColumn> RecruitJobOnlineColumnRepository { get; }
        IGenericRepository<RecruitEmployeeExperiance> RecruitEmployeeExperianceRepo { get; }
        IQuestionTemplateRepository<QuestionTemplate> QuestionTemplateRepository { get; }
        IGenericRepository<Position> PositionRepository { get; }
        IGenericRepository<PositionCourse> PositionCourseRepository { get; }
        IRecruitJobRepository<RecruitJob> RecruitJobRepository { get; }
        /// <summary>
        /// Supplies the ApplyForJob entity as the type argument for the repository's type parameter
        /// of the same name.
        /// </summary>
        IApplyForJobsRepository<ApplyForJob> ApplyForJobsRepository { get; }
        /// <summary>
        /// RecruitEmployee is also reached through CVBankRepository, which adds detail and
        /// candidate search members.
        /// </summary>
        IRecruitEmployeeRepository<RecruitEmployee> RecruitEmployeeRepository { get; }
        IJobApplyingStagesRepository<JobApplyingStages> JobApplyingStagesRepository { get; }
        IRecruitJobQuestionRepository<RecruitJobQuestion> RecruitJobQuestionRepository { get; }
        IRecruitJobAnswerRepository<RecruitJobAnswer> RecruitJobAnswerRepository { get; }
        IRecruitJobStagesRepository<RecruitJobStages> RecruitJobStagesRepository { get; }
        /// <summary>
        /// PersonalInterviewStages is reachable through two properties: this one adds name and
        /// evaluation stage lookups, while PersonalInterviewStagesRepository is the audited generic
        /// one; their names differ by a single letter.
        /// </summary>
        IPersonalInterviewStageRepository<PersonalInterviewStages> PersonalInterviewStageRepository { get; }
        IEmailTemplateLevelRepository<EmailTemplateLevel> EmailTemplateLevelRepository { get; }
        IForeignerJobStagesRepository ForeignerJobStagesRepository { get; }
        IForeignerUsersRepository<ForeignerUser> ForeignerUsersRepository { get; }
        ISecurityUserRepository<SharedKernel.Global.Entities.SecurityUser> SecurityUserRepository { get; }
        /// <summary>
        /// The only property named in lower camel case, so callers must spell it
        /// notificationRepository.
        /// </summary>
        INotificationRepository<Notification> notificationRepository { get; }
        ICandidateApplyingStagesRepository CandidateApplyingStagesRepository { get; }
        IRecruitEmployeeDataRepository RecruitEmployeeDataRepository { get; }
        ITermAndConditionRepository<TermAndCondition> TermAndConditionRepository { get; }
        ICVBankRepository<RecruitEmployee> CVBankRepository { get; }
        IInterviewScheduleRepository InterviewScheduleRepository { get; }
        IJobOfferRepository<JobOffer> JobOfferRepository { get; }
        IHireCandidatesRepository HireCandidatesRepository { get; }
        IRecDashboardRepository RecDashboardRepository { get; }
    }
}
