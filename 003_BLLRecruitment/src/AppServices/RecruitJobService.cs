/*
 * Serves recruitment job postings through a unit of work and AutoMapper. It lists, pages, searches
 * and loads jobs as DTOs. It saves and removes jobs together with an attachment file kept in a
 * configured folder. It also maintains per-job child lists: online display columns, interview
 * stages and required document types. Each write becomes durable only at the unit of work's Commit
 * call, and display texts pick Arabic_Name or Name depending on HeaderDataProperties.IsSecondLang.
 */
using AutoMapper;
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using DAL.Recruitment.Entities;
using Models.Recruitment;
using Models.Recruitment.Resource;
using SharedKernel.BLL;
using SharedKernel.Global.Dto;
using SharedKernel.Recruitment;
using DALTATO.Exceptions;
using DALTATO.ExtensionMethods.Paging;
using System.Linq.Expressions;
using ApplicationContext = DAL.Recruitment.ApplicationContext;

namespace BLL.Recruitment.AppServices
{
    /// <summary>
    /// Implements ILogData through the LogData property. It holds no state beyond its two injected
    /// dependencies and that property.
    /// </summary>
    public class RecruitJobService : IRecruitJobService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;


        /// <summary>
        /// Set by the caller and copied onto the unit of work at the start of Remove, Save and
        /// SaveFieldsDisplayOnline. If it is left null, those writes pass null on.
        /// </summary>
        public LogData LogData { get; set; }

        public RecruitJobService(IUnitOfWork unitOfWork
            , IMapper mapper)
        {
            this._unitOfWork = unitOfWork;
            this._mapper = mapper;
        }




        /// <summary>
        /// Treats an empty table as an error. When the repository returns null or no rows, it
        /// throws CustomException with NotExistdata instead of returning an empty list.
        /// </summary>
        public IList<RecruitJobDto> GetAll()
        {
            var allEntity = _unitOfWork.RecruitJobRepository.GetAll();
            if (allEntity == null || !allEntity.Any())
            {
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            }
            return _mapper.Map<IList<RecruitJobDto>>(allEntity);
        }




        /// <summary>
        /// Pages every job using only the request's PagingRequest and ignores any other search
        /// fields. A null result or a page with no items throws NotExistdata rather than returning
        /// an empty page.
        /// </summary>
        public PagingResult<RecruitJobDto> GetAllSearch(QuickSearchDto search)
        {
            var allEntity = _unitOfWork.RecruitJobRepository.GetAllQueryable().ToPagingResult(search.PagingRequest);
            if (allEntity == null || allEntity.Items == null || !allEntity.Items.Any())
            {
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            }
            return _mapper.Map<PagingResult<RecruitJobDto>>(allEntity);
        }

        /// <summary>
        /// A missing id throws NotExistdata. The attachment content is read only when the mapped
        /// FilePath is non-empty, using the job folder, the job code formatted by
        /// StringRecruitFileFormatCode and the stored file name.
        /// </summary>
        public RecruitJobDto GetById(int id)
        {
            RecruitJob entity = _unitOfWork.RecruitJobRepository.GetById(id) ?? throw new CustomException(RecruitmentCommonRes.NotExistdata);
            RecruitJobDto recruitJobDto = _mapper.Map<RecruitJobDto>(entity);

            if (!string.IsNullOrEmpty(recruitJobDto.FilePath))
            {
                recruitJobDto.Content = SharedKernel.BLL.ExtensionMethods.ReadAttachment(
                     ApplicationContext.AppConfiguration.RecruitmentFolderRecruitJob,
                     entity.RecruitJobCode,
                     ApplicationContext.AppConfiguration.StringRecruitFileFormatCode,
                     entity.FilePath);
            }
            // Offer parameters are queried separately and projected with their navigation names,
            // then assigned over whatever the mapper put into RecruitJobOfferParameters. A job
            // with none gets an empty list.
            var recruitJobOfferParameter = _unitOfWork.RecruitJobOfferParameterRepository.GetAllQueryable()
                .Where(p => p.RecruitJobCode == id)
                .Select(p => new RecruitJobOfferParameterDto
                {
                    JobOfferParameterCode = p.JobOfferParameterCode,
                    Arabic_Name = p.JobOfferParameterNavigation.Arabic_Name,
                    Name = p.JobOfferParameterNavigation.Name
                }).ToList();
            recruitJobDto.RecruitJobOfferParameters = recruitJobOfferParameter;

            return recruitJobDto;

        }

