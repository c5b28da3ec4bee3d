/*
 * Lists, searches, fetches, saves and deletes course categories through the unit of work's course
 * category repository, and uses AutoMapper to map entities to DTOs. The read methods map
 * repository results directly. GetAllSearch can narrow a queryable by quick-search text before
 * paging it. Remove and Save first copy the service's LogData onto the shared unit of work, then
 * stage one change, and return whatever a single Commit returns.
 */
using AutoMapper;
using BLL.Training._IAppServices;
using DAL.Training.Entities;
using DAL.Training;
using Models.Training.Resource;
using Models.Training;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Log;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Exceptions;
using System.Globalization;

namespace BLL.Training.AppServices
{
    public class CourseCategoryService : ICourseCategoryService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        /// <summary>
        /// Remove and Save pass this to the unit of work before staging a change, so it must be set
        /// before either of them is called.
        /// </summary>
        public LogData LogData { get; set; }

        public CourseCategoryService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            this._unitOfWork = unitOfWork;
            this._mapper = mapper;
        }

        /// <summary>
        /// GetAll and GetList read the same rows and differ only in the DTO type they map to.
        /// </summary>
        public IList<CourseCategoryGridDto> GetAll()
        {
            var CourseCategories = _unitOfWork.CourseCategoryRepository.GetAll();
            return _mapper.Map<List<CourseCategoryGridDto>>(CourseCategories);
        }

        public PagingResult<CourseCategoryGridDto> GetAllSearch(QuickSearchDto search)
        {
            var query = _unitOfWork.CourseCategoryRepository.GetAllQueryable();

            // Filtering applies only when quick search is on and the text is non-empty; otherwise
            // every category is paged.
            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                var parsedDateResult = DateTime.TryParseExact(search.SrchQuickSearch, "yyyy-MM-dd", DateTimeFormatInfo.InvariantInfo, DateTimeStyles.AdjustToUniversal, out DateTime parsedDate);

                // A row matches when either its Arabic name or its plain name contains the text;
                // for example, "Safe" matches a Name of "Safety Basics".
                query = query.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch), p =>
                    p.Arabic_Name.Contains(search.SrchQuickSearch) ||
                    p.Name.Contains(search.SrchQuickSearch)).AsQueryable();
            }
            var pagingResult = query.ToPagingResult(search.PagingRequest);

            // An empty page is treated as an error rather than returned, so the caller gets
            // CustomException with the not-exist message.
            if (pagingResult.Items is null || !pagingResult.Items.Any())
                throw new CustomException(TrainingCommonRes.NotExistdata);

            return _mapper.Map<PagingResult<CourseCategoryGridDto>>(pagingResult);
        }

        public CourseCategoryDto GetById(int id)
        {
            var result = _unitOfWork.CourseCategoryRepository.GetById(id);
            // A missing id raises CustomException instead of returning null.
            if (result is not null)
                return _mapper.Map<CourseCategoryDto>(result);
            else
                throw new CustomException(TrainingCommonRes.NotExistdata);
        }

        public IList<CourseCategoryDto> GetList()
        {
            var CourseCategories = _unitOfWork.CourseCategoryRepository.GetAll();
            return _mapper.Map<IList<CourseCategoryDto>>(CourseCategories);
        }

        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            // A missing id throws before anything is staged, so Commit is never reached.
            var CourseCategory = _unitOfWork.CourseCategoryRepository.GetById(id)?? throw new CustomException(TrainingCommonRes.NotExistdata);
            _unitOfWork.CourseCategoryRepository.Remove(CourseCategory);
            return _unitOfWork.Commit();
        }

        public int Save(CourseCategoryDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            var CourseCategory = _mapper.Map<CourseCategoryDto, CourseCategory>(model);

            // An id of 0 means insert; any other id edits that row.
            if (id == 0)
                _unitOfWork.CourseCategoryRepository.Add(CourseCategory);
            else
            {
                // The key is forced to id so that any code carried in the model is ignored when
                // editing.
                CourseCategory.CourseCategoryCode = id;
                _unitOfWork.CourseCategoryRepository.Edit(id, CourseCategory);
            }

            var result = _unitOfWork.Commit();
            // The key is read back after Commit so that the caller's model holds the entity's key
            // as it stands once saved; for an edit this is just id.
            model.CourseCategoryCode = CourseCategory.CourseCategoryCode;

            return result;
        }
    }
}
