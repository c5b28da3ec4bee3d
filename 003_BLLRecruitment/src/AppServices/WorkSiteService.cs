/*
 * Provides create, read, update, delete and search for work sites through the unit of work's
 * WorkSiteRepository, and maps entities to DTOs with AutoMapper. The read methods throw
 * CustomException with the no-data resource when nothing is found. GetWorkSiteList is the
 * exception and returns whatever the repository gives. The write methods first copy the caller-set
 * LogData onto the unit of work, then stage the change and return the result of Commit.
 */
using AutoMapper;
using DAL.Recruitment;
using DAL.Recruitment.Entities;
using Models.Recruitment;
using Models.Recruitment.Resource;
using BLL.Recruitment._IAppServices;
using SharedKernel.Global.Dto;
using DALTATO.Exceptions;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using System.Linq.Expressions;

namespace BLL.Recruitment.AppServices
{
    public class WorkSiteService : IWorkSiteService
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        /// <summary>
        /// The caller must set this before calling Remove or Save, because both hand it to the unit
        /// of work.
        /// </summary>
        public LogData LogData { get; set; }

        public WorkSiteService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public IList<WorkSiteDto> GetAll()
        {
            var list = _unitOfWork.WorkSiteRepository.GetAll();
            // An empty table counts as an error here, unlike in GetWorkSiteList.
            if (list == null || !list.Any())
            {
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            }

            return _mapper.Map<IList<WorkSiteDto>>(list);
        }

        public PagingResult<WorkSiteGraidDto> GetAllSearch(QuickSearchDto search)
        {
            var data = _unitOfWork.WorkSiteRepository.GetAllQueryable();

            // The text filter applies only in quick-search mode with non-empty text. It matches
            // the work site's English or Arabic name, or the country or city name in either
            // language.
            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                data = data.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch), p => p.Name.Contains(search.SrchQuickSearch) || p.Arabic_Name.Contains(search.SrchQuickSearch) || p.CountryNavigation.Arabic_Name.Contains(search.SrchQuickSearch) || p.CountryNavigation.Name.Contains(search.SrchQuickSearch) || p.CityNavigation.Name.Contains(search.SrchQuickSearch) || p.CityNavigation.Arabic_Name.Contains(search.SrchQuickSearch)).AsQueryable();
            }

            // Paging runs on the filtered query. A page with no items, including a search with no
            // matches, throws instead of returning an empty page.
            var result = data.ToPagingResult(search.PagingRequest);
            if (result.Items == null || !result.Items.Any())
            {
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            }

            return _mapper.Map<PagingResult<WorkSiteGraidDto>>(result);
        }

        public WorkSiteDto GetById(int id)
        {
            var model = _unitOfWork.WorkSiteRepository.GetById(id);
            if (model != null)
            {
                return _mapper.Map<WorkSiteDto>(model);
            }

            // Reached only when the repository returns null for this id.
            throw new CustomException(RecruitmentCommonRes.NotExistdata);
        }

        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            // The record is loaded first, so an unknown id fails with CustomException before any
            // removal is staged.
            var data = _unitOfWork.WorkSiteRepository.GetById(id);
            if (data == null)
            {
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            }

            _unitOfWork.WorkSiteRepository.Remove(data);
            var result = _unitOfWork.Commit();
            return result;
        }

        public int Save(WorkSiteDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            var entity = _mapper.Map<WorkSiteDto, WorkSite>(model);
            // Zero means a new record. Any other id edits that record, and the id is written onto
            // the entity's key so it overrides any code carried in the DTO.
            if (id == 0)
            {
                _unitOfWork.WorkSiteRepository.Add(entity);
            }
            else
            {
                entity.WorkSiteCode = id;
                _unitOfWork.WorkSiteRepository.Edit(id, entity);
            }

            var result = _unitOfWork.Commit();
            // Copied after Commit, so a key set on the entity during the commit reaches the
            // caller's model.
            model.WorkSiteCode = entity.WorkSiteCode;
            return result;
        }

        /// <inheritdoc/>
        public IList<WorkSiteDto> GetWorkSiteList()
        {
            // There is no empty check, so an empty table maps to an empty list instead of an
            // exception.
            var data = _unitOfWork.WorkSiteRepository.GetAll();
            return _mapper.Map<IList<WorkSiteDto>>(data);
        }
    }
}