        /// <summary>
        /// Returns null rather than throwing when the id does not exist, because FirstOrDefault
        /// yields null.
        /// </summary>
        public RecruitJobDetailsDto GetJobDetails(int id)
        {
            // WorkSiteName joins country, city and address with " - ", so country A, city B and
            // address C give "A - B - C". In the second language the plain JobDescription is used.
            // Otherwise JobDescriptionEn is used, falling back to JobDescription when it is null.
            // A null Negotiable is reported as false.
            var result = _unitOfWork.RecruitJobRepository.GetAllQueryable()
                .Where(p => p.RecruitJobCode == id)
                .Select(p => new RecruitJobDetailsDto
                {
                    RecruitJobCode = p.RecruitJobCode,
                    JobCategoryName = HeaderDataProperties.IsSecondLang ? p.JobCategoryNavigation.Arabic_Name : p.JobCategoryNavigation.Name,
                    JobRoleName = HeaderDataProperties.IsSecondLang ? p.JobRoleNavigation.Arabic_Name : p.JobRoleNavigation.Name,
                    JobTypeName = HeaderDataProperties.IsSecondLang ? p.JobTypeNavigation.Arabic_Name : p.JobTypeNavigation.Name,
                    PositionName = HeaderDataProperties.IsSecondLang ? p.PositionNavigation.Arabic_Name : p.PositionNavigation.Name,
                    ContractName = HeaderDataProperties.IsSecondLang ? p.ContractNavigation.Arabic_Name : p.ContractNavigation.Name,
                    WorkSiteName = (HeaderDataProperties.IsSecondLang ? p.WorkSiteNavigation.CountryNavigation.Arabic_Name : p.WorkSiteNavigation.CountryNavigation.Name) + " - " + (HeaderDataProperties.IsSecondLang ? p.WorkSiteNavigation.CityNavigation.Arabic_Name : p.WorkSiteNavigation.CityNavigation.Name) + " - " + p.WorkSiteNavigation.WorkSiteAddress,
                    GenderCode = p.GenderCode,
                    ConstantJobLocation = p.ConstantJobLocation,
                    InternalJob = p.InternalJob,
                    MinWorkingHours = p.MinWorkingHours,
                    MaxWorkingHours = p.MaxWorkingHours,
                    JobSalaryFrom = p.JobSalaryFrom,
                    JobSalaryTo = p.JobSalaryTo,
                    LastApplayDate = p.LastApplayDate,
                    JobDescription = HeaderDataProperties.IsSecondLang ? p.JobDescription :
                    p.JobDescriptionEn == null ? p.JobDescription : p.JobDescriptionEn,
                    Negotiable = p.Negotiable ?? false,
                    AvailablePositions = p.AvailablePositions,
                    FilePath = p.FilePath,
                    PositionCode = p.PositionCode,
                    FromExperience = p.FromExperience,
                    ToExperience = p.ToExperience
                }).FirstOrDefault();

            return result;
        }

        /// <summary>
        /// Order matters. The candidate check runs before anything is loaded, so a job with
        /// candidates throws MsgDeleteJobError without touching the unit of work. A job that does
        /// not exist throws NotExistdata.
        /// </summary>
        public int Remove(int id)
        {
            // فرص تم تقديم طلبات توظيف عليها لا يمكن حذفها
            if (_unitOfWork.RecruitJobRepository.CheckJobHaveCandidates(id))
            {
                throw new CustomException(RecruitmentCommonRes.MsgDeleteJobError);
            }
            _unitOfWork.LogData = LogData;
            RecruitJob entity = _unitOfWork.RecruitJobRepository.GetById(id) ?? throw new CustomException(RecruitmentCommonRes.NotExistdata);
            // Removal is only staged here. The attachment file is deleted in the next step, before
            // Commit writes the row deletion, and Commit's result is returned.
            _unitOfWork.RecruitJobRepository.Remove(entity);

            SharedKernel.BLL.ExtensionMethods.RemoveAttachment(ApplicationContext.AppConfiguration.RecruitmentFolderRecruitJob,
                entity.RecruitJobCode, ApplicationContext.AppConfiguration.StringRecruitFileFormatCode, entity.FilePath);

            return _unitOfWork.Commit();
        }


