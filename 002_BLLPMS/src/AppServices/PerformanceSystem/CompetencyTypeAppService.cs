/*
 * Serves competency type records: list lookups, a filtered and paged grid, fetching one record by
 * id, and add, edit and remove. Reads go through the unit of work's competency type and competency
 * rule repositories and project entities into DTOs. Every read that finds nothing throws
 * CustomException with the PMSCommonRes.NotExistdata message instead of returning an empty result.
 * Add, Edit and Remove first copy LogData onto the unit of work, then change the repository, then
 * persist with one Commit call. Rule names in the grid and in the rule-joined list follow
 * AppConfiguration.CurrentLanguage: the Arabic name when it is Arabic, otherwise Name.
 */
using AutoMapper;
using DAL.PMS;
using DAL.PMS.Entities.PerformanceSystem;
using Models.PMS.PerformanceSystem;
using Models.PMS.Resource;
using Microsoft.EntityFrameworkCore;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.PerformanceSystem;
using DAL.PMS.ApplicationContext;
using DALTATO.Exceptions;

namespace BLL.PMS.AppServices.PerformanceSystem
{
    public class CompetencyTypeAppService : ICompetencyTypeAppService, ILogData
    {

        /// <summary>
        /// Must be set before Add, Edit or Remove, because each of them hands this value to the
        /// unit of work before changing anything.
        /// </summary>
        public LogData LogData { get; set; }
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        public CompetencyTypeAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public IList<CompetencyTypeListDto> GetAll()
        {
            // The Select runs on the queryable, so only the listed columns are read. An empty
            // table gives an empty list, which the check below turns into an exception.
            var lookup = _unitOfWork.CompetencyTypeRepository
                       .GetAllQueryable()
                       .Select(p => new CompetencyTypeListDto
                       {
                           CompetencyTypeCode = p.CompetencyTypeCode,
                           Name = p.Name,
                           Arabic_Name = p.Arabic_Name,
                           DescriptionAr = p.DescriptionAr,
                           DescriptionEn = p.DescriptionEn,
                           CompetencyRuleCode = p.CompetencyRuleCode
                       }).ToList();

            if (lookup == null || !lookup.Any())
            {
                throw new CustomException(PMSCommonRes.NotExistdata);

            }
            return lookup;
        }

        public PagingResult<CompetencyTypeGridDto> GetAllSearch(PerformanceCommonSearchDto search)
        {

            // Include loads CompetencyRule so that the quick search and the rule-name projection
            // can reach the rule's names.
            var query = _unitOfWork.CompetencyTypeRepository.GetAllQueryable().Include(p => p.CompetencyRule).AsQueryable();

            // The two filters never combine. Quick search with text ignores
            // SerchCompetencyRuleCode. Otherwise only the rule code filter applies, and with no
            // value the query is unfiltered. For example, IsQuickSearch true with empty text falls
            // to the else branch.
            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                // The WhereIf condition is already true inside this branch, so the filter always
                // applies. It matches the text as a substring in any of six names and descriptions
                // of the type or its rule.
                query = query.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
                       p => p.Arabic_Name.Contains(search.SrchQuickSearch)
                       || p.Name.Contains(search.SrchQuickSearch)
                       || p.DescriptionAr.Contains(search.SrchQuickSearch)
                       || p.DescriptionEn.Contains(search.SrchQuickSearch)
                       || p.CompetencyRule.Name.Contains(search.SrchQuickSearch)
                       || p.CompetencyRule.Arabic_Name.Contains(search.SrchQuickSearch)).AsQueryable();
            }
            else
            {
                query = query.WhereIf(search.SerchCompetencyRuleCode.HasValue, p => p.CompetencyRuleCode == search.SerchCompetencyRuleCode);

            }

            // The projection and the paging run against the filtered query. The check below throws
            // whenever the returned page has no items.
            var lookup = query
                       .Select(p => new CompetencyTypeGridDto
                       {
                           CompetencyTypeCode = p.CompetencyTypeCode,
                           Name = p.Name,
                           Arabic_Name = p.Arabic_Name,
                           CompetencyRuleName = AppConfiguration.CurrentLanguage == SharedKernel.Global.Languages.Arabic ? p.CompetencyRule.Arabic_Name : p.CompetencyRule.Name,
                       }).ToPagingResult(search.PagingRequest);


