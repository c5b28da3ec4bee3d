/*
 * Builds and saves job offers for recruitment candidates, and assembles candidate profile views
 * for the recruiter. Reads go through repositories on the shared unit of work and are mapped to
 * DTOs with AutoMapper, with display names picked by HeaderDataProperties.IsSecondLang.
 * GetJobOfferNew prepares an unsaved draft offer, prefilled from the candidate's latest previous
 * offer for the job. SaveJobOffer or AddJobOfferFromWF then persist the offer with a single
 * Commit. AddJobOfferFromWF first calls AddForeignerUserIfNotExist, which commits the foreigner on
 * its own and writes the resulting code back into the same DTO for the offer to use.
 */
using AutoMapper;
using BLL.Recruitment._IAppServices;
using BLL.Recruitment.Helper;
using DAL.Recruitment;
using DAL.Recruitment.Entities;
using DAL.Recruitment.Models;
using Microsoft.EntityFrameworkCore;
using Models.Recruitment;
using Models.Recruitment.Resource;
using SharedKernel.BLL;
using SharedKernel.Global.Helper;
using SharedKernel.Recruitment;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Exceptions;
using DALTATO.DateUtilities;
using System.Net.Mail;
using DALTATO.ArchitectureBase.IRepositories;

namespace BLL.Recruitment.AppServices
{
    /// <summary>
    /// Inherits CommonFunctionsService, which receives the same unit of work and supplies
    /// GetClientDateTime. Also carries LogData so callers can attach logging context.
    /// </summary>
    public class JobOfferService : CommonFunctionsService, IJobOfferService, ILogData
    {
        /// <summary>
        /// The same unit of work instance is handed to the base class, so repository changes made
        /// here and in the base share one Commit.
        /// </summary>
        private readonly DAL.Recruitment.IUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;
        /// <summary>
        /// Set from outside through ILogData. Nothing in this class reads it.
        /// </summary>
        public LogData LogData { get; set; }

        public JobOfferService(DAL.Recruitment.IUnitOfWork unitOfWork, IMapper mapper) : base(unitOfWork)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        /// <summary>
        /// Callers never receive an empty page. A null or empty Items list becomes a
        /// CustomException with the NotExistdata message.
        /// </summary>
        public PagingResult<RecruitJobCandidatesDto> GetCandidatesForJobOffer(RecruitJobCandidatesSearchDto search)
        {
            var candidates = _unitOfWork.JobOfferRepository.GetCandidatesForJobOffer(search);
            if (candidates.Items == null || candidates.Items.Any() == false)
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            return candidates;
        }

        public List<JobOfferDto> GetJobOffer(int recruitJobCode, int foreignerUserCode)
        {
            var model = _unitOfWork.JobOfferRepository.GetJobOffer(recruitJobCode, foreignerUserCode);
            var result = _mapper.Map<List<JobOfferDto>>(model);
            // Fills the creator's display name with one security-user lookup per offer. It takes
            // Arabic_Name when the request is in the second language and Name otherwise.
            result.ForEach(p => p.CreatedByName = HeaderDataProperties.IsSecondLang ? _unitOfWork.SecurityUserRepository.GetById((int)p.CreatedBy).Arabic_Name : _unitOfWork.SecurityUserRepository.GetById((int)p.CreatedBy).Name);
            return result;
        }

        public JobOfferDto GetOfferDetailsById(int jobOfferCode)
        {
            // A missing offer raises CustomException instead of returning null. GetJobOfferNew
            // relies on this when it loads the last offer.
            var model = _unitOfWork.JobOfferRepository.GetOfferDetailsById(jobOfferCode)
                        ?? throw new CustomException(RecruitmentCommonRes.NotExistdata);

            return _mapper.Map<JobOfferDto>(model);
        }