        /// <summary>
        /// Handles insert when id is 0 and update for any other id. Validation runs first and can
        /// throw. Status and IsActive are set to 1 and true on every save, overriding the incoming
        /// values.
        /// </summary>
        public int Save(RecruitJobDto model, int id = 0)
        {
            RecruitJobValidation(model);
            model.Status = 1;
            model.IsActive = true;

            _unitOfWork.LogData = LogData;
            // On update, every branch row is stamped with the job id, so the mapped child rows
            // point at the job being edited.
            if (id != 0 && model.RecruitJobBranchs != null && model.RecruitJobBranchs.Count > 0)
            {
                model.RecruitJobBranchs.ForEach(p => p.RecruitJobCode = id);
            }

            var entity = _mapper.Map<RecruitJobDto, RecruitJob>(model);

            // Only the audit pair that matches the operation is copied: creation fields on insert,
            // modification fields on update.
            if (id == 0)
            {
                entity.CreatedBy = model.CreatedBy;
                entity.CreationDate = model.CreationDate;
                _unitOfWork.RecruitJobRepository.Add(entity);
            }
            else
            {
                entity.RecruitJobCode = id;
                entity.ModifiedBy = model.ModifiedBy;
                entity.ModificationDate = model.ModificationDate;
                _unitOfWork.RecruitJobRepository.Edit(id, entity);


            }
            // The job code is copied back from the entity only after Commit, so the attachment is
            // filed under the code the saved row carries. A null Content skips the file save
            // entirely.
            int res = _unitOfWork.Commit();

            model.RecruitJobCode = entity.RecruitJobCode;
            if (model.Content != null)
                SharedKernel.BLL.ExtensionMethods.SaveAttachement(ApplicationContext.AppConfiguration.RecruitmentFolderRecruitJob
                    , model.RecruitJobCode.GetValueOrDefault(), ApplicationContext.AppConfiguration.StringRecruitFileFormatCode, model.Content, model.FilePath);

            return res;
        }




        /// <summary>
        /// Writes model.Content under FilePath in the job folder, through a LocalStorageManagement
        /// bound to that same folder.
        /// </summary>
        void SaveAttachementFile(RecruitJobDto model)
        {
            LocalStorageManagement fileManager = new LocalStorageManagement(ApplicationContext.AppConfiguration.RecruitmentFolderRecruitJob);
            fileManager.SaveFile(ApplicationContext.AppConfiguration.RecruitmentFolderRecruitJob, model.Content, model.FilePath);
        }

        /// <summary>
        /// Deletes the job's file through LocalStorageManagement. It passes the job code formatted
        /// with StringRecruitFileFormatCode alongside the stored file path.
        /// </summary>
        void RemoveAttachment(RecruitJob entity)
        {
            LocalStorageManagement fileManager = new LocalStorageManagement(ApplicationContext.AppConfiguration.RecruitmentFolderRecruitJob);
            fileManager.DeleteFile(ApplicationContext.AppConfiguration.RecruitmentFolderRecruitJob,
                entity.RecruitJobCode.ToString(ApplicationContext.AppConfiguration.StringRecruitFileFormatCode), entity.FilePath);
        }