            if (lookup.Items == null || !lookup.Items.Any())
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }

            return lookup;
        }


        public CompetencyTypeByIdDto GetById(int id)
        {
            // Looks the entity up by the id passed in and copies its fields into the DTO by hand,
            // with no mapper.
            var model = _unitOfWork.CompetencyTypeRepository.GetById(id);

            if (model == null)
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }

            return new CompetencyTypeByIdDto()
            {
                CompetencyTypeCode = model.CompetencyTypeCode,
                Name = model.Name,
                Arabic_Name = model.Arabic_Name,
                DescriptionAr = model.DescriptionAr,
                DescriptionEn = model.DescriptionEn,
                CompetencyRuleCode = model.CompetencyRuleCode
            };
        }

        /// <summary>
        /// This method will Remove from DB
        /// </summary>
        /// <returns>the result of the commit</returns>
        public int Remove(int id)
        {
            // LogData is handed over before the lookup and removal, so the Commit below runs with
            // it in place.
            _unitOfWork.LogData = LogData;

            var model = _unitOfWork.CompetencyTypeRepository.GetById(id);
            if (model == null)
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }
            _unitOfWork.CompetencyTypeRepository.Remove(model);

            // The caller receives Commit's return value unchanged.
            return _unitOfWork.Commit();
        }


        public void Add(CompetencyTypeDto model)
        {
            _unitOfWork.LogData = LogData;

            // The DTO is mapped into a new entity; Commit saves it.
            var CompetencyTypeModel = _mapper.Map<CompetencyTypeDto, CompetencyType>(model);

            _unitOfWork.CompetencyTypeRepository.Add(CompetencyTypeModel);

            _unitOfWork.Commit();
        }

        public void Edit(CompetencyTypeDto model)
        {
            _unitOfWork.LogData = LogData;

            // The existence check uses the mapped entity's code, while the Edit call below uses
            // the DTO's nullable code. A null CompetencyTypeCode becomes 0 there through
            // GetValueOrDefault.
            var CompetencyTypeModel = _mapper.Map<CompetencyTypeDto, CompetencyType>(model);

            if (_unitOfWork.CompetencyTypeRepository.GetById(CompetencyTypeModel.CompetencyTypeCode) == null)
            {
                {
                    throw new CustomException(PMSCommonRes.NotExistdata);
                }
            }


            _unitOfWork.CompetencyTypeRepository.Edit(model.CompetencyTypeCode.GetValueOrDefault(), CompetencyTypeModel);

            _unitOfWork.Commit();
        }

        public IList<CompetencyRuleDto> GetCompetencyRuleList()
        {
            // The rules are fetched in full and checked for emptiness first. Only then are they
            // projected to DTOs in memory.
            var lookup = _unitOfWork.CompetencyRuleRepository
                       .GetAll();

            if (lookup == null || !lookup.Any())
            {
                throw new CustomException(PMSCommonRes.NotExistdata);

            }
            return lookup.Select(p => new CompetencyRuleDto
            {
                CompetencyRuleCode = p.CompetencyRuleCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,

            }).ToList();
        }


        public IList<CompetencyTypeWithRuleListDto> GetCompetencyTypeWithRuleList()
        {
            var lookup = _unitOfWork.CompetencyTypeRepository
                       .GetAll();

            if (lookup == null || !lookup.Any())
            {
                throw new CustomException(PMSCommonRes.NotExistdata);

            }
            // The rule name here depends on CompetencyRule being populated on the entities that
            // GetAll returned.
            return lookup.Select(p => new CompetencyTypeWithRuleListDto
            {
                CompetencyTypeCode = p.CompetencyTypeCode,
                CompetencyRuleCode = p.CompetencyRuleCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
                CompetencyRuleName = AppConfiguration.CurrentLanguage == SharedKernel.Global.Languages.Arabic ? p.CompetencyRule.Arabic_Name : p.CompetencyRule.Name,
            }).ToList();
        }

        public IList<CompetencyTypeListDto> GetCompetencyTypeWithRuleCompetencyIndicatorsList()
        {

            // Keeps only types whose CompetencyRuleCode equals 1. Rule names and descriptions are
            // not projected, so the DTO carries only the code and the two names.
            var query = _unitOfWork.CompetencyTypeRepository.GetAllQueryable().Where(p => p.CompetencyRuleCode == 1).AsQueryable();

            var lookup = query
                       .Select(p => new CompetencyTypeListDto
                       {
                           CompetencyTypeCode = p.CompetencyTypeCode,
                           Name = p.Name,
                           Arabic_Name = p.Arabic_Name

                       }).ToList();


            if (lookup == null || !lookup.Any())
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }

            return lookup;
        }
    }
}
