/*
 * Exposes academic-year records as DTOs. Reads go through the unit of work's
 * AcademicYearRepository and are mapped with AutoMapper. Writes go through the same repository and
 * end in a single Commit on the unit of work. Before each write, LogData is copied onto the unit
 * of work, so whatever it holds at that moment is what the unit of work has when it commits.
 * Missing data is reported by throwing CustomException with the NotExistdata resource text, not by
 * returning null or an empty page.
 */
using AutoMapper;
using BLL.Training._IAppServices;
using DAL.Training;
using DAL.Training.Entities;
using DAL.Training.IRepositories;
using Models.Training;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Log;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Exceptions;
using Models.Training.Resource;

namespace BLL.Training.AppServices
{
    public class AcademicYearService : IAcademicYearService, ILogData
    {
        /// <summary>
        /// Set from outside through ILogData and handed to the unit of work only in Remove and
        /// Save; reads never use it.
        /// </summary>
        public LogData LogData { get; set; }
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        public AcademicYearService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        /// <summary>
        /// Returns every record, inactive ones included, unlike GetList which keeps only active
        /// rows.
        /// </summary>
        public IList<AcademicYearGridDto> GetAll()
        {
            var entity = _unitOfWork.AcademicYearRepository.GetAll();
            return _mapper.Map<List<AcademicYearGridDto>>(entity);
        }

        /// <summary>
        /// The query is built up first, then paged by ToPagingResult using search.PagingRequest,
        /// then the page of entities is mapped to grid DTOs through the PagingResult map registered
        /// in AutoMapping.
        /// </summary>
        public PagingResult<AcademicYearGridDto> GetAllSearch(QuickSearchDto search)
        {
            var query = _unitOfWork.AcademicYearRepository.GetAllQueryable();

            // The filter is added only when quick search is on and its text is non-empty;
            // otherwise all rows are paged.
            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                DateTime dt;
                DateTime.TryParseExact(search.SrchQuickSearch,
                            "yyyy-MM-dd", System.Globalization.DateTimeFormatInfo.InvariantInfo,
                            System.Globalization.DateTimeStyles.AdjustToUniversal, out dt);

                // Matches the text as a substring of either Arabic_Name or Name, so "20" finds a
                // year named "2020-2021".
                query = query.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
                  p => p.Arabic_Name.Contains(search.SrchQuickSearch) || p.Name.Contains(search.SrchQuickSearch)

                    ).AsQueryable();
            }

            PagingResult<AcademicYear> resultPging = query.ToPagingResult(search.PagingRequest);

            // A search with no matching rows throws instead of returning an empty page, so callers
            // must handle CustomException for "nothing found".
            if (resultPging.Items is null || !resultPging.Items.Any())
            {
                throw new CustomException(TrainingCommonRes.NotExistdata);
            }
            return _mapper.Map<PagingResult<AcademicYearGridDto>>(resultPging);
        }
        public AcademicYearDto GetById(int id)
        {
            var entity = _unitOfWork.AcademicYearRepository.GetById(id);
            if (entity == null)
            {
                throw new CustomException(TrainingCommonRes.NotExistdata);
            }
            return _mapper.Map<AcademicYearDto>(entity);
        }
        public IList<AcademicYearDto> GetList()
        {
            // Keeps only rows with IsActive true.
            var entity = _unitOfWork.AcademicYearRepository.GetAllQueryable().Where(p => p.IsActive == true);
            return _mapper.Map<IList<AcademicYearDto>>(entity);
        }
        /// <summary>
        /// remove object form database if exist else throw exception 
        /// </summary>
        /// <param name="id">the unique id for object to remove</param>
        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            // Looking the row up first means an unknown id throws CustomException before anything
            // is staged for removal.
            var entity = _unitOfWork.AcademicYearRepository.GetById(id) ?? throw new CustomException(TrainingCommonRes.NotExistdata);
            _unitOfWork.AcademicYearRepository.Remove(entity);
            // Returns Commit's result unchanged.
            return _unitOfWork.Commit();
        }

        public int Save(AcademicYearDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            var entity = _mapper.Map<AcademicYear>(model);
            // An id of 0 inserts; any other id edits that record. The id overrides whatever
            // AcademicYearCode the model carried.
            if (id == 0)
                _unitOfWork.AcademicYearRepository.Add(entity);
            else
            {
                entity.AcademicYearCode = id;
                _unitOfWork.AcademicYearRepository.Edit(id, entity);
            }
            var result = _unitOfWork.Commit();
            // After Commit, the entity's AcademicYearCode is copied back into the caller's model
            // so the caller can read the key the entity holds; on an edit this is simply id.
            model.AcademicYearCode = entity.AcademicYearCode;
            return result;
        }
    }
}
