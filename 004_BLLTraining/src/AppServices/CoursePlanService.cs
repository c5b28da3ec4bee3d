/*
 * Manages course plans through the unit of work: reads map DAL entities to grid or detail DTOs
 * with AutoMapper, and writes stage changes on the repository and finish with one Commit. Each
 * write first hands the caller-set LogData to the unit of work, so callers set LogData (and
 * SendMailData before a status change) beforehand. Save stamps the plan key on the child rows when
 * editing and writes the committed key back into the model. ChangeCoursePlanStatus guards each
 * move: a plan with registrations cannot go back to Pending, publishing is refused after the
 * publish deadline and mails the matched employees, and Closed is applied without checks.
 */
using AutoMapper;
using BLL.Training._IAppServices;
using BLL.Training.Helper;
using DAL.Training;
using DAL.Training.ApplicationContext;
using DAL.Training.Model;
using Models.Training;
using Models.Training.Resource;
using SharedKernel.BLL;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Log;
using SharedKernel.Global.SendEmailSetting;
using SharedKernel.Training;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Exceptions;

namespace BLL.Training.AppServices;

public class CoursePlanService : ICoursePlanService, ILogData, ISendMailData
{
    #region Properties

    /// <summary>
    /// Zero-pads a course code to seven digits for storage folder names, so code 42 becomes
    /// "0000042".
    /// </summary>
    private const string courseCodeFormat = "0000000";

    /// <summary>
    /// Module folder name passed to both storage managers in ReadFile.
    /// </summary>
    private const string moduleDirectory = "Training";
    /// <summary>
    /// Picks the storage backend in ReadFile: true reads from Azure, false from the local file
    /// system.
    /// </summary>
    private readonly bool _isAzure;
    private readonly IMapper _mapper;
    private readonly IUnitOfWork _unitOfWork;

    #endregion Properties

    #region CTOR

    public CoursePlanService(IUnitOfWork unitOfWork, IMapper mapper)
    {
        _unitOfWork = unitOfWork;
        _mapper = mapper;
        // Read once per instance, so a later change to this setting is not seen by an existing
        // service.
        _isAzure = _unitOfWork.CommonRepo.GetIsAzureWorked();
    }

    #endregion CTOR

    #region AppService Implementation

    public IList<CoursePlanGridDto> GetAll()
    {
        IEnumerable<DAL.Training.Entities.CoursePlan> entity = _unitOfWork.CoursePlanRepository.GetAll();
        return _mapper.Map<List<CoursePlanGridDto>>(entity);
    }

    /// <summary>
    /// Throws a not-exist error when the page has no items, while GetAllSearch returns an empty
    /// list for the same search.
    /// </summary>
    public PagingResult<CoursePlanGridDto> GetPagedSearch(SearchCoursePlanDto search)
    {
        var lookUpCourseResult = _unitOfWork.CoursePlanRepository.GetPagedSearch(search);
        if (lookUpCourseResult.Items == null || !lookUpCourseResult.Items.Any())
        {
            throw new CustomException(TrainingCommonRes.NotExistdata);
        }

        return _mapper.Map<PagingResult<CoursePlanGridDto>>(lookUpCourseResult);
    }

    public List<CoursePlanGridDto> GetAllSearch(SearchCoursePlanDto search)
    {
        IList<DAL.Training.Entities.CoursePlan> entity = _unitOfWork.CoursePlanRepository.GetAllSearch(search);
        var courseList = _mapper.Map<List<CoursePlanGridDto>>(entity);
        return courseList;
    }

    public CoursePlanDto GetById(int id, int clientCode, int branchId)
    {
        DAL.Training.Entities.CoursePlan entity = _unitOfWork.CoursePlanRepository.GetById(id);
        if (entity is null)
        {
            throw new CustomException(TrainingCommonRes.NotExistdata);
        }

        var mappedEntity = _mapper.Map<CoursePlanDto>(entity);

        // Only builds the cover photo URL from the plan's course code and the course's file name;
        // no file bytes are read here.
        mappedEntity.Course.CoverPhotoFileURL =
            HelperMethods.GetCourseCoverPhotoFileURL(mappedEntity.CourseCode, mappedEntity.Course.CoverPhotoFileName);

        return mappedEntity;
    }

    /// <summary>
    /// Builds both storage managers but reads from only one, chosen by _isAzure; Azure is scoped by
    /// client and branch, local storage by AppConfiguration.BranchFolder, and both by the padded
    /// course code folder.
    /// </summary>
    private async Task<byte[]> ReadFile(int clientCode, int branchId, CoursePlanMediaDto courseMedia)
    {
        var azureStorageManagement =
            new AzureStorageManagement(AzureServicePlanEnum.VideoMaster, moduleDirectory, clientCode, branchId);
        var fileSystem = new LocalStorageManagement(moduleDirectory);

        byte[] fileContent;
        if (_isAzure)
        {
            fileContent = await azureStorageManagement.ReadFile(courseMedia.CoursePlan.CourseCode.ToString(courseCodeFormat), courseMedia.FileName);
        }
        else
        {
            fileContent = fileSystem.ReadFile(AppConfiguration.BranchFolder, courseMedia.CoursePlan.CourseCode.ToString(courseCodeFormat), courseMedia.FileName);
        }

        return fileContent;
    }
    /// <summary>
    /// Returns an empty list when nothing matches; unlike GetById, it does not throw.
    /// </summary>
    public IList<CoursePlanGridDto> GetList(int? courseCode)
    {
        IEnumerable<DAL.Training.Entities.CoursePlan> entity = _unitOfWork.CoursePlanRepository.GetByCourseCode(courseCode);
        return _mapper.Map<IList<CoursePlanGridDto>>(entity);
    }