        /// <summary>
        /// Collects the header data for an offer form: job name, candidate name and email, and the
        /// next serial number. The candidate's name follows the request language, and the email
        /// comes from the linked foreigner user.
        /// </summary>
        public CandidateJobOfferDataDto GetCandidateJobOfferData(int recruitJobCode, int foreignerUserCode)
        {
            var RecruitJobName = _unitOfWork.RecruitJobRepository.GetJobName(recruitJobCode);
            var employee = _unitOfWork.RecruitEmployeeRepository.GetCandidateNameAndEmail(foreignerUserCode);
            // The serial number comes from the repository for this candidate and job pair.
            // SaveJobOffer and GetJobOfferNew use the same call, so a draft and its save agree.
            var MaxSerialNUmber = _unitOfWork.JobOfferRepository.GetMaxSerialNumber(foreignerUserCode, recruitJobCode);
            return new CandidateJobOfferDataDto
            {
                RecruitJobName = RecruitJobName,
                CandidateName = HeaderDataProperties.IsSecondLang ? employee.ForeignerUserNavigation.Arabic_Name : employee.ForeignerUserNavigation.Name,
                CandidateEmail = employee.ForeignerUserNavigation.Email,
                MaxSerialNumber = MaxSerialNUmber
            };
        }

        public List<RecruitJobOfferParameterDto> GetJobOfferParameters(int recruitJobCode)
        {
            // Flattens each job's parameter link into a DTO. StepNumber is taken from the
            // parameter's OrderNo, which GetJobOfferNew later copies into each detail row's
            // OrderNo.
            var result = _unitOfWork.JobOfferRepository.GetJobOfferParameters(recruitJobCode).Select(p => new RecruitJobOfferParameterDto()
            {
                Name = p.JobOfferParameterNavigation.Name,
                Arabic_Name = p.JobOfferParameterNavigation.Arabic_Name,
                ParameterType = p.JobOfferParameterNavigation.ParameterType,
                StepNumber = p.JobOfferParameterNavigation.OrderNo,
                JobOfferParameterCode = p.JobOfferParameterCode,
            }).ToList();
            return result ?? throw new CustomException(RecruitmentCommonRes.NotExistdata);
        }

        /// <summary>
        /// Persists an offer: an edit when JobOfferCode has a value, otherwise an add. Returns
        /// whatever Commit returns.
        /// </summary>
        public int SaveJobOffer(JobOfferDto model)
        {
            //get serial number
            model.SerialNumber = _unitOfWork.JobOfferRepository.GetMaxSerialNumber(model.ForeignerUserCode, model.RecruitJobCode);
            var jobOffer = _mapper.Map<JobOffer>(model);
            if (model.JobOfferCode.HasValue)
            {
                _unitOfWork.JobOfferRepository.Edit(jobOffer);
            }
            else
            {
                _unitOfWork.JobOfferRepository.Add(jobOffer);
            }

            var result = _unitOfWork.Commit();
            // Copies the entity's code back into the caller's DTO after Commit, so the caller can
            // read the saved offer's code.
            model.JobOfferCode = jobOffer.JobOfferCode;
            return result;
        }

        /// <summary>
        /// Maps the whole DTO to an entity and leaves the choice of columns to update to the
        /// repository's UpdateJobOfferSendEmail.
        /// </summary>
        public int UpdateJobOfferSendEmail(JobOfferDto model)
        {
            var jobOffer = _mapper.Map<JobOffer>(model);
            _unitOfWork.JobOfferRepository.UpdateJobOfferSendEmail(jobOffer);
            return _unitOfWork.Commit();
        }

        /// <summary>
        /// Marks an offer as refused by the recruiter instead of deleting it. GetJobOfferNew treats
        /// that status as a closed offer.
        /// </summary>
        public int CancelJobOffer(int jobOfferCode)
        {
            // Unlike GetOfferDetailsById on this service, the repository call here has no
            // not-found check before the status is set.
            var model = _unitOfWork.JobOfferRepository.GetOfferDetailsById(jobOfferCode);
            model.OfferStatus = (byte)OfferStatus.RefucedByRecruiter;

            _unitOfWork.JobOfferRepository.JobOfferChangeStatus(model);

            return _unitOfWork.Commit();
        }

