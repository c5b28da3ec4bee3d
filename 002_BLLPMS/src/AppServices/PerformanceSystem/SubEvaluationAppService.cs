/*
 * Provides list, search, lookup, add, edit and remove for sub-evaluations through a unit of work.
 * A missing row, or an empty list or page, raises CustomException with NotExistdata instead of
 * returning null or an empty result. Each write copies this service's LogData onto the unit of
 * work before calling the repository and committing. Add and Edit map the incoming DTO to an
 * entity with AutoMapper.
 */
using AutoMapper;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.PerformanceSystem;
using DAL.PMS;
using DAL.PMS.Entities.PerformanceSystem;
using Models.PMS.PerformanceSystem;
using Models.PMS.Resource;
using SharedKernel.Global.Dto;
using DALTATO.Exceptions;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BLL.PMS.AppServices.PerformanceSystem
{
    public class SubEvaluationAppService : ISubEvaluationAppService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        public LogData LogData { get; set; }

        public SubEvaluationAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public IList<SubEvaluationListDto> GetAll()
        {
            var query = _unitOfWork.SubEvaluationRepository.GetAllQueryable();

            List<SubEvaluationListDto> models = query.Select(p => new SubEvaluationListDto
            {
                SubEvaluationCode = p.SubEvaluationCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
                ReportCode = p.ReportCode,
            }).ToList();

            // An empty table is treated as an error, not returned as an empty list.
            if (models == null || !models.Any())
                throw new CustomException(PMSCommonRes.NotExistdata);

            return models;
        }

        public DALTATO.ExtensionMethods.Paging.PagingResult<SubEvaluationGridDto> GetAllSearch(QuickSearchDto search)
        {
            var query = _unitOfWork.SubEvaluationRepository.GetAllQueryable().AsQueryable();
            // The quick search keeps rows whose Arabic or English name contains the search text.
            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                query = query.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
                     p => p.Arabic_Name.Contains(search.SrchQuickSearch)
                     || p.Name.Contains(search.SrchQuickSearch)).AsQueryable();
            }
            var pagedItems = query.Select(p => new SubEvaluationGridDto
            {
                SubEvaluationCode = p.SubEvaluationCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
            }).ToPagingResult(search.PagingRequest);

            var items = pagedItems.Items;

            // Any empty page throws, including a request for a page past the last one or a search
            // with no hits.
            if (items == null || !items.Any())
                throw new CustomException(PMSCommonRes.NotExistdata);

            return pagedItems;
        }

        public SubEvaluationByIdDto GetById(int id)
        {
            var item = _unitOfWork.SubEvaluationRepository.GetById(id);
            if (item == null)
                throw new CustomException(PMSCommonRes.NotExistdata);
            var model = new SubEvaluationByIdDto
            {
                SubEvaluationCode = item.SubEvaluationCode,
                Name = item.Name,
                ReportCode = item.ReportCode,
                Arabic_Name = item.Arabic_Name,
            };
            return model;
        }

        public int Remove(int id)
        {
            // LogData is handed to the unit of work before the removal, so that the commit runs
            // with this service's LogData.
            _unitOfWork.LogData = LogData;

            var SubEvaluation = _unitOfWork.SubEvaluationRepository.GetById(id);

            if (SubEvaluation == null)
                throw new CustomException(PMSCommonRes.NotExistdata);

            _unitOfWork.SubEvaluationRepository.Remove(SubEvaluation);

            return _unitOfWork.Commit();
        }

        public void Add(SubEvaluationDto model)
        {
            _unitOfWork.LogData = LogData;

            var entity = _mapper.Map<SubEvaluationDto, SubEvaluation>(model);
            _unitOfWork.SubEvaluationRepository.Add(entity);
            _unitOfWork.Commit();
        }

        public void Edit(SubEvaluationDto model)
        {
            _unitOfWork.LogData = LogData;

            var entity = _mapper.Map<SubEvaluationDto, SubEvaluation>(model);
            // The existence check uses the mapped entity's code. The edit call below uses
            // model.SubEvaluationCode, where null becomes 0.
            var insert = _unitOfWork.SubEvaluationRepository.GetById(entity.SubEvaluationCode);
            if (insert == null)
                throw new CustomException(PMSCommonRes.NotExistdata);
            _unitOfWork.SubEvaluationRepository.Edit(model.SubEvaluationCode.GetValueOrDefault(), entity);
            _unitOfWork.Commit();
        }
    }
}
