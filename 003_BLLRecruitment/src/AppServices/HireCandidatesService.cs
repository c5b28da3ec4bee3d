/*
 * Records hiring outcomes for job candidates, lists candidates for hire, sets the hired flag on an
 * application and reads back hiring details. SaveHiringDetails stores the details inside a
 * TransactionScope. When the candidate is hired, it then emails the candidate from a template with
 * the required files attached, and emails the users of the job's general type from a second
 * template. Mail settings are read with Dapper from the branch database's ConfigParameter table
 * before the scope opens. Reads project entities to DTOs and pick Arabic or default names by
 * HeaderDataProperties.IsSecondLang. The unit of work is also handed to the CommonFunctionsService
 * base.
 */
using AutoMapper;
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using DAL.Recruitment.Entities;
using Models.Recruitment;
using Models.Recruitment.Resource;
using SharedKernel.Global.Dto;
using SharedKernel.Recruitment;
using DALTATO.Dapper;
using DALTATO.ExtensionMethods.Paging;
using System.Net.Mail;
using System.Transactions;
using DAL.Recruitment.Models;
using DAL.Recruitment.IRepositories;
using SharedKernel.BLL;
using SharedKernel.Global.Entities;
using BLL.Recruitment.AppServices;
using ApplicationContext = DAL.Recruitment.ApplicationContext;