        /// <summary>
        /// Passes straight through to the repository with the job and candidate codes.
        /// </summary>
        public int GetMaxJobOfferCode(int recruitJobCode, int foreignerUserCode)
        {
            return (_unitOfWork.JobOfferRepository.GetMaxJobOfferCode(recruitJobCode, foreignerUserCode));
        }
        /// <summary>
        /// Builds one candidate profile from two sources: the employee record for personal data and
        /// the application row for this job for the AI fields. It expects that application row to
        /// exist, since its fields are read without a null check.
        /// </summary>
        public RecruitEmployeeDto GetCandidateDetails(int id, int recruitJobCode)
        {
            var candidate = _unitOfWork.RecruitEmployeeRepository.GetCandidateDetials(id);
            // The application is matched on both job code and foreigner user code. When several
            // rows match, the first one returned is used.
            var applyForJob = _unitOfWork.ApplyForJobsRepository.GetAllQueryable().Where(x => x.RecruitJobCode == recruitJobCode && x.ForeignerUserCode == id).FirstOrDefault();
            var result = new RecruitEmployeeDto()
            {
                RecruitEmployeeCode = candidate.RecruitEmployeeCode,
                ForeignerUserCode = candidate.ForeignerUserCode,
                Arabic_Name = candidate.ForeignerUserNavigation?.Arabic_Name,
                Name = candidate.ForeignerUserNavigation?.Name,
                Email = candidate.ForeignerUserNavigation?.Email,
                PhoneNumber = candidate.ForeignerUserNavigation?.PhoneNumber,

                PersonalPhoto = candidate.ForeignerUserNavigation?.PersonalPhoto,
                IdentityNumber = candidate.IdentityNumber,
                BirthDate = candidate.BirthDate,
                GenderCode = candidate.GenderCode,
                GenderName = candidate.GenderCode == 1 ? RecruitmentCommonRes.Malelabel : RecruitmentCommonRes.Femalelabel,

                NationalityCode = candidate.NationalityCode,
                NationalityName = HeaderDataProperties.IsSecondLang ? candidate.NationalityNavigation?.Arabic_Name : candidate.NationalityNavigation?.Name,
                CountryName = HeaderDataProperties.IsSecondLang ? candidate.CountryNavigation?.Arabic_Name : candidate.CountryNavigation?.Name,
                CityName = HeaderDataProperties.IsSecondLang ? candidate.CityNavigation?.Arabic_Name : candidate.CityNavigation?.Name,
                VisaStatusName = HeaderDataProperties.IsSecondLang ? candidate.VisaStatusNavigation?.Arabic_Name : candidate.VisaStatusNavigation?.Name,
                MaritalStatusName = HeaderDataProperties.IsSecondLang ? candidate.MaritalStatuNavigation?.Arabic_Name : candidate.MaritalStatuNavigation?.Name,
                MilitaryStatusName = candidate.MilitaryCode.HasValue ? HeaderDataProperties.IsSecondLang ? candidate.MilitaryNavigation?.Arabic_Name : candidate.MilitaryNavigation?.Name : string.Empty,
                DrivingLicenseIssuePlace = candidate.DrivingLicenseIssuePlace,

                CVFilePath = candidate.CVFilePath,
                CVFilePathUrl = HelperMethods.GetPersonalDataPhotoFileURL(candidate.RecruitEmployeeCode, candidate.CVFilePath),

                MilitaryCode = candidate.MilitaryCode,
                MaritalCode = candidate.MaritalCode,
                CityCode = candidate.CityCode,
                CountryCode = candidate.CountryCode,

                SmurmyCV = applyForJob.SmurmyCV,
                AiApprovalStatus = applyForJob.AiApprovalStatus,
                MatchjobPercentage = applyForJob.MatchjobPercentage,
                AiApprovalStatusName = HelperMethods.GetAiApprovalStatusName(applyForJob.AiApprovalStatus)
            };
            return result;
        }

