/*
 * Serves measure types to callers by reading them through the unit of work's MeasureTypeRepository
 * and mapping entities to DTOs with AutoMapper. Read methods throw a CustomException with the
 * no-data resource message when nothing is found, instead of returning empty results. Remove and
 * Save give the unit of work whatever LogData holds, refuse predefined items, and return the
 * result of Commit.
 */
using AutoMapper;
using DAL.PMS;
using DAL.PMS.Entities;
using DAL.PMS.Model;
using Models.PMS;
using Models.PMS.Resource;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using System.Collections.Generic;
using System.Linq;
using BLL.PMS._IAppServices;
using DALTATO.Exceptions;

namespace BLL.PMS.AppServices
{

    public class MeasureTypeAppService : IMeasureTypeAppService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        /// <summary>
        /// Set by the caller and copied onto the unit of work at the start of Remove and Save.
        /// </summary>
        public LogData LogData { get ; set ; }

        public MeasureTypeAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public IList<MeasureTypeGridDto> GetAll()
        {
            var res = _unitOfWork.MeasureTypeRepository.GetAll();
            // An empty table is reported as an error, so callers never receive an empty list.
            if(res is null || !res.Any())
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }
            return _mapper.Map<List<MeasureTypeGridDto>>(res);
        }

        public PagingResult<MeasureTypeGridDto> GetAllSearch(QuickSearchDto search)
        {
            // WhereIf applies the filter only when quick search is on and the text is non-empty;
            // otherwise every measure type is paged. The text is matched against the Arabic name
            // and the names of the related target value type and how-to-measure records.
            var queryable = _unitOfWork.MeasureTypeRepository.GetAllQueryable()
                .WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
                    p => p.Arabic_Name.Contains(search.SrchQuickSearch) ||
                             p.TargetValueType.Name.Contains(search.SrchQuickSearch) ||
                             p.TargetValueType.Arabic_Name.Contains(search.SrchQuickSearch) ||
                             p.HowToMeasure.Name.Contains(search.SrchQuickSearch) ||
                             p.HowToMeasure.Arabic_Name.Contains(search.SrchQuickSearch)
                             
                        );
            var res = queryable.ToPagingResult(search.PagingRequest);
            // A page with no items throws rather than returning an empty result.
            if (res.Items is null || !res.Items.Any())
                throw new CustomException(PMSCommonRes.NotExistdata);

            return _mapper.Map<PagingResult<MeasureTypeGridDto>>(res);
        }

        public MeasureTypeDto GetById(int id)
        {
            var res = _unitOfWork.MeasureTypeRepository.GetById(id);
            if (res is null)
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }
            return _mapper.Map<MeasureTypeDto>(res);
        }

      
        public IList<MeasureTypeDto> GetList()
        {
            var res = _unitOfWork.MeasureTypeRepository.GetAll();
            if (res is null || !res.Any())
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }
            return _mapper.Map<IList<MeasureTypeDto>>(res);
        }

        public int Remove(int id)
        {
            // Copied before any repository call so the unit of work holds it when the removal is
            // committed.
            _unitOfWork.LogData = LogData;
            var measureType = _unitOfWork.MeasureTypeRepository.GetById(id);
            if (measureType is null)
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }
            else if (measureType.IsPredeFined)
            {
                // Predefined measure types cannot be removed.
                throw new CustomException(PMSCommonRes.MsgThisItemCanNotDeleted);
            }
            _unitOfWork.MeasureTypeRepository.Remove(measureType);
            return _unitOfWork.Commit();
        }
        public int Save(MeasureTypeDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            var result = _mapper.Map<MeasureTypeDto, MeasureType>(model);

            // Zero means insert; any other value is the key of the row to replace.
            if (id == 0)
            {
                _unitOfWork.MeasureTypeRepository.Add(result);
            }
            else
            {
                var measureType = _unitOfWork.MeasureTypeRepository.GetById(id);
                // The key comes from the id argument and overrides any key the mapped model
                // carried.
                result.MeasureTypeCode = id;

                // The stored row's flag decides, not the incoming model, so a predefined item
                // cannot be edited by clearing the flag in the DTO.
                if (measureType.IsPredeFined)
                {
                    throw new CustomException(PMSCommonRes.MsgThisItemCanNotModified);
                }
                _unitOfWork.MeasureTypeRepository.Edit(id, result);
            }

            var res = _unitOfWork.Commit();
            // Copies the entity's key after Commit so the caller's model carries the key the
            // entity holds once committed, including on insert.
            model.MeasureTypeCode = result.MeasureTypeCode;
            return res;
        }
    }
}