        /// <summary>
        /// Decides insert by whether the model carries a RecruitJobCode, not by the id Save
        /// received. On insert, it throws ThisPositionStillActive when the repository reports an
        /// active job for the same position, category and work site as of CreationDate (the default
        /// DateTime when null). It then overwrites RecruitJobQuestions with the position's default
        /// question templates, discarding any questions the caller sent. Models that carry a code
        /// pass with no checks.
        /// </summary>
        private void RecruitJobValidation(RecruitJobDto model)
        {
            bool isInsert = !model.RecruitJobCode.HasValue;

            if (isInsert)
            {
                bool positionInActive = _unitOfWork.RecruitJobRepository.IsRecuritJobActive(model.PositionCode, model.JobCategoryCode, model.WorkSiteCode, model.CreationDate.GetValueOrDefault());

                if (positionInActive)
                {
                    throw new CustomException(RecruitmentCommonRes.ThisPositionStillActive);
                }
                var defaultQuestions = _unitOfWork.QuestionTemplateRepository.GetDefaultQuestionsForJob(model.PositionCode)
                    .Select(p => new RecruitJobQuestionDto
                    {
                        QuestionTemplateCode = p.QuestionTemplateCode,
                        QuestionGrade = p.QuestionGrade,
                        QuestionTypeCode = p.QuestionTypeCode,
                        QuestionKind = p.QuestionKind
                    }).ToList();
                model.RecruitJobQuestions = defaultQuestions;
            }
        }


        /// <summary>
        /// Builds one query for the listing screen. In advanced mode each filter applies only when
        /// its field is non-null, so all-null filters return every job. In quick mode the text
        /// filter applies only when the text is non-empty, so empty text also returns every job.
        /// Projection and paging run last, on the filtered query.
        /// </summary>
        public PagingResult<RecruitJobDto> GetRecruitJobDetial(RecruitJobSearch search)
        {
            IQueryable<RecruitJob> query = _unitOfWork.RecruitJobRepository.GetRecruitJobDetialAsQueryable();

            if (!search.IsQuickSearch)
            {
                query = query.Where(p => search.SrchJobCategoryCode == null || p.JobCategoryCode == search.SrchJobCategoryCode)
                    .Where(p => search.SrchPositionCode == null || p.PositionCode == search.SrchPositionCode)
                    .Where(p => search.SrchJobRoleCode == null || p.JobRoleCode == search.SrchJobRoleCode)
                    .Where(p => search.SrchWorkSiteCode == null || p.WorkSiteCode == search.SrchWorkSiteCode)
                    .AsQueryable();
            }
            else if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                query = ApplayQuickSearch(search, query);
            }

            // WorkSiteName here is the work site's own name, unlike the country, city and address
            // text built in GetJobDetails.
            var result = query.Select(p => new RecruitJobDto
            {
                RecruitJobCode = p.RecruitJobCode,
                JobCategoryCode = p.JobCategoryCode,
                JobCategoryName = HeaderDataProperties.IsSecondLang ? p.JobCategoryNavigation.Arabic_Name : p.JobCategoryNavigation.Name,
                PositionName = HeaderDataProperties.IsSecondLang ? p.PositionNavigation.Arabic_Name : p.PositionNavigation.Name,
                ContractCode = p.ContractCode,
                WorkSiteName = HeaderDataProperties.IsSecondLang ? p.WorkSiteNavigation.Arabic_Name : p.WorkSiteNavigation.Name,
                GenderCode = p.GenderCode,
                OnlineStatus = p.OnlineStatus,
                ShowConditionJob = p.ShowConditionJob,
                CreationDate = p.CreationDate
            });