        /// <summary>
        /// Wraps GetCandidateDetails and adds one experience record when the
        /// Rec_DisplayGeneralQuestion configuration value converts to true. Otherwise
        /// EmployeeExperiance is left unset.
        /// </summary>
        public CandidateDetailsWithGeneralQuestionDataDto CandidateDetailsWithGeneralQuestion(int id, int recruitJobCode)
        {
            var model = new CandidateDetailsWithGeneralQuestionDataDto();
            model.RecruitEmployee = GetCandidateDetails(id, recruitJobCode);
            // The stored value goes through Convert.ToBoolean, so a null string gives false and
            // text other than true or false throws FormatException.
            var DisplayGeneralQuestionss = Convert.ToBoolean(_unitOfWork.ConfigParameterRepository.GetConfigParameterValueByKey(Convert.ToString("Rec_DisplayGeneralQuestion")));

            // questions about my experience
            if (DisplayGeneralQuestionss == true)
            {
                // The employee code is looked up again from the foreigner user code through the
                // job offer repository. It is used to filter the experiences list.
                var recruitEmployeeCode = _unitOfWork.JobOfferRepository.GetEmployeeCodeCodeByForeignerUserCode(id);
                // Experiences are filtered to this job and employee, and only the first match is
                // kept. Any further experience rows for the same job are not returned.
                var experiences = _unitOfWork.RecruitEmployeeDataRepository.GetRecruitEmployeeExperiances(recruitEmployeeCode)
                               .Where(p => p.RecruitJobCode == recruitJobCode && p.RecruitEmployeeCode == recruitEmployeeCode)
                               .Select(p => new RecruitEmployeeExperianceDto
                               {
                                   //Read Data
                                   RecruitEmployeeExperianceCode = p.RecruitEmployeeExperianceCode,
                                   RecruitEmployeeCode = p.RecruitEmployeeCode,
                                   PositionName = HeaderDataProperties.IsSecondLang ? p.PositionCodeNavigation.Arabic_Name : p.PositionCodeNavigation.Name,
                                   CompanyDomainName = HeaderDataProperties.IsSecondLang ? p.CompanyDomainCodeNavigation.Arabic_Name : p.CompanyDomainCodeNavigation.Name,
                                   CompanyName = p.CompanyName,
                                   JobDescription = p.JobDescription,
                                   CompanySizeCode = p.CompanySizeCode,
                                   CompanySize = HeaderDataProperties.IsSecondLang ? " من " + p.CompanySizeCodeNavigation.FromSize + " الى " + p.CompanySizeCodeNavigation.ToSize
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
                               }).FirstOrDefault();

                model.EmployeeExperiance = experiences;
            }

            return model;
        }

