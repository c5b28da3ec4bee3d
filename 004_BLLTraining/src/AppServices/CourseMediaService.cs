/*
 * Manages course media records together with their stored files, choosing at construction between
 * Azure storage and local disk by a flag from the common repository. Files sit in one folder per
 * course, named by the course code padded to seven digits, under the Training module directory.
 * Reads map entities to DTOs and add a link built from the course code and the file name; GetById
 * also loads the file bytes. SaveAsync commits the database change first. It then writes any new
 * content and, on an edit, deletes the replaced file unless a course plan media entry still names
 * it.
 */
using AutoMapper;
using BLL.Training._IAppServices;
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

namespace BLL.Training.AppServices
{
    public class CourseMediaService : ICourseMediaService, ILogData
    {
        #region fileds
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        private readonly bool _isAzure;
        /// <summary>
        /// Course folder name format: course code 42 becomes "0000042".
        /// </summary>
        private const string courseCodeFormat = "0000000";
        /// <summary>
        /// Module directory given to both storage managers, so every file of this service sits
        /// under it.
        /// </summary>
        private const string moduleDirectory = "Training"; 
        public LogData LogData { get; set; }
        #endregion

        #region .ctor
        public CourseMediaService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            this._unitOfWork = unitOfWork;
            this._mapper = mapper;
            // The flag is read once per instance, and every later read or write follows it for the
            // life of this service.
            this._isAzure = _unitOfWork.CommonRepo.GetIsAzureWorked();
        } 
        #endregion
        #region Task<T>

        public IList<CourseMediaDto> GetAll()
        {
            var result = _unitOfWork.CourseMediaRepository.GetAll();
            return _mapper.Map<List<CourseMediaDto>>(result);
        }

        public PagingResult<CourseMediaDto> GetAllSearch(SearchCourseMediaDto search)
        {
            var result = _unitOfWork.CourseMediaRepository.GetAllSearch(search);
            // An empty page throws CustomException rather than returning an empty result.
            if (result.Items is null || !result.Items.Any())
                throw new CustomException(TrainingCommonRes.NotExistdata);

            var mappedResult = _mapper.Map<PagingResult<CourseMediaDto>>(result);

            // Only items with a file name get a link; the course code comes from the source entity
            // that has the same CourseMediaCode.
            mappedResult.Items.ForEach(p =>
            {
                if (!string.IsNullOrEmpty(p.FileName))
                {
                    p.Link = HelperMethods.GetMediaFileURL(
                        result.Items.FirstOrDefault(x => x.CourseMediaCode == p.CourseMediaCode).CourseCode,
                        p.FileName
                    );
                }
            });

            return mappedResult;
        }

        /// <summary>
        /// clientCode and branchId are used only by Azure storage; local storage takes the
        /// configured branch folder instead.
        /// </summary>
        public async Task<CourseMediaDto> GetById(int id, int clientCode, int branchId)
        {
            var result = _unitOfWork.CourseMediaRepository.GetById(id);
            if (result is null)
            {
                throw new CustomException(TrainingCommonRes.NotExistdata);
            }
            var mappedResult = _mapper.Map<CourseMediaDto>(result);
            // Content and Link stay unset when the record has no file name, so no storage read is
            // attempted.
            if (!string.IsNullOrEmpty(mappedResult.FileName))
            {
                mappedResult.Content = await ReadFile(clientCode, branchId, mappedResult);
                mappedResult.Link = HelperMethods.GetMediaFileURL(result.CourseCode,result.FileName);
            }
            return mappedResult;
        }

        private async Task<byte[]> ReadFile(int clientCode, int branchId, CourseMediaDto courseMedia)
        {
            // Both managers are built, but only the one chosen by _isAzure is used.
            var azureStorageManagement = new AzureStorageManagement(AzureServicePlanEnum.ProStandard, moduleDirectory, clientCode, branchId);
            var localStorageManagement = new LocalStorageManagement(moduleDirectory);

            if (_isAzure)
                return await azureStorageManagement.ReadFile(courseMedia.CourseCode.ToString(courseCodeFormat), courseMedia.FileName);
            else
                return localStorageManagement.ReadFile(ApplicationContext.AppConfiguration.BranchFolder, courseMedia.CourseCode.ToString(courseCodeFormat), courseMedia.FileName);
        }

