/*
 * Maintains survey types and the links from each type to survey categories. It lists and pages
 * types, loads one with its links, saves one and deletes one. A save first checks that no other
 * row uses the same Name or Arabic_Name. When a type is edited, its stored links are deleted and
 * rebuilt from the model's list, and the list is cleared first if WithoutCategories is set. Writes
 * copy LogData onto the shared unit of work, and a delete blocked by a foreign key reference
 * becomes a CustomException with SurveyRes.MsgCantDeleteThisRow.
 */
using AutoMapper;
using BLL.AdditionalHR.IAppSerivce;
using BLL.AdditionalHR.IAppSerivce.Survey;
using DAL.AdditionalHR;
using DAL.AdditionalHR.Entities.Survey;
using DAL.AdditionalHR.UnitOfWork;
using Microsoft.EntityFrameworkCore;
using Models.AdditionalHR.Survey;
using Models.AdditionalHR.Survey.Resource;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Exceptions;

namespace BLL.AdditionalHR.AppService.Survey
{
    public class SurveyTypeAppService(IUnitOfWork unitOfWork, IMapper mapper) : ISurveyTypeAppService, ILogData
    {
        private readonly IUnitOfWork _unitOfWork = unitOfWork;
        private readonly IMapper _mapper = mapper;

        public required LogData LogData { get; set; }

        public IReadOnlyList<SurveyTypeDto> GetAll()
        {
            var data = _unitOfWork.Repository<SurveyType>().GetAll();
            return _mapper.Map<IReadOnlyList<SurveyTypeDto>>(data);
        }
        public PagingResult<SurveyTypeDto> GetAllSearch(QuickSearchDto quickSearch)
        {
            // Quick search filters only when enabled and the text is non-empty, and a row matches
            // on either name.
            var surveyTypes = _unitOfWork.Repository<SurveyType>().GetAllQueryable()             
                .WhereIf(
                    quickSearch.IsQuickSearch && !string.IsNullOrEmpty(quickSearch.SrchQuickSearch),
                    p => p.Arabic_Name.Contains(quickSearch.SrchQuickSearch) || p.Name.Contains(quickSearch.SrchQuickSearch))
                .ToPagingResult(quickSearch.PagingRequest);
            return _mapper.Map<PagingResult<SurveyTypeDto>>(surveyTypes);
        }
        public SurveyTypeDto GetById(int id)
        {
            // Loads SurveyTypeCategories with the type so the returned DTO carries its category
            // links.
            var data = _unitOfWork.Repository<SurveyType>().GetAllQueryable().Include(t => t.SurveyTypeCategories).Where(t => t.SurveyTypeCode == id).FirstOrDefault();
            return _mapper.Map<SurveyTypeDto>(data);
        }

        /// <summary>
        /// An id of 0 adds a type; any other id edits that type. The id is set on the model before
        /// validation so that the type being edited does not clash with itself.
        /// </summary>
        public int Save(SurveyTypeDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            if (id != 0) model.SurveyTypeCode = id;
            CheckValidation(model);
            // Setting WithoutCategories clears the list before mapping, so an edited type ends
            // with no links even if the request sent some.
            if (model.WithoutCategories) { model.SurveyTypeCategories = null; }
            var data = _mapper.Map<SurveyType>(model);
            if (id == 0)
            {
                _unitOfWork.Repository<SurveyType>().Add(data);
            }
            else
            {
                data.SurveyTypeCode = id;
                _unitOfWork.Repository<SurveyType>().Edit(id, data);
                // Editing replaces the links instead of merging them. If type 3 had categories {1,
                // 2} and the model lists {2, 5}, both old rows are queued for removal and rows for
                // 2 and 5 are added, all in the same Commit.
                var EditedSurveyTypeCategory = _unitOfWork.Repository<SurveyTypeCategory>().GetAll().Where(x => x.SurveyTypeCode == id).ToList();
                _unitOfWork.Repository<SurveyTypeCategory>().RemoveRange(EditedSurveyTypeCategory);
                if (model.SurveyTypeCategories != null && model.SurveyTypeCategories.Count > 0)
                {
                    foreach(var category in model.SurveyTypeCategories)
                    {
                        var surveyTypeCategory = new SurveyTypeCategory()
                        {
                            SurveyTypeCode = data.SurveyTypeCode,
                            SurveyCategoryCode = category.SurveyCategoryCode,
                        };
                        _unitOfWork.Repository<SurveyTypeCategory>().Add(surveyTypeCategory);
                    }
                }
            }
            // Commit runs before the key is read back, so the model's SurveyTypeCode holds
            // whatever key the entity has after the save.
            int res = _unitOfWork.Commit();
            model.SurveyTypeCode = data.SurveyTypeCode;
            return res;
        }

        public int Delete(int id)
        {
            _unitOfWork.LogData = LogData;
            var obj = _unitOfWork.Repository<SurveyType>().GetById(id);
            try
            {
                _unitOfWork.Repository<SurveyType>().Remove(obj);
                return _unitOfWork.Commit();
            }
            catch (DbUpdateException ex)
            {
                // Matches the SQL Server text for a foreign key violation, meaning other rows
                // still reference this type. Any other update failure is rethrown unchanged.
                if (ex.InnerException?.Message.Contains("The DELETE statement conflicted with the REFERENCE constraint") ?? false)
                {
                    throw new CustomException(SurveyRes.MsgCantDeleteThisRow);
                }
                throw;
            }

        }

        /// <summary>
        /// Same rule as the category check: Name and Arabic_Name must each be unused by any row
        /// with a different SurveyTypeCode.
        /// </summary>
        private bool CheckValidation(SurveyTypeDto model)
        {
            if (_unitOfWork.Repository<SurveyType>().GetAllQueryable().Where(s => s.Name == model.Name && s.SurveyTypeCode != model.SurveyTypeCode).Any())
                throw new CustomException(SurveyRes.NameAlreadyExist);
            if (_unitOfWork.Repository<SurveyType>().GetAllQueryable().Where(s => s.Arabic_Name == model.Arabic_Name && s.SurveyTypeCode != model.SurveyTypeCode).Any())
                throw new CustomException(SurveyRes.ArabicNameAlreadyExist);
            return true;
        }

        public IReadOnlyList<SurveyTypeDto> GetSurveyTypesWithoutCategories()
        {
            // Returns only types flagged WithoutCategories, mapped straight from the query.
            var srvTypes = _unitOfWork.Repository<SurveyType>().GetAllQueryable().Where(t => t.WithoutCategories == true);
            return _mapper.Map<IReadOnlyList<SurveyTypeDto>>(srvTypes);
        }
    }
}
