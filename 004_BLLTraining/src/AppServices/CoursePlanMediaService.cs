/*
 * Manages media attached to course plans: rows are kept through the unit of work, and file bytes
 * go to Azure or local storage, chosen once in the constructor. Files sit in a folder named after
 * the plan's course code, padded to seven digits. SaveAsync commits the row first, then creates
 * the folder, writes any content, and deletes a replaced file only when no media row still names
 * it. Remove and SaveAsync copy LogData into the unit of work, so the caller sets it before
 * calling them.
 */
using AutoMapper;
using BLL.Training.Helper;
using DAL.Training;
using ApplicationContext = DAL.Training.ApplicationContext;
using DAL.Training.Entities;
using DAL.Training.Model;
using Models.Training;
using Models.Training.Resource;
using SharedKernel.BLL;
using SharedKernel.Global.Log;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Exceptions;

namespace BLL.Training.AppServices;

public class CoursePlanMediaService : _IAppServices.ICoursePlanMediaService, ILogData
{
    #region Member Variables

    /// <summary>
    /// Read once per instance, so a change in the storage setting applies only to services built
    /// after it.
    /// </summary>
    private readonly bool _isAzure;
    private readonly IMapper _mapper;
    /// <summary>
    /// Pads the course code into a folder name, e.g. course code 42 becomes "0000042".
    /// </summary>
    private const string courseCodeFormat = "0000000";
    private const string moduleDirectory = "Training";
    private readonly IUnitOfWork _unitOfWork;

    #endregion Member Variables

    #region Properties

    public LogData LogData { get; set; }

    #endregion Properties

    #region Ctors

    public CoursePlanMediaService(IUnitOfWork unitOfWork, IMapper mapper)
    {
        _unitOfWork = unitOfWork;
        _mapper = mapper;
        _isAzure = _unitOfWork.CommonRepo.GetIsAzureWorked();
    }

    #endregion Ctors

    #region Actions

    public IList<CoursePlanMediaDto> GetAll()
    {
        var entities = _unitOfWork.CoursePlanMediaRepository.GetAll();
        return _mapper.Map<List<CoursePlanMediaDto>>(entities);
    }

    /// <summary>
    /// Throws instead of returning an empty page. Each row that has a file name gets a link built
    /// from its own entity's course code.
    /// </summary>
    public PagingResult<CoursePlanMediaGridDto> GetAllSearch(SearchCoursePlanMediaDto search)
    {
        var entities = _unitOfWork.CoursePlanMediaRepository.GetAllSearch(search);

        if (entities.Items is null || !entities.Items.Any())
            throw new CustomException(TrainingCommonRes.NotExistdata);

        var result = _mapper.Map<PagingResult<CoursePlanMediaGridDto>>(entities);
        result.Items.ForEach(p =>
        {
            if (!string.IsNullOrEmpty(p.FileName))
            {
                // The course code is found by matching CoursePlanMediaCode against the unmapped
                // page items, because the grid DTO does not carry it.
                p.Link = HelperMethods.GetMediaFileURL(entities.Items.FirstOrDefault(x => x.CoursePlanMediaCode == p.CoursePlanMediaCode).CoursePlan.CourseCode, p.FileName);
            }
        });

        return result;
    }

    public async Task<CoursePlanMediaDto> GetById(int id, int clientCode, int branchId)
    {
        var entity = _unitOfWork.CoursePlanMediaRepository.GetById(id);

        if (entity is null)
            throw new CustomException(TrainingCommonRes.NotExistdata);

        var result = _mapper.Map<CoursePlanMediaDto>(entity);
        // The file content is read before the link is set, so a read failure throws and no DTO is
        // returned. A media that is only a link has no file to read.
        result.Content = !string.IsNullOrEmpty(result.FileName) ? await ReadFile(clientCode, branchId, result) : result.Content;

        // A media row with no file name keeps the link it was mapped with.
        result.Link = !string.IsNullOrEmpty(result.FileName) ? HelperMethods.GetMediaFileURL(entity.CoursePlan.CourseCode, entity.FileName) : result.Link;

        return result;
    }

    /// <summary>
    /// Reads from Azure or from the local branch folder, depending on _isAzure. Both paths use the
    /// padded course code as the folder and the stored file name.
    /// </summary>
    private async Task<byte[]> ReadFile(int clientCode, int branchId, CoursePlanMediaDto coursePlanMedia)
    {
        var azureStorageManagement = new AzureStorageManagement(AzureServicePlanEnum.ProStandard, moduleDirectory, clientCode, branchId);
        var localStorageManagement = new LocalStorageManagement(moduleDirectory);
        byte[] fileStreamResult;
        if (_isAzure)
        {
            fileStreamResult = await azureStorageManagement.ReadFile(coursePlanMedia.CoursePlan.CourseCode.ToString(courseCodeFormat), coursePlanMedia.FileName);

        }
        else
        {
            fileStreamResult = localStorageManagement.ReadFile(ApplicationContext.AppConfiguration.BranchFolder, coursePlanMedia.CoursePlan.CourseCode.ToString(courseCodeFormat), coursePlanMedia.FileName);
        }

        return fileStreamResult;
    }