        public IList<CourseMediaDto> GetList()
        {
            var result = _unitOfWork.CourseMediaRepository.GetAll();
            return _mapper.Map<IList<CourseMediaDto>>(result);
        }

        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            var entity = _unitOfWork.CourseMediaRepository.GetById(id)?? throw new CustomException(TrainingCommonRes.NotExistdata);
            _unitOfWork.CourseMediaRepository.Remove(entity);
            return _unitOfWork.Commit();
        }

        public async Task<int> SaveAsync(CourseMediaDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            // This stays empty on insert; on edit it holds the string returned by Edit, which is
            // later treated as the old file name to remove.
            string deletedFile = string.Empty;
            // New content gets a fresh GUID name that keeps the last dot-separated part:
            // "notes.v2.pdf" becomes "<guid>.pdf", while a name with no dot, such as "notes",
            // becomes "<guid>.notes".
            if (model.Content?.Any() == true)
            {
                model.FileName = $"{Guid.NewGuid()}.{model.FileName.Split('.').LastOrDefault()}";
            }
            var entity = _mapper.Map<CourseMediaDto, CourseMedia>(model);
            if (id == 0)
                _unitOfWork.CourseMediaRepository.Add(entity);
            else
            {
                entity.CourseMediaCode = id;
                deletedFile = _unitOfWork.CourseMediaRepository.Edit(entity);
            }
            // The commit happens before any storage work, so a storage error thrown later leaves
            // the record saved.
            var result = _unitOfWork.Commit();
            model.CourseMediaCode = entity.CourseMediaCode;

            if (_isAzure)
            {
                var azureStorageManagement = new AzureStorageManagement(AzureServicePlanEnum.ProStandard, moduleDirectory, model.ClientCode, model.BranchId);
                // The course folder is created even when no content is sent.
                await azureStorageManagement.CreateFolder(model.CourseCode.ToString(courseCodeFormat));
                if (model.Content is not null)
                {
                    using (var stream = new MemoryStream(model.Content))
                    {
                        await azureStorageManagement.CreateFile(model.CourseCode.ToString(courseCodeFormat), model.FileName, stream);
                    }
                }
                // The old file is deleted only on an edit where Edit reported a name and no course
                // plan media entry refers to that name, because those entries may point at the
                // same stored file.
                if(id != 0 && deletedFile != string.Empty && !_unitOfWork.CoursePlanRepository.CheckCourseMediaFileExistsInCoursePlanMedias(deletedFile))
                {
                    await azureStorageManagement.DeleteFile(model.CourseCode.ToString(courseCodeFormat), deletedFile);
                }

            }
            else
            {
                var localStorageManagement = new LocalStorageManagement(moduleDirectory);
                // The local branch follows the same order as the Azure branch: folder, new file,
                // then the conditional delete.
                localStorageManagement.CreateFolder(ApplicationContext.AppConfiguration.BranchFolder, model.CourseCode.ToString(courseCodeFormat));
                if (model.Content is not null)
                {
                    using (var stream = new MemoryStream(model.Content))
                    {
                        localStorageManagement.CreateFile(ApplicationContext.AppConfiguration.BranchFolder, model.CourseCode.ToString(courseCodeFormat), model.FileName, stream);
                    }
                }
                if (id != 0 && deletedFile != string.Empty && !_unitOfWork.CoursePlanRepository.CheckCourseMediaFileExistsInCoursePlanMedias(deletedFile))
                {
                    localStorageManagement.DeleteFile(ApplicationContext.AppConfiguration.BranchFolder, model.CourseCode.ToString(courseCodeFormat), deletedFile);
                }
            }
            // The Commit result is returned whatever the storage steps did, provided none of them
            // threw.
            return result;
        }
        #endregion
    }
}
