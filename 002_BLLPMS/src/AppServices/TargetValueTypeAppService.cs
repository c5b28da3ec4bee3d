/*
 * Provides read, save and delete operations for target value types over
 * `TargetValueTypeRepository`, mapping between entities and DTOs with AutoMapper. Lookups that
 * find nothing throw `CustomException` with the "not exist" resource message. Writes copy this
 * service's `LogData` onto the unit of work before committing.
 */
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using BLL.PMS._IAppServices;
using DAL.PMS;
using DAL.PMS.Entities;
using Models.PMS;
using Models.PMS.Resource;
using DALTATO.Exceptions;

namespace BLL.PMS.AppServices
{
    public class TargetValueTypeAppService : ITargetValueTypeAppService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        public LogData LogData { get; set; }

        public TargetValueTypeAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public IList<TargetValueTypeDto> GetAll()
        {
            var targetTypes = _unitOfWork.TargetValueTypeRepository.GetAll();
            // An empty table is treated as an error, so callers get an exception rather than an
            // empty list.
            if (targetTypes == null || !targetTypes.Any())
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }
            return _mapper.Map<IList<TargetValueTypeDto>>(targetTypes);
        }

        public TargetValueTypeDto GetById(int id)
        {
            var targetType = _unitOfWork.TargetValueTypeRepository.GetById(id);
            if (targetType != null)
            {
                return _mapper.Map<TargetValueTypeDto>(targetType);
            }
            throw new CustomException(PMSCommonRes.NotExistdata);
        }

        public int Remove(int id)
        {
            // `LogData` is handed to the unit of work before the change, so the commit carries the
            // caller's log context.
            _unitOfWork.LogData = LogData;
            TargetValueType model = _unitOfWork.TargetValueTypeRepository.GetById(id);
            if (model == null)
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }
            _unitOfWork.TargetValueTypeRepository.Remove(model);
            return _unitOfWork.Commit();
        }

        public int Save(TargetValueTypeDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            var entity = _mapper.Map<TargetValueTypeDto, TargetValueType>(model);
            // An id of 0 means insert; any other id edits that row, and the entity key is forced
            // to `id` whatever the DTO carried.
            if (id == 0)
            {
                _unitOfWork.TargetValueTypeRepository.Add(entity);
            }
            else
            {
                entity.TargetValueTypeCode = id;
                _unitOfWork.TargetValueTypeRepository.Edit(id, entity);
            }
            int result = _unitOfWork.Commit();
            // After the commit, the entity's key is copied back into the DTO, so after an insert
            // the caller's model holds the new key. The return value is the commit result, not the
            // key.
            model.TargetValueTypeCode = entity.TargetValueTypeCode;
            return result;
        }
    }
}