    public int Remove(int id)
    {
        _unitOfWork.LogData = LogData;
        // A missing id throws before anything is staged, so Commit never runs for it.
        DAL.Training.Entities.CoursePlan entity = _unitOfWork.CoursePlanRepository.GetById(id) ??
                       throw new CustomException(TrainingCommonRes.NotExistdata);

        _unitOfWork.CoursePlanRepository.Remove(entity);
        return _unitOfWork.Commit();
    }

    public int Save(CoursePlanDto model, int id = 0)
    {
        _unitOfWork.LogData = LogData;

        // On edit, every child row gets the plan key before mapping, so the mapped child entities
        // point at the plan being edited; on add they are left unchanged.
        if (id != 0)
        {
            model.CoursePlanOutLines?.ForEach(p => p.CoursePlanCode = id);
            model.CoursePlanSessions?.ForEach(p => p.CoursePlanCode = id);
            model.CoursePlanSections?.ForEach(p => p.CoursePlanCode = id);
            model.CoursePlanPositions?.ForEach(p => p.CoursePlanCode = id);
            model.CoursePlanLevels?.ForEach(p => p.CoursePlanCode = id);
            model.CoursePlanEmployees?.ForEach(p => p.CoursePlanCode = id);
        }

        DAL.Training.Entities.CoursePlan entity = _mapper.Map<CoursePlanDto, DAL.Training.Entities.CoursePlan>(model);
        
        if (id == 0)
        {
            // An id of 0 means a new plan; any other id edits the plan with that key.
            _unitOfWork.CoursePlanRepository.Add(entity);
        }
        else
        {
            entity.CoursePlanCode = id;
            _unitOfWork.CoursePlanRepository.Edit(entity);
        }
        


        var commitedRec = _unitOfWork.Commit();
        // Copies the key back into the model after Commit, so an add returns the new plan's key to
        // the caller through the model.
        model.CoursePlanCode = entity.CoursePlanCode;
        return commitedRec;
    }

    public int ChangeCoursePlanStatus(CoursePlanDto model)
    {
        _unitOfWork.LogData = LogData;
        // The mapped model supplies the new status; the stored plan is loaded by the same key to
        // check its registrations and dates.
        var mapStatusEntity = _mapper.Map<CoursePlanDto, DAL.Training.Entities.CoursePlan>(model);
        var coursePlan = _unitOfWork.CoursePlanRepository.GetById(mapStatusEntity.CoursePlanCode);

        // A status not listed below stages nothing, but Commit still runs.
        switch ((CoursePlanStatus)mapStatusEntity.Status)
        {
            case CoursePlanStatus.Pending:
                if (coursePlan.CoursePlanRegistrations?.Any() == true)
                {
                    throw new CustomException(TrainingCommonRes.CoursePlanWasRegistered);
                }
                _unitOfWork.CoursePlanRepository.ChangeCoursePlanStatus(mapStatusEntity);
                break;
            case CoursePlanStatus.Published:
                // The deadline is FromDate minus PublishBeforeStartDaysCount days, with a null
                // count taken as 0; with a count of 5, publishing is allowed through the fifth day
                // before the start and refused on any later day.
                if (DateTime.Today > coursePlan.FromDate.AddDays(-1 * coursePlan.PublishBeforeStartDaysCount.GetValueOrDefault()))
                {
                    throw new CustomException(TrainingCommonRes.CoursePlanPublishMaximumDate + coursePlan.FromDate.AddDays(-1 * coursePlan.PublishBeforeStartDaysCount.GetValueOrDefault()).ToString("yyyy-MM-dd"));
                }

                _unitOfWork.CoursePlanRepository.ChangeCoursePlanStatus(mapStatusEntity);

                // Recipients come from the repository lookup for this plan, mapped to EmployeeDto;
                // the mail is sent before Commit runs.
                var employees = _unitOfWork.CoursePlanRepository.GetEmployeesCodeByPositionsAndLevelsAndSections(
                    mapStatusEntity.CoursePlanCode);
                var employeesDto = _mapper.Map<List<EmployeeDto>>(employees);
                HelperMethods.SendMail(_mapper, _unitOfWork, coursePlan, model.Audit.ModifiedBy.GetValueOrDefault(), employeesDto,
                                        EmailTemplateTypesCode.CoursePlanPublished, SendMailData);
                break;
            case CoursePlanStatus.Closed:
                _unitOfWork.CoursePlanRepository.ChangeCoursePlanStatus(mapStatusEntity);
                break;
        }

        return _unitOfWork.Commit();
    }

    public int GetNextCoursePlanNumber()
    {
        return _unitOfWork.CoursePlanRepository.GetNextCoursePlanNumber();
    }

    public List<CoursePlanGridDto> GetByStatus(int? courseCode, CoursePlanStatus coursePlanStatus)
    {
        // Reuses the general search filtered by course and status, and throws a not-exist error
        // when nothing matches.
        IList<DAL.Training.Entities.CoursePlan> result = _unitOfWork.CoursePlanRepository.GetAllSearch(new SearchCoursePlanDto() { CourseCode = courseCode, Status = (int)coursePlanStatus });
        if (result is null || !result.Any())
        {
            throw new CustomException(TrainingCommonRes.NotExistdata);
        }
        var courseList = _mapper.Map<List<CoursePlanGridDto>>(result);
        return courseList;
    }

    public int GetCoursePlanAllowedToRegisterEmployeesCount(int employeeCode)
    {
        return _unitOfWork.CoursePlanRepository.GetCoursePlanAllowedToRegisterEmployeesCount(employeeCode);
    }

    public LogData LogData { get; set; }
    /// <summary>
    /// Read only when a plan is published, to send the publish mail.
    /// </summary>
    public SendMailData SendMailData { get; set; }

    #endregion AppService Implementation
}