        /// <summary>
        /// Contacts and references are loaded by the candidate's own employee code.
        /// </summary>
        public CandidateDetailDto CandidateDetails(int id, int recruitJobCode)
        {
            // Reuses the general-question view, so the experience rule and the application-row
            // expectation of GetCandidateDetails apply here too.
            var details = CandidateDetailsWithGeneralQuestion(id, recruitJobCode);
            if (details == null)
                return null;
            var recruitEmployeeCode = details.RecruitEmployee?.RecruitEmployeeCode;

            var result = new CandidateDetailDto();
            result.EmployeeExperiance = details.EmployeeExperiance;
            result.RecruitEmployee = details.RecruitEmployee;
            // Without an employee code, both contacts and references fall back to empty lists, so
            // callers never see null collections.
            result.RecruitEmployeeContacts = (recruitEmployeeCode.HasValue)
                        ? _unitOfWork.RecruitEmployeeDataRepository.GetRecruitEmployeeContacts(recruitEmployeeCode.Value)
                        .Select(p => new RecruitEmployeeContactDto
                        {
                            RecruitEmployeeContactCode = p.RecruitEmployeeContactCode,
                            RecruitEmployeeCode = p.RecruitEmployeeCode,
                            ContactTypeName = HeaderDataProperties.IsSecondLang ? p.ContactTypeNavigation.Arabic_Name : p.ContactTypeNavigation.Name,
                            ContactValue = p.ContactValue,
                            IsDefault = p.IsDefault,
                            ContactTypeCode = p.ContactTypeCode
                        }).ToList() : new List<RecruitEmployeeContactDto>();

            result.RecruitEmployeeReferences = (recruitEmployeeCode.HasValue)
                            ? _unitOfWork.RecruitEmployeeDataRepository.GetRecruitEmployeeReferences(recruitEmployeeCode.Value)
                                .Select(p => new RecruitEmployeeReferenceDto
                                {
                                    RecruitEmployeeReferenceCode = p.RecruitEmployeeReferenceCode,
                                    RecruitEmployeeCode = p.RecruitEmployeeCode,
                                    ReferenceName = p.ReferenceName,
                                    PhoneNumber = p.PhoneNumber,
                                    JobDescription = p.JobDescription,
                                    Email = p.Email,
                                }).ToList() : new List<RecruitEmployeeReferenceDto>();
            return result;
        }