namespace BLL.Recruitment.AppServices
{
    public class HireCandidatesService : CommonFunctionsService, IHireCandidatesService, ILogData
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;
        public HireCandidatesService(IUnitOfWork unitOfWork, IMapper mapper) : base(unitOfWork)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }
        public LogData LogData { get; set; }

        #region UsingDapper

        public int SaveHiringDetails(HiringDetailsDto model)
        {
            var Result = 0;
            var entity = _mapper.Map<HirinigDetails>(model);
            // Only the mail host, user name, password, port and sender name keys are read. The
            // list is passed unchanged to every send below.
            var Confgis = DapperDataLayer.Query<ConfigParameterDto>(ApplicationContext.ConnectionManager.BranchConnectionString, "select ConfigValue,ConfigKey from ConfigParameter where ConfigKey in( 'MailHost','MailUserName','MailPassword','MailPort','MailSenderName')").ToList();

            // Commit and both email sends run inside the scope. If any of them throws, Complete is
            // never reached, and the scope is disposed without committing the work enlisted in it.
            using (var scope = new TransactionScope(TransactionScopeOption.Required))
            {
                _unitOfWork.HireCandidatesRepository.SaveHiringDetails(entity);

                Result = _unitOfWork.Commit();

                // The new key is copied onto the model before the emails are built, so the model
                // carries it from this point on.
                model.HirinigDetailCode = entity.HirinigDetailCode;
                //send emails only when the candidate is hired
                if (model.HireResult)
                {
                    // This call may set SentEmailIsHired on the model, but only after Commit has
                    // run, so the flag is not part of what this Commit saved.
                    CheckAndSendEmailsForSaveHiringDetails(model, Confgis);
                }
                scope.Complete();
            }

            return Result;
        }


        /// <summary>
        /// method to send emails and notification when adding hiring details
        /// </summary>
        /// <param name="model"></param>
        /// <param name="configs"> mail Configs</param>
        private void CheckAndSendEmailsForSaveHiringDetails(HiringDetailsDto model, List<ConfigParameterDto> configs)
        {
            // Each required file is read where RecruitRequiredFilesService stores it (the
            // RecruitRequiredFiles folder under this one, then its formatted code and file name),
            // and files missing from disk are skipped without an error.
            var localFileHelper = new LocalStorageManagement(ApplicationContext.AppConfiguration.RecruitmentFolderRecruitRequiredFiles);
            // If required files are listed but none is found on disk, the mail goes out with an
            // empty attachment list.
            var savedFiles = new List<Attachment>();


            // With no required files, the attachment list becomes null and the candidate mail is
            // sent without attachments.
            if (model.HirinigRequiredFiles?.Any() == true)
            {
                foreach (var file in model.HirinigRequiredFiles.Select(w => w.RecruitRequiredFileCode).ToList())
                {
                    var hireFile = _unitOfWork.RecruitRequiredFilesRepository.GetById(file);
                    // A missing file record leaves an empty file name, so the path points at the
                    // code's folder. File.Exists returns false for a directory, so that entry is
                    // skipped.
                    var filePath = Path.Combine(ApplicationContext.AppConfiguration.RecruitmentFolderRecruitRequiredFiles, RecruitRequiredFilesService.recruitRequiredFilesDirectory, file.ToString(ApplicationContext.AppConfiguration.StringRecruitFileFormatCode), hireFile?.FileName ?? "");

                    if (File.Exists(filePath))
                    {
                        var fileData = localFileHelper.ReadFile(filePath);
                        // Each file is read fully into memory and attached under its stored file
                        // name.
                        var ms = new MemoryStream(fileData);
                        Attachment at = new Attachment(ms, hireFile.FileName);
                        savedFiles.Add(at);
                    }
                }
            }
            else
            {
                savedFiles = null;
            }

            #region sending email to user

            var emailCode = EmailTemplateCodes.SendEmailForHiredCndidate;
            var emailTemplate = _unitOfWork.EmailTemplateLevelRepository.GetEmailTemplate((int)emailCode);

            // The candidate is found by ForeignerUserCode, giving at most the one user asked for.
            var endorser_MailingList = _unitOfWork.ForeignerUsersRepository.GetEmailForeignerUser(new List<int> { model.ForeignerUserCode })
                .Select(user => new MailAddress(user.Email, user.Name)).ToList();
            if (endorser_MailingList != null && endorser_MailingList.Any())
            {
                ExtensionMethods.SendMailWithEmbeddedImages(ApplicationContext.ConnectionManager.BranchConnectionString, endorser_MailingList, null, null, savedFiles,
                    emailTemplate.Subject, emailTemplate.Body, ApplicationContext.AppConfiguration.EmailFilesHireCandidatesFolder, configs);

                // The flag is set only when the candidate has an address and the send call
                // returns.
                model.SentEmailIsHired = true;
            }
            #endregion

            #region send email to HR

            // The job is reached through the application, and only its GeneralTypeCode decides
            // whether HR is emailed.
            var apply_for_job = _unitOfWork.ApplyForJobsRepository.GetById(model.ApplyForJobCode);
            var recruit_job = _unitOfWork.RecruitJobRepository.GetById(apply_for_job.RecruitJobCode);

            if (recruit_job.GeneralTypeCode != null)
            {
                // The users of that general type are collected by id, then reloaded by
                // GetToUserMailingList, which drops any without an email.
                var lstActiveUsers = _unitOfWork.SecurityUserRepository.GetUsersByGeneralType(recruit_job.GeneralTypeCode.GetValueOrDefault());

                var lstHRUser = GetToUserMailingList(lstActiveUsers.Select(p => p.SecurityUserCode).ToList());

                if (lstHRUser != null && lstHRUser.Any())
                {
                    emailCode = EmailTemplateCodes.CompleteHiringData;
                    var emailHrTemplate = _unitOfWork.EmailTemplateLevelRepository.GetEmailTemplate((int)emailCode);
                    // The HR mail uses the complete-hiring-data template and carries no
                    // attachments.
                    ExtensionMethods.SendMailWithEmbeddedImages(ApplicationContext.ConnectionManager.BranchConnectionString, lstHRUser, null, null, null, emailHrTemplate.Subject, emailHrTemplate.Body,
                        ApplicationContext.AppConfiguration.EmailFilesCompleteHiringDataFolder, configs);
                }
            }

            #endregion
        }


        /// <summary>
        /// Get Emails List for User
        /// </summary>
        /// <param name="lstUser"></param>
        /// <returns></returns>
        private List<MailAddress> GetToUserMailingList(List<int> lstUser)
        {
            // Users with a null or empty Email are left out because MailAddress cannot be built
            // from an empty address.
            return _unitOfWork.SecurityUserRepository.GetUsersByIds(lstUser)
                .Where(x => !string.IsNullOrEmpty(x.Email)).Select(user => new MailAddress(user.Email, user.Name)).ToList();
        }


        /// <summary>
        /// Get Candidates For Hire using additional search criteria
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        public PagingResult<RecruitJobCandidatesDto> GetCandidatesForHire(RecruitJobCandidatesSearchDto search)
        {
            var result = _unitOfWork.HireCandidatesRepository.GetCandidatesForHire(search);
            // A null or empty page returns a new empty PagingResult instead of throwing, unlike
            // the other services' searches.
            if (result.Items?.Any() != true)
            {
                return new PagingResult<RecruitJobCandidatesDto>();
            }
            else
            {
                return result;
            }
        }
        #endregion

        #region UsingEntityFramework
        /// <summary>
        /// Update Candidate Is Hired status
        /// </summary>
        /// <param name="model">use apply for job id and hired status</param>
        /// <returns></returns>
        public int UpdateCandidateIsHired(ApplyForJobDto model)
        {
            // A null ApplyForJobCode becomes 0 through GetValueOrDefault. The repository change is
            // saved by the Commit that follows.
            _unitOfWork.HireCandidatesRepository.UpdateCandidateIsHired(model.ApplyForJobCode.GetValueOrDefault(), model.IsHired);

            return _unitOfWork.Commit();
        }

        public List<LookupDto> GetHiredStatus()
        {
            // A fixed two-item lookup: code 0 is the refused text and code 1 the hired text, both
            // from the resource file.
            return new List<LookupDto>
            {
                new LookupDto{LookupCode = 0, LookupName = RecruitmentCommonRes.MsgIsRefused},
                new LookupDto{LookupCode = 1, LookupName = RecruitmentCommonRes.MsgIsHired}
            };

        }

        /// <summary>
        /// Get Hiring Details by Apply for Job Cod
        /// </summary>
        /// <param name="applyForJobCode"></param>
        /// <returns></returns>
        public HiringDetailsDto GetHiringDetails(int applyForJobCode)
        {
            // Returns null when the application has no hiring details. Each required file's name
            // is taken from its RecruitRequiredFiles record.
            var result = _unitOfWork.ApplyForJobsRepository.GetHiringDetails(applyForJobCode).Select(p => new HiringDetailsDto
            {
                HirinigDetailCode = p.HirinigDetailCode,
                ApplyForJobCode = p.ApplyForJobCode,
                HireResult = p.HireResult,
                RejectHiringCode = p.RejectHiringCode,
                HirinigDate = p.HirinigDate,
                HirinigDateHijri = p.HirinigDateHijri,
                RejectHiringName = HeaderDataProperties.IsSecondLang ? p.ReasonsRejectHiringNavigation.Arabic_Name : p.ReasonsRejectHiringNavigation.Name,
                Note = p.Note,
                RecruitJobName = HeaderDataProperties.IsSecondLang ? p.ApplyForJobNavigation.RecruitJobNavigation.PositionNavigation.Arabic_Name : p.ApplyForJobNavigation.RecruitJobNavigation.PositionNavigation.Name,
                CandidateName = HeaderDataProperties.IsSecondLang ? p.ApplyForJobNavigation.ForeignerUserNavigation.Arabic_Name : p.ApplyForJobNavigation.ForeignerUserNavigation.Name,
                HirinigRequiredFiles = p.HirinigRequiredFiles.Select(x => new HiringRequiredFilesDto
                {
                    HirinigRequiredFileCode = x.HirinigRequiredFileCode,
                    HirinigDetailCode = x.HirinigDetailCode,
                    RecruitRequiredFileCode = x.RecruitRequiredFileCode,
                    RequiredFileName = HeaderDataProperties.IsSecondLang ? x.RecruitRequiredFilesNavigation.Arabic_Name : x.RecruitRequiredFilesNavigation.Name,
                    FileName = x.RecruitRequiredFilesNavigation.FileName,
                }).ToList()
            }).FirstOrDefault();

            return result;
        }


        #endregion Using Linq

    }
}
