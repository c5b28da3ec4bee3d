/*
 * Serves appraisal categories through a shared unit of work. Reads either map a fetched entity or
 * project rows into DTOs inside the query. Writes map a DTO to an entity, add or edit it, and then
 * commit. GetAll can narrow rows by quick search before projecting and paging. Remove first
 * refuses any category still linked from an appraisal element. The lookup methods filter on the
 * IsCalculated and ForManagers flags.
 */
using AutoMapper;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.Appraisal;
using DAL.PMS;
using DAL.PMS.Entities.Appraisal;
using Models.PMS.Appraisal;
using SharedKernel.Global.Dto;
using SharedKernel.PMS;
using DALTATO.Exceptions;
using DALTATO.ExtensionMethods.Paging;
using System.Collections.Generic;
using System.Linq;

namespace BLL.PMS.AppServices.Appraisal
{
    public class AppraisalCategoryAppService : IAppraisalCategoryAppService, ILogData
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;
        public LogData LogData { get; set; }

        public AppraisalCategoryAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public AppraisalCategoryDto GetById(int id)
        {
            var entity = _unitOfWork.AppraisalCategoryRepo.GetById(id);
            return _mapper.Map<AppraisalCategory, AppraisalCategoryDto>(entity);
        }

        /// <summary>
        /// The filter applies only when IsQuickSearch is set and the text is non-empty. Projection
        /// comes before paging, so the page is cut from the DTO query.
        /// </summary>
        public DALTATO.ExtensionMethods.Paging.PagingResult<AppraisalCategoryDto> GetAll(QuickSearchDto searchDto)
        {
            var dbResult = _unitOfWork.AppraisalCategoryRepo
                .GetAll();
            if (searchDto.IsQuickSearch && !string.IsNullOrEmpty(searchDto.SrchQuickSearch))
            {
                dbResult = ApplayQuickSearch(searchDto, dbResult);
            }

            return dbResult.Select(p => new AppraisalCategoryDto
            {
                AppraisalCategoryCode = p.AppraisalCategoryCode,
                Arabic_Name = p.Arabic_Name,
                Name = p.Name,
                IsCalculated = p.IsCalculated,
                CalculationMethodName = (int)HeaderDataProperties.CurrentLanguage == 1 ? p.CalculationMethod.Arabic_Name : p.CalculationMethod.Name,
                AppraisalGrade = p.AppraisalGrade,
                MinPerformanceIndicatorElements = p.MinPerformanceIndicatorElements,
                MinCompetencyElements = p.MinCompetencyElements,
                CategoryNature = p.CategoryNature,
            })
             .ToPagingResult(searchDto.PagingRequest);

        }

        /// <summary>
        /// Names match by substring, but numeric fields must equal the text exactly. For example, a
        /// search for "3" matches a name holding "3" or a grade of 3, but not a grade of 30.
        /// </summary>
        private IQueryable<AppraisalCategory> ApplayQuickSearch(QuickSearchDto search, IQueryable<AppraisalCategory> query)
        {
            query = query.Where(p => p.Arabic_Name.Contains(search.SrchQuickSearch)
            || p.Name.Contains(search.SrchQuickSearch)
            || p.CalculationMethod.Arabic_Name.Contains(search.SrchQuickSearch)
            || p.CalculationMethod.Name.Contains(search.SrchQuickSearch)
            || p.AppraisalGrade.ToString() == search.SrchQuickSearch
            || p.MinPerformanceIndicatorElements.ToString() == search.SrchQuickSearch
            || p.MinCompetencyElements.ToString() == search.SrchQuickSearch);
            return query;
        }

        /// <summary>
        /// An id of 0 means insert. Any other id overrides the code carried in the model and edits
        /// that row.
        /// </summary>
        public int Save(AppraisalCategoryDto model, int id = 0)
        {
            AppraisalCategory entity;
            entity = _mapper.Map<AppraisalCategoryDto, AppraisalCategory>(model);

            if (id == 0)
            {
                _unitOfWork.AppraisalCategoryRepo.Add(entity);
            }
            else
            {
                entity.AppraisalCategoryCode = id;
                _unitOfWork.AppraisalCategoryRepo.Edit(entity);
            }

            // The key is copied back after the commit, so on insert the caller's model receives
            // the code assigned on save. The method returns the commit result.
            int commitResult = _unitOfWork.Commit();
            model.AppraisalCategoryCode = entity.AppraisalCategoryCode;

            return commitResult;
        }

