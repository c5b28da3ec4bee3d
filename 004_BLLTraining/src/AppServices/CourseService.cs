/*
 * Manages courses through the unit of work and keeps their files in Azure or local storage, chosen
 * once per instance from the common repository. GetById maps the course, loads each media file's
 * bytes into the DTO and builds the cover photo URL. Save renames an uploaded cover photo, stages
 * an add or edit and commits, and in local mode then creates the course folder and writes the
 * photo under the padded course code. Each write hands the caller-set LogData to the unit of work
 * before staging.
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
using SharedKernel.Global.Log;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Exceptions;

namespace BLL.Training.AppServices;

public class CourseService : ICourseService, ILogData
{

    #region Properties

    /// <summary>
    /// Zero-pads a course code to seven digits for folder names, so code 42 becomes "0000042".
    /// </summary>
    private const string courseCodeFormat = "0000000";

    private const string moduleDirectory = "Training";
    /// <summary>
    /// Read once in the constructor; selects Azure or local storage for reading media and for the
    /// local writes in Save.
    /// </summary>
    private readonly bool _isAzure;
    private readonly IMapper _mapper;
    private readonly IUnitOfWork _unitOfWork;

    #endregion Properties

    #region CTOR

    public CourseService(IUnitOfWork unitOfWork, IMapper mapper)
    {
        _unitOfWork = unitOfWork;
        _mapper = mapper;
        _isAzure = _unitOfWork.CommonRepo.GetIsAzureWorked();
    }

    #endregion CTOR

    #region AppService Implementation

    public IList<CourseGridDto> GetAll()
    {
        IEnumerable<DAL.Training.Entities.Course> entity = _unitOfWork.CourseRepository.GetAll();
        return _mapper.Map<List<CourseGridDto>>(entity);
    }

    public PagingResult<CourseGridDto> GetAllSearch(SearchCourseDto search)
    {
        var courseList = _unitOfWork.CourseRepository.GetAllSearch(search);
        // Throws a not-exist error when the page has no items instead of returning an empty page.
        if (courseList.Items is null || !courseList.Items.Any())
        {
            throw new CustomException(TrainingCommonRes.NotExistdata);
        }
        var result = _mapper.Map<PagingResult<CourseGridDto>>(courseList);
        return result;
    }


    public CourseDto GetById(int id, int clientCode, int branchId)
    {
        DAL.Training.Entities.Course entity = _unitOfWork.CourseRepository.GetById(id);
        if (entity is null)
        {
            throw new CustomException(TrainingCommonRes.NotExistdata);
        }
        var mappedCourse = _mapper.Map<CourseDto>(entity);
        // Every media file (a link-only media has none) is read synchronously while the DTO is
        // built, so response time grows with the number and size of the media files.
        mappedCourse.CourseMedias.Where(p => !string.IsNullOrEmpty(p.FileName)).ToList().ForEach(p => p.Content = ReadFile(clientCode, branchId, p).GetAwaiter().GetResult());

        // Built from the requested id, which is the course's own code, and the mapped cover photo
        // file name.
        mappedCourse.CoverPhotoFileURL =
            HelperMethods.GetCourseCoverPhotoFileURL(id, mappedCourse.CoverPhotoFileName);

        return mappedCourse;
    }

    /// <summary>
    /// Builds both storage managers but uses only one: Azure is scoped by client and branch, local
    /// storage by AppConfiguration.BranchFolder, and both read from the media's padded course code
    /// folder.
    /// </summary>
    private async Task<byte[]> ReadFile(int clientCode, int branchId, CourseMediaDto courseMedia)
    {
        var azureStorageManagement =
            new AzureStorageManagement(AzureServicePlanEnum.VideoMaster, moduleDirectory, clientCode, branchId);
        var fileSystem = new LocalStorageManagement(moduleDirectory);

        byte[] fileContent;
        if (_isAzure)
        {
            fileContent = await azureStorageManagement.ReadFile(courseMedia.CourseCode.ToString(courseCodeFormat), courseMedia.FileName);
        }
        else
        {
            fileContent = fileSystem.ReadFile(AppConfiguration.BranchFolder, courseMedia.CourseCode.ToString(courseCodeFormat), courseMedia.FileName);
        }

        return fileContent;
    }
    /// <summary>
    /// Filters by category code, which may be null, and returns an empty list rather than throwing
    /// when nothing matches.
    /// </summary>
    public IList<CourseDto> GetList(int? courseCategoryCode)
    {
        IEnumerable<DAL.Training.Entities.Course> entity = _unitOfWork.CourseRepository.GetByCourseCategoryCode(courseCategoryCode);
        return _mapper.Map<IList<CourseDto>>(entity);
    }

    public int Remove(int id)
    {
        _unitOfWork.LogData = LogData;
        // A missing id throws before anything is staged, so Commit never runs for it.
        DAL.Training.Entities.Course entity = _unitOfWork.CourseRepository.GetById(id) ??
                       throw new CustomException(TrainingCommonRes.NotExistdata);

        _unitOfWork.CourseRepository.Remove(entity);
        return _unitOfWork.Commit();
    }

    public int Save(CourseDto model, int id = 0)
    {
        _unitOfWork.LogData = LogData;

        // When photo bytes are present, the file name keeps only its last extension and gets the
        // base name "0": "cover.front.png" becomes "0.png", and a name without a dot such as
        // "cover" becomes "0.cover".
        if (model.CoverPhotoContent?.Any() == true)
        {
            model.CoverPhotoFileName = "0." + model.CoverPhotoFileName.Split('.').LastOrDefault();
        }

        if (id != 0)
        {
            // On edit, every outline gets the course key before mapping, so the mapped outline
            // entities point at the course being edited.
            model.CourseOutLines?.ForEach(p => p.CourseCode = id);
        }

        DAL.Training.Entities.Course entity = _mapper.Map<CourseDto, DAL.Training.Entities.Course>(model);
        if (id == 0)
        {
            _unitOfWork.CourseRepository.Add(entity);
        }
        else
        {
            entity.CourseCode = id;
            _unitOfWork.CourseRepository.Edit(entity);
        }

        // Local mode creates the course folder and writes the photo after Commit, once a new
        // course has its key for the folder name.
        var commitedRec = _unitOfWork.Commit();
        if (!_isAzure)
        {
            var fileSystem = new LocalStorageManagement(moduleDirectory);
            // The folder is created on every local save, for edits as well as adds.
            fileSystem.CreateFolder(AppConfiguration.BranchFolder, entity.CourseCode.ToString(courseCodeFormat));
            // A null photo writes nothing, and the folder created above stays in place.
            if (model.CoverPhotoContent is not null)
            {
                using var cdStream = new MemoryStream(model.CoverPhotoContent);
                fileSystem.CreateFile(AppConfiguration.BranchFolder, entity.CourseCode.ToString(courseCodeFormat), model.CoverPhotoFileName, cdStream);
            }
        }
        // Copies the key back into the model, so an add returns the new course's key to the
        // caller.
        model.CourseCode = entity.CourseCode;
        return commitedRec;
    }

    /// <summary>
    /// Same source as GetAll, mapped to the lighter CourseListDto for list controls.
    /// </summary>
    public IList<CourseListDto> GetAllForList()
    {
        IEnumerable<DAL.Training.Entities.Course> entity = _unitOfWork.CourseRepository.GetAll();
        return _mapper.Map<List<CourseListDto>>(entity);
    }

    public LogData LogData { get; set; }

    #endregion AppService Implementation
}
