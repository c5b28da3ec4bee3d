/*
 * Serves measure tools to callers: it lists and pages them, reads one by id, adds, edits and
 * removes them, and also lists measure tool types. Reads are projected into DTOs, and an empty
 * result throws CustomException with NotExistdata instead of returning an empty collection. Writes
 * go through the unit of work's repositories and end with one Commit call. Each write first copies
 * the LogData property onto the unit of work, so callers must set LogData before calling Remove,
 * Add or Edit.
 */
using AutoMapper;
using DAL.PMS;
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Models.PMS.PerformanceSystem;
using Models.PMS.Resource;
using SharedKernel.PMS;
using DALTATO.Exceptions;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BLL.PMS.AppServices.PerformanceSystem
{
    public class MeasureToolAppService : _IAppServices.PerformanceSystem.IMeasureToolAppService, _IAppServices.ILogData
    {
        readonly IMapper _mapper;

        readonly IUnitOfWork _unitOfWork;
        public MeasureToolAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }
        /// <summary>
        /// Set by the caller and handed to the unit of work at the start of every write method.
        /// </summary>
        public DAL.PMS.LogData LogData { get; set; }

        #region Public Methods
        public IList<MeasureToolListDto> GetAll()
        {
            // The projection is applied to the queryable before ToList, so only the four mapped
            // fields are materialised.
            var result = _unitOfWork.MeasureToolRepository.GetAllQueryable().Select(p =>

            new MeasureToolListDto()
            {
                MeasureToolCode = p.MeasureToolCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
                MeasureTypeCode = p.MeasureTypeCode
            }
            ).ToList();

            // An empty table is treated as an error, so callers never receive an empty list.
            if (result is null || !result.Any())
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }
            return result;

        }
        public PagingResult<MeasureToolGridDto> GetAllSearch(PerformanceCommonSearchDto search)
        {
            // The type is included because both the quick search and the grid's type name read
            // MeasureToolType.
            var query = _unitOfWork.MeasureToolRepository.GetAllQueryable().Include(p => p.MeasureToolType).AsQueryable();
            // Quick search and the type filter are exclusive. With IsQuickSearch true but empty
            // text, the else branch runs and filters by SerchMeasureTypeCode if it is set.
            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                // A row matches when the text appears in the English or Arabic name of either the
                // tool or its type.
                query = query.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch), p => p.Arabic_Name.Contains(search.SrchQuickSearch)
              || p.Name.Contains(search.SrchQuickSearch) || p.MeasureToolType.Name.Contains(search.SrchQuickSearch)
              || p.MeasureToolType.Arabic_Name.Contains(search.SrchQuickSearch)).AsQueryable();
            }
            else
            {
                query = query.WhereIf(search.SerchMeasureTypeCode is not null, p => p.MeasureTypeCode == search.SerchMeasureTypeCode);
            }
            // MeasureTypeName takes the Arabic type name when CurrentLanguage casts to 1,
            // otherwise the English one. Paging is applied after projection.
            var result = query.Select(p =>

            new MeasureToolGridDto()
            {
                MeasureToolCode = p.MeasureToolCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
                MeasureTypeName = (int)AppConfiguration.CurrentLanguage == 1 ? p.MeasureToolType.Arabic_Name : p.MeasureToolType.Name,

            }
            ).ToPagingResult<MeasureToolGridDto>(search.PagingRequest);

            // Any empty page throws, whether no rows matched or the paging request went past the
            // data.
            if (result.Items is null || !result.Items.Any())
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }
            return result;
        }
        public MeasureToolByIdDto GetById(int id)
        {
            var Result = _unitOfWork.MeasureToolRepository.GetById(id);
            if (Result is null)
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }
            return new MeasureToolByIdDto()
            {
                MeasureToolCode = Result.MeasureToolCode,
                Name = Result.Name,
                Arabic_Name = Result.Arabic_Name,
                MeasureTypeCode = Result.MeasureTypeCode
            };
        }
        public int Remove(int id)
        {
            // Removal is refused while any company goal still refers to this tool's code.
            if (_unitOfWork.CompanyGoalRepository.GetAllQueryable().Where(p => p.MeasureToolCode == id).Any())
            {
                throw new CustomException(PMSCommonRes.MsgThisItemCanNotDeleted);
            }
            // LogData must reach the unit of work before Remove and Commit.
            _unitOfWork.LogData = LogData;
            var entity = _unitOfWork.MeasureToolRepository.GetById(id);
            if (entity == null)
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }
            _unitOfWork.MeasureToolRepository.Remove(entity);
            // Returns whatever Commit reports.
            return _unitOfWork.Commit();
        }
        public void Add(MeasureToolDto model)
        {
            _unitOfWork.LogData = LogData;
            var entity = _mapper.Map<MeasureToolDto, MeasureTool>(model);
            _unitOfWork.MeasureToolRepository.Add(entity);
            _unitOfWork.Commit();
        }
        public void Edit(MeasureToolDto model)
        {
            _unitOfWork.LogData = LogData;
            var entity = _mapper.Map<MeasureToolDto, MeasureTool>(model);
            // Existence is checked with the mapped entity's code before anything is changed.
            var oldEntity = _unitOfWork.MeasureToolRepository.GetById(entity.MeasureToolCode);
            if (oldEntity == null)
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }
            // A null MeasureToolCode becomes 0 here, but the lookup above would normally have
            // thrown first.
            _unitOfWork.MeasureToolRepository.Edit(model.MeasureToolCode.GetValueOrDefault(), entity);
            _unitOfWork.Commit();
        }

        public System.Collections.Generic.IList<MeasureToolTypeDto> GetMeasureToolTypeList()
        {
            // Types are loaded through GetAll and mapped in memory. An empty set throws like the
            // other reads.
            var result = _unitOfWork.MeasureToolTypeRepository.GetAll();
            if (result is null || !result.Any())
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }

            return result.Select(p => new MeasureToolTypeDto()
            {
                MeasureTypeCode = p.MeasureTypeCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
            }).ToList();
        }
        #endregion
    }
}
