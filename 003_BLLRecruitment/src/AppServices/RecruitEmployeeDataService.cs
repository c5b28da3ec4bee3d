/*
 * Reads a recruitment candidate's profile sections (contacts, references, experience, education,
 * skills, trainings, certificates) through the unit of work's repositories and projects each row
 * into a DTO. Display names are taken from either the Arabic_Name or the Name column, depending on
 * the inherited IsSecondLang flag. Every list reader returns an empty list, never null, when the
 * candidate has no rows. It also edits foreign-user accounts and runs a password reset: the new
 * plain password is emailed from a stored template, and the hashed one is saved and committed only
 * after that mail succeeds. Write methods copy LogData onto the unit of work before committing.
 */
using AutoMapper;
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using DAL.Recruitment.Entities;
using Models.Recruitment;
using Models.Recruitment.Resource;
using SharedKernel.BLL;
using System.Net.Mail;
using static SharedKernel.Recruitment.HeaderDataProperties;
using DALTATO.Exceptions;
using ApplicationContext = DAL.Recruitment.ApplicationContext;

namespace BLL.Recruitment.AppServices
{
    /// <summary>
    /// Extends CommonFunctionsService, which receives the same unit of work and supplies the
    /// IsSecondLang flag used by every projection below.
    /// </summary>
    public class RecruitEmployeeDataService : CommonFunctionsService, IRecruitEmployeeDataService, ILogData
    {
        private readonly IUnitOfWork unitOfWork;
        private readonly IMapper mapper;
        /// <summary>
        /// Set by the caller before any write; EditForeignerUser and ForgotPassword copy it onto
        /// the unit of work so the commit carries this log context.
        /// </summary>
        public LogData LogData { get; set; }
        /// <summary>
        /// The unit of work is passed to the base class and also kept here. Every repository call
        /// and Commit in this class goes through that one instance.
        /// </summary>
        public RecruitEmployeeDataService(IUnitOfWork unitOfWork, IMapper mapper) : base(unitOfWork)
        {
            this.unitOfWork = unitOfWork;
            this.mapper = mapper;
        }