        public int Remove(int id)
        {
            // A value of -1 tells the caller the category is still in use. In that case nothing is
            // fetched, removed or committed.
            if (_unitOfWork.AppraisalElementRepo.GetAll().Any(p => p.AppraisalElementCategories.Any(x => x.AppraisalCategoryCode == id)))
            {
                return -1;
            }
            var entity = _unitOfWork.AppraisalCategoryRepo.GetById(id);
            _unitOfWork.AppraisalCategoryRepo.Remove(entity);
            return _unitOfWork.Commit();
        }

        /// <summary>
        /// Only non-calculated categories are returned. When forManagers is false the manager flag
        /// is ignored; when it is true, only manager categories remain.
        /// </summary>
        public IList<AppraisalCategoryDto> GetAppraisalCategoriesByElementType(bool forManagers)
        {
            return _unitOfWork.AppraisalCategoryRepo.GetAll()
                .Where(p => p.IsCalculated == false)
                 .Where(x => !forManagers || x.ForManagers)
                 .Select(p => new AppraisalCategoryDto
                 {
                     AppraisalCategoryCode = p.AppraisalCategoryCode,
                     Arabic_Name = p.Arabic_Name,
                     Name = p.Name,
                     ForManagers = p.ForManagers,
                 }
                 ).ToList();
        }
        /// <summary>
        /// A null argument returns every category; true or false returns only those with a matching
        /// IsCalculated. Each result carries its category-type links.
        /// </summary>
        public IList<AppraisalCategoryDto> GetAppraisalCategories(bool? isCalculated)
        {

            return _unitOfWork.AppraisalCategoryRepo.GetAll()
                .Where(p => isCalculated == null || p.IsCalculated == isCalculated)
                 .Select(p => new AppraisalCategoryDto
                 {
                     AppraisalCategoryCode = p.AppraisalCategoryCode,
                     Arabic_Name = p.Arabic_Name,
                     Name = p.Name,
                     CalculationMethodCode = p.CalculationMethodCode,
                     IsCalculated = p.IsCalculated,
                     AppraisalCategoryTypes = p.AppraisalCategoryTypes.Select(a => new AppraisalCategoryTypeDto
                     {
                         AppraisalCategoryCode = a.AppraisalCategoryCode,
                         CategoryTypeCode = a.CategoryTypeCode,
                     }).ToList(),
                 }
                 ).ToList();
        }

        public IList<AppraisalCategoryDto> GetAppraisalCategoriesForManagers()
        {

            return _unitOfWork.AppraisalCategoryRepo.GetAll()
                .Where(p => p.ForManagers)
                 .Select(p => new AppraisalCategoryDto
                 {
                     AppraisalCategoryCode = p.AppraisalCategoryCode,
                     Arabic_Name = p.Arabic_Name,
                     Name = p.Name,
                 })
                 .ToList();
        }

        /// <summary>
        /// Returns the same set as GetAppraisalCategoriesForManagers, but as codes only.
        /// </summary>
        public IList<int> GetAppraisalCategoriesForManagersListInt()
        {
            return _unitOfWork.AppraisalCategoryRepo.GetAll()
                .Where(p => p.ForManagers)
                 .Select(p => p.AppraisalCategoryCode)
                 .ToList();
        }

        /// <summary>
        /// Reads the category-to-type links for one category and takes the names from the linked
        /// CategoryType.
        /// </summary>
        public IList<CategoryTypeDto> GetCategoryType(int appraisalCategoryCode)
        {
            return _unitOfWork.AppraisalCategoryTypeRepo.GetAll().Where(p => p.AppraisalCategoryCode == appraisalCategoryCode).Select(p => new CategoryTypeDto
            {
                CategoryTypeCode = p.CategoryTypeCode,
                Arabic_Name = p.CategoryType.Arabic_Name,
                Name = p.CategoryType.Name,

            }).ToList();
        }

        /// <summary>
        /// An empty code list matches nothing. Distinct collapses a type shared by several of the
        /// listed categories into one entry.
        /// </summary>
        public IList<CategoryTypeDto> GetCategoryType(List<int> appraisalCategoryCodes)
        {
            return _unitOfWork.AppraisalCategoryTypeRepo.GetAll().Where(p => appraisalCategoryCodes.Contains(p.AppraisalCategoryCode)).Select(p => new CategoryTypeDto
            {
                CategoryTypeCode = p.CategoryTypeCode,
                Arabic_Name = p.CategoryType.Arabic_Name,
                Name = p.CategoryType.Name,

            }).Distinct().ToList();
        }
    }
}
