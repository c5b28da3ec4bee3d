/*
 * Gives callers one RecruitmentContext for the whole recruitment module. Every repository property
 * builds a fresh repository over that same context, so all their staged changes share one change
 * tracker and are saved together by Commit. Commit goes through AuditedCommit with the
 * caller-assigned LogData and the branch log connection string. Dispose releases the context once
 * and then clears the field.
 */
using SharedKernel.DAL;
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using DAL.Recruitment.Repositories;
using DALTATO.ArchitectureBase;
using DALTATO.ArchitectureBase.IRepositories;
using SharedKernel.Global.Log;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Recruitment
{
    public class UnitOfWork : IUnitOfWork
    {
        #region Fields, Properties, Constructor
        /// <summary>
        /// This is the only context instance. Every repository below is handed this reference, and
        /// Dispose clears it.
        /// </summary>
        private RecruitmentContext _context;
        /// <summary>
        /// Expression-bodied, so ConnectionManager.BranchLogConnectionString is read again on every
        /// Commit rather than captured at construction.
        /// </summary>
        private string LoggingConnectionString => ConnectionManager.BranchLogConnectionString;

        /// <summary>
        /// Set by the caller before Commit. It is passed straight to AuditedCommit and never filled
        /// in here.
        /// </summary>
        public LogData LogData { get; set; }

        public UnitOfWork(RecruitmentContext context)
        {
            _context = context;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Public disposal entry. It runs the disposing path, which releases the context.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Sets the context to null, so a second Dispose does nothing. Repositories built from this
        /// unit also dispose the same shared context.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Only the disposing path touches the context. A call with false leaves it as it is.
            if (!disposing)
                return;

            if (_context == null)
                return;

            _context.Dispose();
            _context = null;
        }

        /// <summary>
        /// Saves everything staged by any repository obtained from this unit, because they all
        /// share _context. The int result is whatever AuditedCommit returns.
        /// </summary>
        public int Commit() => AuditedCommit.Commit(_context, LogData, LoggingConnectionString);
        #endregion
        #region Repositories
        /// <summary>
        /// Each property creates a new repository on every access; nothing is cached. Two reads of
        /// the same property give different objects that work on the same context.
        /// </summary>
        public ICommonRepo CommonRepo => new CommonRepo(_context);
        public IConfigParametersRepo ConfigParameterRepository => new ConfigParametersRepo(_context);
        /// <summary>
        /// These entity types use the audit-aware generic repository. Those from
        /// EvaluationParameter onward use the plain GenericRepository.
        /// </summary>
        public IGenericAuditRepository<CompanySize> CompanySizeRepository => new GenericAuditRepository<CompanySize>(_context);
        public IGenericAuditRepository<CompanyDomain> CompanyDomainRepository => new GenericAuditRepository<CompanyDomain>(_context);
        /// <summary>
        /// PersonalInterviewStages is reachable both here and through
        /// PersonalInterviewStageRepository further down. Both objects work on the same context.
        /// </summary>
        public IGenericAuditRepository<PersonalInterviewStages> PersonalInterviewStagesRepository => new GenericAuditRepository<PersonalInterviewStages>(_context);
        public IGenericAuditRepository<ReasonsRejectHiring> ReasonsRejectHiringRepository => new GenericAuditRepository<ReasonsRejectHiring>(_context);
        public IGenericAuditRepository<RecruitRequiredFiles> RecruitRequiredFilesRepository => new GenericAuditRepository<RecruitRequiredFiles>(_context);
        public IGenericAuditRepository<JobCategory> JobCategoryRepository => new GenericAuditRepository<JobCategory>(_context);
        public IGenericAuditRepository<VisaStatus> VisaStatusRepository => new GenericAuditRepository<VisaStatus>(_context);
        public IGenericAuditRepository<WorkSite> WorkSiteRepository => new GenericAuditRepository<WorkSite>(_context);
        public IGenericAuditRepository<JobRole> JobRoleRepository => new GenericAuditRepository<JobRole>(_context);
        public IGenericAuditRepository<JobType> JobTypeRepository => new GenericAuditRepository<JobType>(_context);
        public IGenericAuditRepository<JobOfferParameterGroup> JobOfferParameterGroupRepository => new GenericAuditRepository<JobOfferParameterGroup>(_context);
        /// <summary>
        /// Plain generic repositories for lookup and detail entities, each constructed over the
        /// shared context in the same way.
        /// </summary>
        public IGenericRepository<EvaluationParameter> EvaluationParameterRepository => new GenericRepository<EvaluationParameter>(_context);
        public IGenericRepository<EvaluationParameterChoice> EvaluationParameterChoiceRepository => new GenericRepository<EvaluationParameterChoice>(_context);
        public IGenericRepository<ParameterType> ParameterTypeRepository => new GenericRepository<ParameterType>(_context);
        public IGenericRepository<EvaluationInterviewStage> EvaluationInterviewStageRepository => new GenericRepository<EvaluationInterviewStage>(_context);
        public IGenericRepository<HirinigDetails> HirinigDetailsRepository => new GenericRepository<HirinigDetails>(_context);
        public IGenericRepository<JobOfferParameter> JobOfferParameterRepository => new GenericRepository<JobOfferParameter>(_context);
        public IGenericRepository<RecruitJobDocumentType> RecruitJobDocumentTypeRepository => new GenericRepository<RecruitJobDocumentType>(_context);
        public IGenericRepository<DocumentsTypes> DocumentsTypesRepository => new GenericRepository<DocumentsTypes>(_context);
        public IGenericRepository<RecruitJobOfferParameter> RecruitJobOfferParameterRepository => new GenericRepository<RecruitJobOfferParameter>(_context);
        public IGenericRepository<RecEndorsement> EndorsementRepository => new GenericRepository<RecEndorsement>(_context);
        public IGenericRepository<RecruitJobOnlineColumn> RecruitJobOnlineColumnRepository => new GenericRepository<RecruitJobOnlineColumn>(_context);
        public IGenericRepository<RecruitEmployeeExperiance> RecruitEmployeeExperianceRepo => new GenericRepository<RecruitEmployeeExperiance>(_context);
        public IGenericRepository<Position> PositionRepository => new GenericRepository<Position>(_context);
        public IGenericRepository<PositionCourse> PositionCourseRepository => new GenericRepository<PositionCourse>(_context);
        public IQuestionTemplateRepository<QuestionTemplate> QuestionTemplateRepository => new QuestionTemplateRepository(_context);
        public IRecruitJobRepository<RecruitJob> RecruitJobRepository => new RecruitJobRepository(_context);
        public IApplyForJobsRepository<ApplyForJob> ApplyForJobsRepository => new ApplyForJobsRepository(_context);
        public IRecruitEmployeeRepository<RecruitEmployee> RecruitEmployeeRepository => new RecruitEmployeeRepository(_context);
        public IJobApplyingStagesRepository<JobApplyingStages> JobApplyingStagesRepository => new JobApplyingStagesRepository(_context);
        public IRecruitJobQuestionRepository<RecruitJobQuestion> RecruitJobQuestionRepository => new RecruitJobQuestionRepository(_context);
        public IRecruitJobAnswerRepository<RecruitJobAnswer> RecruitJobAnswerRepository => new RecruitJobAnswerRepository(_context);
        public IRecruitJobStagesRepository<RecruitJobStages> RecruitJobStagesRepository => new RecruitJobStagesRepository(_context);
        /// <summary>
        /// Returns the custom repository whose Dispose disposes this unit's context. After that
        /// call the unit's field still holds the disposed context.
        /// </summary>
        public IPersonalInterviewStageRepository<PersonalInterviewStages> PersonalInterviewStageRepository => new PersonalInterviewStageRepository(_context);
        public IEmailTemplateLevelRepository<EmailTemplateLevel> EmailTemplateLevelRepository => new EmailTemplateLevelRepository(_context);
        public IForeignerJobStagesRepository ForeignerJobStagesRepository => new ForeignerJobStagesRepository(_context);
        public IForeignerUsersRepository<ForeignerUser> ForeignerUsersRepository => new ForeignerUsersRepository(_context);
        /// <summary>
        /// The security user type comes from SharedKernel.Global.Entities, but it is still read
        /// through the recruitment context.
        /// </summary>
        public ISecurityUserRepository<SharedKernel.Global.Entities.SecurityUser> SecurityUserRepository => new SecurityUserRepository(_context);
        /// <summary>
        /// The member name starts with a lowercase letter, unlike the others. Callers must use
        /// notificationRepository exactly.
        /// </summary>
        public INotificationRepository<Notification> notificationRepository => new NotificationRepository(_context);
        public ICandidateApplyingStagesRepository CandidateApplyingStagesRepository => new CandidateApplyingStagesRepository(_context);
        public IRecruitEmployeeDataRepository RecruitEmployeeDataRepository => new RecruitEmployeeDataRepository(_context);
        public ITermAndConditionRepository<TermAndCondition> TermAndConditionRepository => new TermAndConditionRepository(_context);
        /// <summary>
        /// The CV bank is typed on RecruitEmployee, the same entity as RecruitEmployeeRepository,
        /// but uses its own repository class.
        /// </summary>
        public ICVBankRepository<RecruitEmployee> CVBankRepository => new CVBankRepository(_context);
        public IInterviewScheduleRepository InterviewScheduleRepository => new InterviewScheduleRepository(_context);
        /// <summary>
        /// Job offers are served by a new ApplyForJobsRepository instance, exposed through the
        /// IJobOfferRepository&lt;JobOffer&gt; interface.
        /// </summary>
        public IJobOfferRepository<JobOffer> JobOfferRepository => new ApplyForJobsRepository(_context);
        public IHireCandidatesRepository HireCandidatesRepository => new HireCandidatesRepository(_context);
        public IRecDashboardRepository RecDashboardRepository => new RecDashboardRepository(_context);
        #endregion
    }
}