        /// <summary>
        /// Prepares an unsaved offer for the candidate and job. It carries the email template, the
        /// creation dates, the parameter rows prefilled from the latest previous offer, and the
        /// flags the form uses. IsEdit is always false and no JobOfferCode is set.
        /// </summary>
        public JobOfferDto GetJobOfferNew(int recruitJobCode, int foreignerUserCode, int actionBy)
        {
            // A job code that does not exist raises CustomException before any other lookup.
            var jobModel = _unitOfWork.RecruitJobRepository.GetById(recruitJobCode)
                            ?? throw new CustomException(RecruitmentCommonRes.NotExistdata);
            var recruitJob = _mapper.Map<RecruitJobDto>(jobModel);

            if (!string.IsNullOrEmpty(recruitJob.FilePath))
            {
                recruitJob.Content = SharedKernel.BLL.ExtensionMethods.ReadAttachment(
                    DAL.Recruitment.ApplicationContext.AppConfiguration.RecruitmentFolderRecruitJob, jobModel.RecruitJobCode,
                    DAL.Recruitment.ApplicationContext.AppConfiguration.StringRecruitFileFormatCode, jobModel.FilePath);
            }


            var parameters = _unitOfWork.RecruitJobOfferParameterRepository.GetAllQueryable()
                .Where(p => p.RecruitJobCode == recruitJobCode).Select(p => new RecruitJobOfferParameterDto()
                {
                    JobOfferParameterCode = p.JobOfferParameterCode,
                    Arabic_Name = p.JobOfferParameterNavigation.Arabic_Name,
                    Name = p.JobOfferParameterNavigation.Name,
                }).ToList();

            recruitJob.RecruitJobOfferParameters = parameters;

            // The email template is chosen by the send-offer template code together with the job's
            // general type and job type. Its subject and body become the draft's email fields.
            var mailtemplate = _unitOfWork.EmailTemplateLevelRepository.GetEmailTemplateByJobType(
               (int)EmailTemplateCodes.SendOfferForCndidate, recruitJob.GeneralTypeCode, recruitJob.JobTypeCode);

            // Dates are stored in the client's local time from GetClientDateTime. The Hijri date
            // is derived from that same value.
            var currentDateTime = GetClientDateTime(DateTime.UtcNow);

            var result = new JobOfferDto()
            {
                ForeignerUserCode = foreignerUserCode,
                RecruitJobCode = recruitJobCode,

                CreatedBy = actionBy,
                CreationDate = currentDateTime,
                CreationDateHijri = SharedKernel.Global.Helper.DateUtilities.ConvertDateToHijri(currentDateTime, (byte)Calendar.Hijri),

                EmailSubject = mailtemplate.Subject,
                EmailContent = mailtemplate.Body
            };

            var previousOffers = _unitOfWork.JobOfferRepository.GetJobOffer(recruitJobCode, foreignerUserCode);
            var mappedPreviousOffers = _mapper.Map<List<JobOfferDto>>(previousOffers);
            // The AddingJobOfferRequest configuration value decides how an approved previous offer
            // affects IsViewDetails, and it is copied into IsAddingJObOfferRequest.
            var AddingJobOfferRequest = Convert.ToBoolean(_unitOfWork.ConfigParameterRepository.GetConfigParameterValueByKey(Convert.ToString("AddingJobOfferRequest")));
            JobOfferDto lastOffer = null;
            if (mappedPreviousOffers?.Count > 0)
            {
                // LastOfferId points at the previous offer with the highest code; the new offer has
                // no JobOfferCode until it is saved. An all-null code set gives 0.
                result.LastOfferId = mappedPreviousOffers.Max(p => p.JobOfferCode) ?? 0;
                // Loads the full last offer with its details. GetOfferDetailsById raises
                // CustomException if that code is not found.
                lastOffer = GetOfferDetailsById(result.LastOfferId);
            }

            var jobOfferDetails = new List<JobOfferDetailDto>();
            // Detail rows follow the job's current parameters, not the last offer's rows. A
            // parameter missing from the last offer gets null values, and old values for dropped
            // parameters are not carried over.
            var offerParameters = GetJobOfferParameters(recruitJobCode);
            foreach (var jobOfferParameterModel in offerParameters)
            {
                jobOfferDetails.Add(new JobOfferDetailDto
                {
                    JobOfferParameterCode = jobOfferParameterModel.JobOfferParameterCode,
                    OrderNo = jobOfferParameterModel.StepNumber,
                    ParameterType = jobOfferParameterModel.ParameterType,
                    ParameterName = jobOfferParameterModel.Name,
                    ParameterNameAr = jobOfferParameterModel.Arabic_Name,
                    ParameterValue = lastOffer != null ? lastOffer.JobOfferDetails.Where(p => p.JobOfferParameterCode == jobOfferParameterModel.JobOfferParameterCode).Select(s => s.ParameterValue).FirstOrDefault() : null,
                    ParameterValue2 = lastOffer != null ? lastOffer.JobOfferDetails.Where(p => p.JobOfferParameterCode == jobOfferParameterModel.JobOfferParameterCode).Select(s => s.ParameterValue2).FirstOrDefault() : null,
                    ParameterValueEn = lastOffer != null ? lastOffer.JobOfferDetails.Where(p => p.JobOfferParameterCode == jobOfferParameterModel.JobOfferParameterCode).Select(s => s.ParameterValueEn).FirstOrDefault() : null,
                });
            }
            result.JobOfferDetails = jobOfferDetails;
            var candidateData = GetCandidateJobOfferData(recruitJobCode, foreignerUserCode);
            result.CandidateName = candidateData.CandidateName;
            result.CandidateEmail = candidateData.CandidateEmail;
            result.RecruitJobName = candidateData.RecruitJobName;
            // SerialNumber is set from GetMaxSerialNumber, the same value SaveJobOffer assigns
            // when the draft is saved.
            result.SerialNumber = candidateData.MaxSerialNumber;
            // IsViewDetails starts true whenever any previous offer exists. With
            // AddingJobOfferRequest on, an approved last offer turns it false and a pending one
            // keeps it true.
            result.IsViewDetails = mappedPreviousOffers.Count > 0;
            if (AddingJobOfferRequest && mappedPreviousOffers?.Count > 0)
            {
                result.IsViewDetails = lastOffer.OfferStatus != (byte)OfferStatus.ApprovedByCandidate;
            }
            if (lastOffer != null)
            {
                // A last offer refused by either side always ends with IsViewDetails false,
                // overriding both earlier settings. For example, with the flag off, a refused last
                // offer changes true to false.
                if (lastOffer.OfferStatus == (byte)OfferStatus.RefucedByRecruiter || lastOffer.OfferStatus == (byte)OfferStatus.RefucedByCandidate)
                {
                    result.IsViewDetails = false;
                }
            }
            result.IsEdit = false;
            result.IsAddingJObOfferRequest = AddingJobOfferRequest;
            return result;

        }