            return result.ToPagingResult(search.PagingRequest);

        }

        /// <summary>
        /// Keeps a job when the search text occurs in the Arabic or English name of its position,
        /// job category or work site. A match in any one of the six fields is enough.
        /// </summary>
        private IQueryable<RecruitJob> ApplayQuickSearch(RecruitJobSearch search, IQueryable<RecruitJob> lstEntities)
        {

            lstEntities = lstEntities.Where(p => p.PositionNavigation.Arabic_Name.Contains(search.SrchQuickSearch)
            || p.PositionNavigation.Name.Contains(search.SrchQuickSearch)
            || p.JobCategoryNavigation.Name.Contains(search.SrchQuickSearch)
            || p.JobCategoryNavigation.Arabic_Name.Contains(search.SrchQuickSearch)
            || p.WorkSiteNavigation.Name.Contains(search.SrchQuickSearch)
            || p.WorkSiteNavigation.Arabic_Name.Contains(search.SrchQuickSearch))
                .AsQueryable();
            return lstEntities;
        }


        public List<ApplyForJobDto> GetApplyForJobListByRecruitJobCode(int recruitJobCode)
        {
            // Mapping only: the repository picks the applications, and the result keeps its order
            // and count.
            List<ApplyForJob> lstApplyForJobs = _unitOfWork.ApplyForJobsRepository.GetApplyForJobListByRecruitJobCode(recruitJobCode);

            return _mapper.Map<List<ApplyForJobDto>>(lstApplyForJobs);
        }

        /// <summary>
        /// The repository stages the change and Commit persists it, with its result returned.
        /// LogData is not copied to the unit of work here.
        /// </summary>
        public int PublishOnline(int recruitJobCode)
        {
            _unitOfWork.RecruitJobRepository.PublishOnline(recruitJobCode);

            return _unitOfWork.Commit();

        }


        public string GetRecruitJobPositionName(int recruitJobCode)
        {
            // Throws NotExistdata when the job is missing. The name then comes from the
            // PositionNavigation of the returned job, in the language chosen by IsSecondLang.
            var recruitJob = _unitOfWork.RecruitJobRepository.GetRecruitJobWithPosition(recruitJobCode) ?? throw new CustomException(RecruitmentCommonRes.NotExistdata);

            return HeaderDataProperties.IsSecondLang ? recruitJob.PositionNavigation.Arabic_Name : recruitJob.PositionNavigation.Name;
        }

        public List<RecruitJobOnlineColumnDto> GetRecruitJobOnlineColumns(int recruitJobCode)
        {
            //  get RecruitJobOnlineColumn
            List<RecruitJobOnlineColumnDto> lstRecruitJobOnlineColumnDto = _unitOfWork.RecruitJobRepository.GetRecruitJobOnlineColumnWithNavigations(recruitJobCode)
                .Select(p => new RecruitJobOnlineColumnDto
                {
                    RecruitColumnCode = p.RecruitColumnCode,
                    RecruitColumnName = HeaderDataProperties.IsSecondLang ? p.ShowOnlineRecruitColumnNavigation.Arabic_Name : p.ShowOnlineRecruitColumnNavigation.Name,
                    RecruitJobCode = recruitJobCode,
                    IsOnline = p.IsOnline,
                    ShowConditionJob = p.Rec_RecruitJobNavigation.ShowConditionJob,
                    RecruitJobOnlineColumnCode = p.RecruitJobOnlineColumnCode
                }).ToList();

            // Merges two sources. The saved column settings come first with their real IsOnline
            // flags. Their codes are passed to GetShowOnlineRecruitColumns, and whatever that
            // returns is appended with IsOnline false and no RecruitJobOnlineColumnCode.
            List<int> lstRecruitColumnCode = lstRecruitJobOnlineColumnDto.Select(x => x.RecruitColumnCode).ToList();
            List<RecruitJobOnlineColumnDto> lstShowOnlineRecruitColumn = _unitOfWork.RecruitJobRepository.GetShowOnlineRecruitColumns(lstRecruitColumnCode)
                .Select(p => new RecruitJobOnlineColumnDto
                {
                    RecruitColumnCode = p.RecruitColumnCode,
                    RecruitColumnName = HeaderDataProperties.IsSecondLang ? p.Arabic_Name : p.Name,
                    RecruitJobCode = recruitJobCode,
                    IsOnline = false
                }).ToList();
            lstRecruitJobOnlineColumnDto.AddRange(lstShowOnlineRecruitColumn);

            return lstRecruitJobOnlineColumnDto;

        }

        /// <summary>
        /// Replaces the job's column settings wholesale: every existing row for the job is removed
        /// and the given list is inserted, in one Commit. The job code is taken from the first
        /// element only, so all elements are treated as belonging to that job. An empty list throws
        /// ArgumentOutOfRangeException from the indexer.
        /// </summary>
        public int SaveFieldsDisplayOnline(List<RecruitJobOnlineColumnDto> lstRecruitJobOnlineColumn)
        {
            _unitOfWork.LogData = LogData;
            var recruitJobCode = lstRecruitJobOnlineColumn[0].RecruitJobCode;

            List<RecruitJobOnlineColumn> lstOldRecruitJobOnlineColumn = _unitOfWork.RecruitJobOnlineColumnRepository.GetAllQueryable()
                .Where(x => x.RecruitJobCode == recruitJobCode).ToList();

            _unitOfWork.RecruitJobOnlineColumnRepository.RemoveRange(lstOldRecruitJobOnlineColumn);

            List<RecruitJobOnlineColumn> lstNewRecruitJobOnlineColumn = _mapper.Map<List<RecruitJobOnlineColumnDto>, List<RecruitJobOnlineColumn>>(lstRecruitJobOnlineColumn);

            _unitOfWork.RecruitJobOnlineColumnRepository.AddRange(lstNewRecruitJobOnlineColumn);

            return _unitOfWork.Commit();
        }

        public List<RecruitJobListDto> GetOnlineJobs()
        {
            // The language flag is read once into a local before the query runs.
            bool isArabicLang = HeaderDataProperties.IsSecondLang;

            // Each job's MaxTotalGrade is fetched through RecruitJobQuestionRepository, once per
            // job, inside the projection. When a last apply date is set, PositionName is the name,
            // then " - ", then the date in yyyy-MM-dd form. Without a date it is the bare name in
            // the chosen language.
            return _unitOfWork.RecruitJobRepository.GetOnlineJobs()
                .Select(p => new RecruitJobListDto
                {
                    RecruitJobCode = p.RecruitJobCode,
                    MaxTotalGrade = _unitOfWork.RecruitJobQuestionRepository.GetMaxTotalGrade(p.RecruitJobCode),
                    PositionName = p.LastApplayDate.HasValue ? isArabicLang
                    ? string.Format("{0} - {1:yyyy-MM-dd}", p.PositionNavigation.Arabic_Name, p.LastApplayDate.GetValueOrDefault())
                    : string.Format("{0} - {1:yyyy-MM-dd}", p.PositionNavigation.Name, p.LastApplayDate.GetValueOrDefault())
                    : isArabicLang ? p.PositionNavigation.Arabic_Name : p.PositionNavigation.Name
                }).ToList();

        }

        /// <summary>
        /// Lists every foreign user with both name columns, leaving the language choice to the
        /// caller.
        /// </summary>
        public List<ForeignerUserListDto> GetForeignerUser()
        {
            return _unitOfWork.ForeignerUsersRepository.GetAllQueryable()
                .Select(x => new ForeignerUserListDto
                {
                    ForeignerUserCode = x.ForeignerUserCode,
                    Arabic_Name = x.Arabic_Name,
                    Name = x.Name,
                }).ToList();
        }

        /// <summary>
        /// Works in two steps. It first collects the foreign user codes that applied to the job,
        /// then loads those users by that code list before mapping them.
        /// </summary>
        public List<ForeignerUserListDto> GetForeignerUserByRecruitJobCode(int recruitJobCode)
        {
            var codelist = _unitOfWork.ApplyForJobsRepository.GetForeignerUserByRecruitJobCode(recruitJobCode);
            var lstForeignerUser = _unitOfWork.ForeignerUsersRepository.GetByForeignerUserCodeList(codelist);
            return _mapper.Map<List<ForeignerUserListDto>>(lstForeignerUser);
        }

        public ForeignerUserOutPutDto GetForeignerUserByCode(int foreignerUserCode)
        {
            var foreignerUser = _unitOfWork.ForeignerUsersRepository.GetForeignerById(foreignerUserCode);
            return _mapper.Map<ForeignerUserOutPutDto>(foreignerUser);
        }


        /// <summary>
        /// Combines a foreign user's mapped profile with the candidate record found for the same
        /// user code into one response object. Each part is looked up and mapped independently.
        /// </summary>
        public ApiForeignerUserAndCandidatesCustom GetForeignerUserAndDetailsById(int foreignerUserCode)
        {
            var apiFgnrUserAndCandidatesCustm = new ApiForeignerUserAndCandidatesCustom();
            var foreignerUser = _unitOfWork.ForeignerUsersRepository.GetForeignerById(foreignerUserCode);
            apiFgnrUserAndCandidatesCustm.ForeignerUserNavigation = _mapper.Map<ForeignerUserOutPutDto>(foreignerUser);
            var lstCandidate = _unitOfWork.RecruitEmployeeRepository.GetCandidateByForeignerUserCode(foreignerUserCode);
            apiFgnrUserAndCandidatesCustm.RecruitEmployeeNavigation = _mapper.Map<RecruitEmployeeDto>(lstCandidate);
            return apiFgnrUserAndCandidatesCustm;
        }

        /// <summary>
        /// Returns the interview stages recorded for this user on this job. Each entry carries the
        /// language-chosen stage name plus both raw names.
        /// </summary>
        public List<ForeignerJobStagesDto> GetForeignerJobStage(int recruitJobCode, int foreignerUserCode)
        {
            return _unitOfWork.ForeignerJobStagesRepository.GetForeignerJobStageForRecJob(recruitJobCode, foreignerUserCode)
                .Select(p => new ForeignerJobStagesDto
                {
                    PersonalInterviewStageCode = p.PersonalInterviewStageCode,
                    PersonalInterviewStageName = HeaderDataProperties.IsSecondLang ? p.PersonalInterviewStageNavigation.Arabic_Name : p.PersonalInterviewStageNavigation.Name,
                    Name = p.PersonalInterviewStageNavigation.Name,
                    Arabic_Name = p.PersonalInterviewStageNavigation.Arabic_Name
                }).ToList();
        }

        public List<ForeignerUserDto> GetForeignerJobStage()
        {
            var foreignerId = _unitOfWork.ForeignerJobStagesRepository.GetHashCode();
            return _mapper.Map<List<ForeignerUserDto>>(foreignerId);
        }

        /// <summary>
        /// Delegates the check to the repository with no further logic.
        /// </summary>
        public bool IsRecJobSubmitedInApplyForJob(int recruitJobCode)
        {
            return _unitOfWork.RecruitJobRepository.IsRecJobSubmitedInApplyForJob(recruitJobCode);
        }

        public ApplyForJobDto GetApplyForJobById(int applyJobCode)
        {
            // Throws NotExistdata for an unknown application code instead of mapping null.
            var applyForJob = _unitOfWork.ApplyForJobsRepository.GetById(applyJobCode) ?? throw new CustomException(RecruitmentCommonRes.NotExistdata);
            return _mapper.Map<ApplyForJobDto>(applyForJob);
        }

        public List<string> GetRecruitJobPositionCodeList(int recruitJobCode)
        {
            return _unitOfWork.RecruitJobRepository.GetRecruitJobPositionCodeList(recruitJobCode);
        }
        /// <summary>
        /// Joins the job's country names, chosen by language, with " - ". Two countries A and B
        /// give "A - B", and no countries give an empty string.
        /// </summary>
        public string GetRecruitJobCountry(int recruitJobCode)
        {
            var countryDtos = _unitOfWork.RecruitJobRepository.GetRecruitJobCountry(recruitJobCode)
             .Select(c => new CountryDto
             {
                 Name = HeaderDataProperties.IsSecondLang ? c.Arabic_Name : c.Name
             })
             .ToList();

            return string.Join(" - ", countryDtos.Select(c => c.Name));
        }

        /// <summary>
        /// Same joining rule as GetRecruitJobCountry, applied to the names of the job's education
        /// statuses.
        /// </summary>
        public string GetRecruitJobEducations(int recruitJobCode)
        {
            var educationStatus = _unitOfWork.RecruitJobRepository.GetRecruitJobEducations(recruitJobCode)
                .Select(x => HeaderDataProperties.IsSecondLang ? x.EducationStatuNavigation.Arabic_Name : x.EducationStatuNavigation.Name)
                .ToList();

            return string.Join(" - ", educationStatus);
        }
        /// <summary>
        /// Same joining rule again, applied to the job's nationality names.
        /// </summary>
        public string GetRecruitJobNationalities(int recruitJobCode)
        {
            var siteList = _unitOfWork.RecruitJobRepository.GetRecruitJobNationalities(recruitJobCode)
                .Select(x => HeaderDataProperties.IsSecondLang ? x.NationalityNavigation.Arabic_Name : x.NationalityNavigation.Name)
                .ToList();

            return string.Join(" - ", siteList);
        }


        /// <summary>
        /// Returns every interview stage and marks those attached to the job. A null job code uses
        /// an empty stage list, so all stages come back unselected with RecruitJobCode 0 and
        /// StepNumber 0.
        /// </summary>
        public List<RecruitJobStagesDto> GetPersonalInterviewStagesRecJob(int? recruitJobCode)
        {
            var jobStages = recruitJobCode == null ? new List<RecruitJobStages>() : _unitOfWork.RecruitJobStagesRepository.GetRecruitJobStagesByJobCode(recruitJobCode.Value);
            // Sorting puts selected stages first in StepNumber order, then the unselected ones.
            // For example, selected A at step 2, selected B at step 1 and unselected C come out as
            // B, A, C.
            return _unitOfWork.PersonalInterviewStagesRepository.GetAll().Select(stage =>
            {
                var jobStage = jobStages.FirstOrDefault(x => x.PersonalInterviewStageCode == stage.PersonalInterviewStageCode);
                // UserCodeResponsibleInterview is a comma-separated list parsed into ints, so
                // "3,7" becomes [3, 7]. A non-numeric or empty part makes int.Parse throw
                // FormatException.
                return new RecruitJobStagesDto()
                {
                    RecruitJobStageCode = jobStage?.RecruitJobStageCode,
                    RecruitJobCode = recruitJobCode ?? 0,
                    PersonalInterviewStageCode = stage.PersonalInterviewStageCode,
                    StepNumber = jobStage?.StepNumber ?? 0,
                    UserCodeResponsibleInterview = jobStage?.UserCodeResponsibleInterview,
                    UserCodeResponsibleList = string.IsNullOrEmpty(jobStage?.UserCodeResponsibleInterview) ? new List<int>() : jobStage.UserCodeResponsibleInterview.Split(',').Select(int.Parse).ToList(),
                    IsSelected = jobStage != null,
                    PersonalInterviewStageName = HeaderDataProperties.IsSecondLang ? stage.Arabic_Name : stage.Name
                };
            }).OrderByDescending(x => x.IsSelected).ThenBy(x => x.StepNumber).ToList();
        }

        /// <summary>
        /// Returns all document types, with IsSelected true for those linked to the job. The linked
        /// codes are loaded into a list first and then matched inside the projection.
        /// </summary>
        public List<JobDocumentsTypesDto> GetRecruitJobDocumentTypes(int recruitJobCode)
        {
            var selectedIds = _unitOfWork.RecruitJobDocumentTypeRepository.GetAllQueryable().Where(x => x.RecruitJobCode == recruitJobCode).Select(x => x.DocumentTypeCode).ToList();
            return _unitOfWork.DocumentsTypesRepository.GetAllQueryable().Select(x => new JobDocumentsTypesDto()
            {
                DocumentTypeCode = x.DocumentTypeCode,
                Name = x.Name,
                Arabic_Name = x.Arabic_Name,
                IsSelected = selectedIds.Contains(x.DocumentTypeCode)
            }).ToList();
        }

        /// <summary>
        /// Replaces the job's document types: old links are removed and one row is added per array
        /// element, all in one Commit. A null or empty array just clears them, and a repeated id
        /// adds a repeated row. The commit result is discarded, and LogData is not copied to the
        /// unit of work.
        /// </summary>
        public void SaveJobDocumentTypes(int recruitJobCode, int[] selectedIds)
        {
            var oldItems = _unitOfWork.RecruitJobDocumentTypeRepository.GetAllQueryable().Where(x => x.RecruitJobCode == recruitJobCode).ToList();
            _unitOfWork.RecruitJobDocumentTypeRepository.RemoveRange(oldItems);
            if (selectedIds != null && selectedIds.Count() > 0)
            {
                foreach (int item in selectedIds)
                {
                    _unitOfWork.RecruitJobDocumentTypeRepository.Add(new RecruitJobDocumentType()
                    {
                        RecruitJobCode = recruitJobCode,
                        DocumentTypeCode = item,
                    });
                }
            }
            _unitOfWork.Commit();
        }
    }
}
