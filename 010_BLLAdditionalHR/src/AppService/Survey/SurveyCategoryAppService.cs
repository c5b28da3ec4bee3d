/*
 * Maintains survey categories: it lists them, pages them with an optional quick search, loads one
 * by id, saves one and deletes one. A save first checks that no other row uses the same Name or
 * Arabic_Name. Writes copy LogData onto the shared unit of work before Commit. A delete blocked by
 * a foreign key reference reaches the caller as a CustomException with
 * SurveyRes.MsgCantDeleteThisRow.
 */
using AutoMapper;
using DAL.AdditionalHR.UnitOfWork;
using BLL.AdditionalHR.IAppSerivce.Survey;
using Models.AdditionalHR.Survey;
using DAL.AdditionalHR.Entities.Survey;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using SharedKernel.Global.Dto;
using DAL.AdditionalHR;
using Microsoft.EntityFrameworkCore;
using DALTATO.Exceptions;
using Models.AdditionalHR.Survey.Resource;
using BLL.AdditionalHR.IAppSerivce;

namespace BLL.AdditionalHR.AppService.Survey
{
    public class SurveyCategoryAppService(IUnitOfWork unitOfWork, IMapper mapper) : ISurveyCategoryAppService, ILogData
    {
        private readonly IUnitOfWork _unitOfWork = unitOfWork;
        private readonly IMapper _mapper = mapper;

        public required LogData LogData { get; set; }

        public IReadOnlyList<SurveyCategoryDto> GetAll()
        {
            var data = _unitOfWork.Repository<SurveyCategory>().GetAll();
            return _mapper.Map<IReadOnlyList<SurveyCategoryDto>>(data);
        }
        public PagingResult<SurveyCategoryDto> GetAllSearch(QuickSearchDto quickSearch)
        {
            // The filter applies only when quick search is on and the text is non-empty, and a row
            // matches if either name contains the text. Otherwise every category is paged.
            var surveyCategorys = _unitOfWork.Repository<SurveyCategory>().GetAllQueryable()
                .WhereIf(
                    quickSearch.IsQuickSearch && !string.IsNullOrEmpty(quickSearch.SrchQuickSearch),
                    p => p.Arabic_Name.Contains(quickSearch.SrchQuickSearch) || p.Name.Contains(quickSearch.SrchQuickSearch))
                 .ToPagingResult(quickSearch.PagingRequest);
            return _mapper.Map<PagingResult<SurveyCategoryDto>>(surveyCategorys);
        }
        public SurveyCategoryDto GetById(int id)
        {
            var data = _unitOfWork.Repository<SurveyCategory>().GetById(id);
            return _mapper.Map<SurveyCategoryDto>(data);
        }

        /// <summary>
        /// An id of 0 adds a row; any other id edits that row. The id is copied into the model
        /// before validation so that the row being edited is not counted as its own duplicate.
        /// </summary>
        public int Save(SurveyCategoryDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            if (id != 0) model.SurveyCategoryCode = id;
            CheckValidation(model);
            var data = _mapper.Map<SurveyCategory>(model);
            if (id == 0)
            {
                _unitOfWork.Repository<SurveyCategory>().Add(data);
            }
            else
            {
                data.SurveyCategoryCode = id;
                _unitOfWork.Repository<SurveyCategory>().Edit(id, data);
            }
            return _unitOfWork.Commit();
        }

        public int Delete(int id)
        {
            _unitOfWork.LogData = LogData;
            var obj = _unitOfWork.Repository<SurveyCategory>().GetById(id);
            try
            {
                _unitOfWork.Repository<SurveyCategory>().Remove(obj);
                return _unitOfWork.Commit();
            }
            catch (DbUpdateException ex)
            {
                // Matches the SQL Server text for a foreign key violation, meaning another row
                // still references this category. Any other update failure is rethrown unchanged.
                if (ex.InnerException?.Message.Contains("The DELETE statement conflicted with the REFERENCE constraint") ?? false)
                {
                    throw new CustomException(SurveyRes.MsgCantDeleteThisRow);
                }
                throw;
            }

        }

        /// <summary>
        /// Name and Arabic_Name are checked separately, with the current code excluded. When
        /// editing code 4 with its unchanged name, no row qualifies and the check passes. A new row
        /// with code 0 fails if any row already has that name.
        /// </summary>
        private bool CheckValidation(SurveyCategoryDto model)
        {
            if (_unitOfWork.Repository<SurveyCategory>().GetAllQueryable().Where(s => s.Name == model.Name && s.SurveyCategoryCode != model.SurveyCategoryCode).Any())
                throw new CustomException(SurveyRes.NameAlreadyExist);
            if (_unitOfWork.Repository<SurveyCategory>().GetAllQueryable().Where(s => s.Arabic_Name == model.Arabic_Name && s.SurveyCategoryCode != model.SurveyCategoryCode).Any())
                throw new CustomException(SurveyRes.ArabicNameAlreadyExist);
            return true;
        }

    }
}