        /// <summary>
        /// Reshapes an offer for a workflow request: candidate name, Arabic name and phone from the
        /// foreigner user, plus the mapped details. It does not check for a missing offer before
        /// reading its fields.
        /// </summary>
        public WFJobOfferCustomDto GetJobOfferCustomForWFRequest(int jobOfferCode)
        {
            var model = _unitOfWork.JobOfferRepository.GetOfferDetailsById(jobOfferCode);

            return new WFJobOfferCustomDto
            {
                JobOfferCode = model.JobOfferCode,
                RecruitJobCode = model.RecruitJobCode,
                ForeignerUserCode = model.ForeignerUserCode,
                ForeignerArabic_Name = model.ForeignerUserNavigation.Arabic_Name,
                ForeignerName = model.ForeignerUserNavigation.Name,
                ForeignerPhoneNumber = model.ForeignerUserNavigation.PhoneNumber,
                JobOfferDetails = _mapper.Map<List<JobOfferDetailDto>>(model.JobOfferDetails)
            };
        }

        /// <summary>
        /// Saves an offer coming from a workflow. Ordering matters: the foreigner user is resolved
        /// first so that ForeignerUserCode on the DTO is filled before the offer uses it.
        /// </summary>
        public int AddJobOfferFromWF(WFJobOfferCustomDto model)
        {
            // This call commits the foreigner change on its own, separately from the offer's
            // Commit further down.
            AddForeignerUserIfNotExist(model);
            JobOffer obj;
            if (model.JobOfferCode.HasValue)
            {
                // The offer is loaded untracked and then passed to Edit with the new values. Only
                // the relation fields, modification stamps and details are overwritten.
                obj = _unitOfWork.JobOfferRepository.GetOfferByIdAsNoTracking(model.JobOfferCode.GetValueOrDefault());
                obj.ForeignerUserCode = model.ForeignerUserCode.GetValueOrDefault();
                obj.RecruitJobCode = model.RecruitJobCode;
                obj.ModificationDate = model.ActionDate;
                obj.ModificationDateHijri = SharedKernel.Global.Helper.DateUtilities.ConvertDateToHijri(model.ActionDate.GetValueOrDefault(), (byte)Calendar.Hijri);
                obj.ModifiedBy = model.ActionBy;

                // Every incoming detail is stamped with the offer's code before mapping, so the
                // replaced detail list belongs to this offer.
                model.JobOfferDetails.ForEach(p => p.JobOfferCode = model.JobOfferCode.GetValueOrDefault());
                obj.JobOfferDetails = _mapper.Map<List<JobOfferDetail>>(model.JobOfferDetails);
                _unitOfWork.JobOfferRepository.Edit(obj);
            }
            else
            {
                // A new workflow offer starts as Pending with SendEmail false, stamped with the
                // workflow's action user and date and its Hijri equivalent.
                obj = new JobOffer
                {
                    RecruitJobCode = model.RecruitJobCode,
                    ForeignerUserCode = model.ForeignerUserCode.GetValueOrDefault(),
                    CreatedBy = model.ActionBy,
                    CreationDate = model.ActionDate,
                    CreationDateHijri = SharedKernel.Global.Helper.DateUtilities.ConvertDateToHijri(model.ActionDate.GetValueOrDefault(), (byte)Calendar.Hijri),
                    SendEmail = false,
                    OfferStatus = (byte)OfferStatus.Pending,
                    JobOfferDetails = _mapper.Map<List<JobOfferDetail>>(model.JobOfferDetails)
                };

                // The serial number is fetched for the candidate and job pair, just as
                // SaveJobOffer does for offers saved from the form.
                obj.SerialNumber = _unitOfWork.JobOfferRepository.GetMaxSerialNumber(model.ForeignerUserCode.GetValueOrDefault(), model.RecruitJobCode);
                _unitOfWork.JobOfferRepository.Add(obj);
            }

            var result = _unitOfWork.Commit();
            // Writes the offer's code back into the DTO after Commit, as SaveJobOffer does.
            model.JobOfferCode = obj.JobOfferCode;
            return result;
        }