        public List<RecruitEmployeeContactDto> GetRecruitEmployeeContacts(int employeeCode)
        {
            // Projects the repository rows into DTOs. ContactTypeName comes from the contact-type
            // navigation, in the language picked by IsSecondLang.
            var result = unitOfWork.RecruitEmployeeDataRepository.
                           GetRecruitEmployeeContacts(employeeCode)
                           .Select(p => new RecruitEmployeeContactDto
                           {
                               RecruitEmployeeContactCode = p.RecruitEmployeeContactCode,
                               RecruitEmployeeCode = p.RecruitEmployeeCode,
                               ContactTypeName = IsSecondLang ? p.ContactTypeNavigation.Arabic_Name : p.ContactTypeNavigation.Name,
                               ContactValue = p.ContactValue,
                               IsDefault = p.IsDefault,
                               ContactTypeCode = p.ContactTypeCode
                           }).ToList();

            // ToList materialises the projection, so an employee with no contacts yields a fresh
            // empty list.
            return result is not null && result.Any()
                                    ? result
                                    : new List<RecruitEmployeeContactDto>();
        }
        /// <summary>
        /// References are copied field by field with no language switch, because none of their
        /// fields come from a lookup navigation.
        /// </summary>
        public List<RecruitEmployeeReferenceDto> GetRecruitEmployeeReferences(int employeeCode)
        {
            // The projection copies the reference's phone number and email unchanged; they are not
            // checked or formatted here.
            var result = unitOfWork.RecruitEmployeeDataRepository.
                            GetRecruitEmployeeReferences(employeeCode)
                            .Select(p => new RecruitEmployeeReferenceDto
                            {
                                RecruitEmployeeReferenceCode = p.RecruitEmployeeReferenceCode,
                                RecruitEmployeeCode = p.RecruitEmployeeCode,
                                ReferenceName = p.ReferenceName,
                                PhoneNumber = p.PhoneNumber,
                                JobDescription = p.JobDescription,
                                Email = p.Email,
                            })
                            .ToList();

            return result is not null && result.Any()
                                    ? result
                                    : new List<RecruitEmployeeReferenceDto>();
        }
        /// <summary>
        /// Besides the raw codes, this builds localized display text from three navigations:
        /// position, company domain and company size.
        /// </summary>
        public List<RecruitEmployeeExperianceDto> GetRecruitEmployeeExperiances(int employeeCode)
        {
            // CompanySize is built as text, not looked up. With FromSize 10 and ToSize 50 the
            // English branch gives " From 10 To 50", with a leading space. The second-language
            // branch uses the same layout with other connecting words.
            var result = unitOfWork.RecruitEmployeeDataRepository.GetRecruitEmployeeExperiances(employeeCode)
                .Select(p => new RecruitEmployeeExperianceDto
                {
                    RecruitEmployeeExperianceCode = p.RecruitEmployeeExperianceCode,
                    RecruitEmployeeCode = p.RecruitEmployeeCode,
                    PositionName = IsSecondLang ? p.PositionCodeNavigation.Arabic_Name : p.PositionCodeNavigation.Name,
                    CompanyDomainName = IsSecondLang ? p.CompanyDomainCodeNavigation.Arabic_Name : p.CompanyDomainCodeNavigation.Name,
                    CompanyName = p.CompanyName,
                    JobDescription = p.JobDescription,
                    CompanySizeCode = p.CompanySizeCode,
                    CompanySize = IsSecondLang ? " من " + p.CompanySizeCodeNavigation.FromSize + " الى " + p.CompanySizeCodeNavigation.ToSize
                  : " From " + p.CompanySizeCodeNavigation.FromSize + " To " + p.CompanySizeCodeNavigation.ToSize,
                    TillNow = p.TillNow,
                    FromDate = p.FromDate,
                    ToDate = p.ToDate,
                    IsHotel = p.IsHotel,
                    Area = p.Area,
                    PreviousSalary = p.PreviousSalary,
                    JobName = p.JobName,
                    RoomNumber = p.RoomNumber,
                    AverageServiceAllowance = p.AverageServiceAllowance,
                    CompanyDomainCode = p.CompanyDomainCode,
                    PositionCode = p.PositionCode,
                })
                .ToList();

            return result is not null && result.Any()
                                        ? result
                                        : new List<RecruitEmployeeExperianceDto>();
        }
        /// <summary>
        /// Education rows resolve three lookup names (status, country, grade), each in the language
        /// chosen by IsSecondLang. The certificate file path is returned as stored.
        /// </summary>
        public List<RecruitEmployeeEducationDto> GetRecruitEmployeeEducations(int employeeCode)
        {
            var result = unitOfWork.RecruitEmployeeDataRepository.GetRecruitEmployeeEducations(employeeCode)
                .Select(p => new RecruitEmployeeEducationDto
                {
                    RecruitEmployeeEducationCode = p.RecruitEmployeeEducationCode,
                    RecruitEmployeeCode = p.RecruitEmployeeCode,
                    FacultyName = p.FacultyName,
                    EducationStatusName = IsSecondLang ? p.EducationStatusNavigation.Arabic_Name : p.EducationStatusNavigation.Name,
                    CountryName = IsSecondLang ? p.CountryNavigation.Arabic_Name : p.CountryNavigation.Name,
                    GradeName = IsSecondLang ? p.GradeNavigation.Arabic_Name : p.GradeNavigation.Name,
                    GraduationDate = p.GraduationDate,
                    Description = p.Description,
                    TillNow = p.TillNow,
                    CertificateFilePath = p.CertificateFilePath
                })
                .ToList();
            return result is not null && result.Any()
                                      ? result
                                      : new List<RecruitEmployeeEducationDto>();
        }
        /// <summary>
        /// SkillLevelName is read through the Rec_SkillLevel navigation, while SkillLevelCode keeps
        /// the raw key.
        /// </summary>
        public List<RecruitEmployeeSkillDto> GetRecruitEmployeeSkills(int employeeCode)
        {
            var result = unitOfWork.RecruitEmployeeDataRepository.GetRecruitEmployeeSkills(employeeCode)
                .Select(p => new RecruitEmployeeSkillDto
                {
                    RecruitEmployeeSkillCode = p.RecruitEmployeeSkillCode,
                    RecruitEmployeeCode = p.RecruitEmployeeCode,
                    SkillLevelCode = p.SkillLevelCode,
                    SkillLevelName = IsSecondLang ? p.Rec_SkillLevel.Arabic_Name : p.Rec_SkillLevel.Name,
                    SkillName = p.SkillName
                })
                .ToList();
            return result is not null && result.Any()
                                      ? result
                                      : new List<RecruitEmployeeSkillDto>();
        }
        /// <summary>
        /// Training rows need no lookups. Dates, hours and the certificate path are copied
        /// unchanged.
        /// </summary>
        public List<RecruitEmployeeTrainingDto> GetRecruitEmployeeTrainings(int employeeCode)
        {
            var result = unitOfWork.RecruitEmployeeDataRepository.GetRecruitEmployeeTrainings(employeeCode)
                .Select(p => new RecruitEmployeeTrainingDto
                 {
                     RecruitEmployeeTrainingCode = p.RecruitEmployeeTrainingCode,
                     RecruitEmployeeCode = p.RecruitEmployeeCode,
                     TrainingCompanyName = p.TrainingCompanyName,
                     TrainingAddress = p.TrainingAddress,
                     TrainingHours = p.TrainingHours,
                     FromDate = p.FromDate,
                     ToDate = p.ToDate,
                     CertificateFilePath = p.CertificateFilePath
                 }).ToList();
            return result is not null && result.Any()
                                      ? result
                                      : new List<RecruitEmployeeTrainingDto>();

        }
        /// <summary>
        /// Certificates are copied as stored. TillNow is passed through next to ToDate, and nothing
        /// here reconciles the two.
        /// </summary>
        public List<RecruitEmployeeCertificateDto> GetRecruitEmployeeCertificates(int employeeCode)
        {
            var result = unitOfWork.RecruitEmployeeDataRepository.GetRecruitEmployeeCertificates(employeeCode)
                .Select(p => new RecruitEmployeeCertificateDto
                {
                    RecruitEmployeeCertificateCode = p.RecruitEmployeeCertificateCode,
                    RecruitEmployeeCode = p.RecruitEmployeeCode,
                    CertificateName = p.CertificateName,
                    TillNow = p.TillNow,
                    FromDate = p.FromDate,
                    ToDate = p.ToDate,
                    CertificateFilePath = p.CertificateFilePath
                }).ToList();
            return result is not null && result.Any()
                                      ? result
                                      : new List<RecruitEmployeeCertificateDto>();

        }
        /// <summary>
        /// The id argument always overwrites model.ForeignerUserCode, so the caller decides which
        /// record is edited; with the default 0 the mapped entity carries code 0. Returns the value
        /// of unitOfWork.Commit.
        /// </summary>
        public int EditForeignerUser(ForeignerUserDto model, int id = 0)
        {

            unitOfWork.LogData = LogData;
            model.ForeignerUserCode = id;
            ForeignerUser foreignerUser = mapper.Map<ForeignerUser>(model);
            unitOfWork.ForeignerUsersRepository.Edit(foreignerUser);
            return unitOfWork.Commit();

        }
        /// <summary>
        /// The order matters. The user is loaded, or a CustomException is thrown for an unknown
        /// code. The plain password is placed on the entity only so the mail template can render
        /// it. The hash is stored only after the mail is reported sent. If sending fails, the
        /// method throws before Commit.
        /// </summary>
        public int ForgotPassword(ForeignerUserResetPasswordDto model)
        {
            unitOfWork.LogData = LogData;
            int candidateCode = model.ForeignerUserCode;
            ForeignerUser foreignerUser = unitOfWork.ForeignerUsersRepository.GetForeignerById(candidateCode) ??
                throw new CustomException(RecruitmentCommonRes.MsgInvalidUserNameOrEmail);
            // Password holds the plain text here because GetEmailBodyFields reads it from this
            // entity when filling the template.
            foreignerUser.Password = model.PasswordPlain;

            bool isMailSent = false;
            // The branch connection string is the receiver of the SendMailWithEmbeddedImages
            // extension call below.
            string connectionString = ApplicationContext.ConnectionManager.BranchConnectionString;


            // The template is fetched by a fixed identifier with the other two arguments null.
            EmailTemplate emailTemplate = unitOfWork.EmailTemplateLevelRepository.
            GetEmailTemplate(342, null, null);
            // Recipients come only from this candidate's own account. Entries whose email fails
            // IsValidEmailAddress are dropped, so the list can be empty.
            List<MailAddress>? mailingToList = GetToMailingForeignerUser([candidateCode]);
            // With no valid recipient, isMailSent stays false, and the method ends in the
            // send-error exception below.
            if ((mailingToList != null && mailingToList.Count != 0))
            {
                string bodyResult = GetEmailBodyFields(foreignerUser, emailTemplate);

                // Only the To list, subject, rendered body and the configured email files folder
                // are supplied; the cc, bcc and other null arguments are left unset.
                isMailSent = connectionString.SendMailWithEmbeddedImages(mailingToList,
                                                                        null,
                                                                        null,
                                                                        null,
                                                                        emailTemplate.Subject,
                                                                         bodyResult,
                                                                            ApplicationContext.AppConfiguration.EmailFilesFolder,
                                                                            null);

            }

            if (isMailSent)
            {
                // The repository stores the hashed password for the candidate, and Commit below
                // persists it. The plain value is never passed to this call.
                unitOfWork.ForeignerUsersRepository.ForgotPassword(candidateCode, model.PasswordHashed);
            }
            else
            {
                throw new CustomException(RecruitmentCommonRes.MsgErrorWhileSendEmail);
            }

            return unitOfWork.Commit();

        }
        /// <summary>
        /// Maps each account with a valid email to a MailAddress that carries the account's Name as
        /// its display name. Returns an empty list when nothing qualifies.
        /// </summary>
        private List<MailAddress> GetToMailingForeignerUser(List<int> lstForeignerUser)
        {
            return unitOfWork.ForeignerUsersRepository.GetEmailForeignerUser(lstForeignerUser)
                    .Where(p => p.Email.IsValidEmailAddress())
                    .Select(user => new MailAddress(user.Email, user.Name))
                    .ToList();

        }
        /// <summary>
        /// Fills English name, Arabic name and password into a fields object and renders the
        /// template body with RazorParse. The rendered text replaces emailTemplate.Body on the
        /// passed object, so that instance no longer holds the raw template afterwards.
        /// </summary>
        private string GetEmailBodyFields(ForeignerUser foreignerUser, EmailTemplate emailTemplate)
        {
            ResetPasswordFieldsDto fields = new()
            {
                CandidateName = foreignerUser.Name,
                CandidateNameAr = foreignerUser.Arabic_Name,
                Password = foreignerUser.Password,
            };
            emailTemplate.Body = emailTemplate.Body.RazorParse(fields);
            return emailTemplate.Body;
        }
        /// <summary>
        /// Builds the candidate DTO from the RecruitEmployee row and then overwrites email, names,
        /// phone and photo with the values from the ForeignerUser account. For these five fields
        /// the account wins over the candidate record.
        /// </summary>
        public RecruitEmployeeDto GetRecruitEmployeeByForeignerUser(int foreignerUserCode)
        {
            RecruitEmployee recruitEmployee = unitOfWork.RecruitEmployeeRepository.GetCandidateByForeignerUserCode(foreignerUserCode);
            RecruitEmployeeDto result = mapper.Map<RecruitEmployeeDto>(recruitEmployee);
            ForeignerUser foreignerUser = unitOfWork.ForeignerUsersRepository.GetForeignerById(foreignerUserCode);
            result.Email = foreignerUser.Email;
            result.Name = foreignerUser.Name;
            result.Arabic_Name = foreignerUser.Arabic_Name;
            result.PhoneNumber = foreignerUser.PhoneNumber;
            result.PersonalPhoto = foreignerUser.PersonalPhoto;
            return result;
        }

        /// <summary>
        /// Loads a single experience row by its own code and maps it with AutoMapper. Unlike
        /// GetRecruitEmployeeExperiances, no localized names or size text are built here.
        /// </summary>
        public RecruitEmployeeExperianceDto GetEmployeeExperiance(int recruitExperianceCode)
        {
            RecruitEmployeeExperiance e = unitOfWork.RecruitEmployeeExperianceRepo.GetById(recruitExperianceCode);
            return mapper.Map<RecruitEmployeeExperianceDto>(e);

        }
    }
}