    public IList<CoursePlanMediaDto> GetList()
    {
        var entities = _unitOfWork.CoursePlanMediaRepository.GetAll();
        return _mapper.Map<IList<CoursePlanMediaDto>>(entities);
    }

    /// <summary>
    /// The row is looked up first, so an unknown id throws before anything is removed. Only the row
    /// is removed; no stored file is deleted here.
    /// </summary>
    public int Remove(int id)
    {
        _unitOfWork.LogData = LogData;

        var entity = _unitOfWork.CoursePlanMediaRepository.GetById(id) ??
                     throw new CustomException(TrainingCommonRes.NotExistdata);

        _unitOfWork.CoursePlanMediaRepository.Remove(entity);

        return _unitOfWork.Commit();
    }

    /// <summary>
    /// An id of 0 adds a new row; any other id edits that row. Returns the commit count.
    /// </summary>
    public async Task<int> SaveAsync(CoursePlanMediaDto model, int id = 0)
    {
        _unitOfWork.LogData = LogData;

        var deletedFile = string.Empty;
        // Uploaded content gets a GUID name that keeps only the text after the last dot. For
        // example, "notes.v2.pdf" becomes "<guid>.pdf", and a name with no dot becomes
        // "<guid>.<whole name>".
        if (model.Content is not null && model.Content.Any())
            model.FileName = $"{Guid.NewGuid()}.{model.FileName.Split('.').LastOrDefault()}";

        var entity = _mapper.Map<CoursePlanMedia>(model);

        if (id == 0)
        {
            _unitOfWork.CoursePlanMediaRepository.Add(entity);
        }
        else
        {
            entity.CoursePlanMediaCode = id;
            // The string that Edit returns is kept as the name of the file that may be deleted
            // once the new one is stored.
            deletedFile = _unitOfWork.CoursePlanMediaRepository.Edit(entity);
        }

        var result = _unitOfWork.Commit();

        // Passes the key generated by the commit back to the caller's model.
        model.CoursePlanMediaCode = entity.CoursePlanMediaCode;

        // Looks up the course code through the plan, because the media model carries only
        // CoursePlanCode.
        var courseCode = _unitOfWork.CoursePlanRepository.GetById(model.CoursePlanCode).CourseCode;
        if (_isAzure)
        {
            var azureStorageManagement = new AzureStorageManagement(AzureServicePlanEnum.ProStandard, moduleDirectory, model.ClientCode, model.BranchId);
            // The folder is created on every save, even when there is no content to write.
            await azureStorageManagement.CreateFolder(courseCode.ToString(courseCodeFormat) ?? "");

            if (model.Content is not null)
            {
                using var stream = new MemoryStream(model.Content);
                await azureStorageManagement.CreateFile(courseCode.ToString(courseCodeFormat) ?? "", model.FileName, stream);
            }

            // The old file is removed only when no other plan media or course media row still
            // references that file name, so rows that share a file keep it.
            if (id != 0 && deletedFile != string.Empty &&
                !_unitOfWork.CoursePlanRepository.CheckCourseMediaFileExistsInCoursePlanMedias(deletedFile) &&
                !_unitOfWork.CourseRepository.CheckCoursePlanMediaFileExistsInCourseMedias(deletedFile))
            {
                await azureStorageManagement.DeleteFile(courseCode.ToString(courseCodeFormat) ?? "", deletedFile);
            }
        }
        else
        {
            var localStorageManagement = new LocalStorageManagement(moduleDirectory);
            localStorageManagement.CreateFolder(ApplicationContext.AppConfiguration.BranchFolder, courseCode.ToString(courseCodeFormat));

            if (model.Content is not null)
            {
                using var stream = new MemoryStream(model.Content);
                localStorageManagement.CreateFile(ApplicationContext.AppConfiguration.BranchFolder, courseCode.ToString(courseCodeFormat), model.FileName, stream);
            }

            // Same rule as the Azure branch: the replaced file is deleted only if no plan media or
            // course media row still references its name.
            if (id != 0 && deletedFile != string.Empty &&
                !_unitOfWork.CoursePlanRepository.CheckCourseMediaFileExistsInCoursePlanMedias(deletedFile) &&
                !_unitOfWork.CourseRepository.CheckCoursePlanMediaFileExistsInCourseMedias(deletedFile))
            {
                localStorageManagement.DeleteFile(ApplicationContext.AppConfiguration.BranchFolder, courseCode.ToString(courseCodeFormat), deletedFile);
            }
        }

        return result;
    }

    #endregion Actions
}