        /// <summary>
        /// Finds or creates the foreigner user for a workflow request and leaves its code in
        /// model.ForeignerUserCode. Only users flagged IsFromWFRequest are searched. The two
        /// WhereIf calls are keyed on whether the DTO already carries a code: when it does, the
        /// code is the key; otherwise the phone number is.
        /// </summary>
        public void AddForeignerUserIfNotExist(WFJobOfferCustomDto model)
        {
            // handle general update name , arabic name , phone number
            var currentForeigner = _unitOfWork.ForeignerUsersRepository.GetAllQueryable().Where(p => p.IsFromWFRequest)
                                   .WhereIf(model.ForeignerUserCode.HasValue, p => p.ForeignerUserCode == model.ForeignerUserCode.GetValueOrDefault())
                                   .WhereIf(!model.ForeignerUserCode.HasValue, p => p.PhoneNumber == model.ForeignerPhoneNumber)
                                   .FirstOrDefault();
            if (currentForeigner != null)
            {
                // update
                currentForeigner = _unitOfWork.ForeignerUsersRepository.GetById(currentForeigner.ForeignerUserCode);
                currentForeigner.IsFromWFRequest = true;
                currentForeigner.Name = model.ForeignerName;
                currentForeigner.Arabic_Name = model.ForeignerArabic_Name;
                currentForeigner.PhoneNumber = model.ForeignerPhoneNumber;
                // UserName is the name cut to at most 20 characters. A 25-character name keeps its
                // first 20, and a null name leaves UserName null.
                currentForeigner.UserName = model.ForeignerName?.Length > 20 ? model.ForeignerName.Substring(0, 20) : model.ForeignerName;
                _unitOfWork.ForeignerUsersRepository.Edit(currentForeigner);
                // Commits immediately so the code is final before AddJobOfferFromWF builds the
                // offer.
                _unitOfWork.Commit();
                model.ForeignerUserCode = currentForeigner.ForeignerUserCode;

            }
            else
            {
                // add
                var foreignerUser = new DAL.Recruitment.Entities.ForeignerUser
                {
                    UserName = model.ForeignerName?.Length > 20 ? model.ForeignerName.Substring(0, 20) : model.ForeignerName,
                    Password = string.Empty,
                    Email = string.Empty,
                    IsActive = false,
                    ApproveTermsAndConditions = false,
                    IsOffline = true,
                    Name = model.ForeignerName,
                    Arabic_Name = model.ForeignerArabic_Name,
                    PhoneNumber = model.ForeignerPhoneNumber,
                    IsFromWFRequest = true,
                };
                _unitOfWork.ForeignerUsersRepository.Add(foreignerUser);
                _unitOfWork.Commit();
                // Writes the foreigner's code back to the request DTO after the commit, so
                // AddJobOfferFromWF uses it for the offer.
                model.ForeignerUserCode = foreignerUser.ForeignerUserCode;
            }

        }
    }
}
