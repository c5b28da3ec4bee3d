/*
 * Job types are managed through the unit of work's JobTypeRepository, and AutoMapper converts
 * between JobType and JobTypeDto. Reads throw CustomException with the not-exist message when
 * nothing is found. Each write sets the unit of work's LogData from this service, performs one
 * repository change, and returns the result of a single Commit.
 */
using AutoMapper;
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using DAL.Recruitment.Entities;
using Models.Recruitment;
using Models.Recruitment.Resource;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Exceptions;


using System;
using System.Collections.Generic;
using System.Linq;

namespace BLL.Recruitment.AppServices
{
    public class JobTypeService : IJobTypeService, ILogData
    {
        #region ===== Fields & Constructor =====

        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        /// <summary>
        /// Passed to the unit of work at the start of Remove and Save, so it must be set beforehand
        /// for those writes to carry it.
        /// </summary>
        public LogData LogData { get; set; }

        public JobTypeService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        #endregion

        #region ===== Implementation =====
        public IList<JobTypeDto> GetAll()
        {
            var result = _unitOfWork.JobTypeRepository.GetAll();

            // Both a null result and an empty one throw, so this method never returns an empty
            // list.
            if (result == null || !result.Any())
                throw new CustomException(RecruitmentCommonRes.NotExistdata);

            var dtoIList = _mapper.Map<IList<JobTypeDto>>(result);
            return dtoIList;
        }
        public PagingResult<JobTypeDto> GetAllSearch(QuickSearchDto search)
        {
            var query = _unitOfWork.JobTypeRepository.GetAllQueryable();
            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                // Filters by a substring of Name or Arabic_Name, e.g. "part" keeps "Part Time".
                // When the quick-search flag is off or the text is empty, every row is paged.
                query = query.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
                    p => p.Name.Contains(search.SrchQuickSearch) || p.Arabic_Name.Contains(search.SrchQuickSearch)).AsQueryable();
            }
            var result = query.ToPagingResult(search.PagingRequest);

            // An empty page throws instead of being returned, whether there were no matches or no
            // rows at all.
            if (result.Items == null || !result.Items.Any())
                throw new CustomException(RecruitmentCommonRes.NotExistdata);

            return _mapper.Map<PagingResult<JobTypeDto>>(result);
        }
        public JobTypeDto GetById(int id)
        {
            var result = _unitOfWork.JobTypeRepository.GetById(id);

            if (result == null)
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            var dtoResult = _mapper.Map<JobTypeDto>(result);
            return dtoResult;
        }
        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            var result = _unitOfWork.JobTypeRepository.GetById(id);

            // Removing an id that is not found throws before anything is changed, so Commit is not
            // reached.
            if (result == null)
                throw new CustomException(RecruitmentCommonRes.NotExistdata);

            _unitOfWork.JobTypeRepository.Remove(result);
            return _unitOfWork.Commit();
        }
        public int Save(JobTypeDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;

            JobType data = _mapper.Map<JobTypeDto, JobType>(model);

            // With id 0 the DTO is inserted as mapped. Otherwise its key is forced to id before
            // Edit, e.g. Save(dto, 3) updates row 3.
            if (id == 0)
            {
                _unitOfWork.JobTypeRepository.Add(data);
            }
            else
            {
                data.JobTypeCode = id;
                _unitOfWork.JobTypeRepository.Edit(id, data);
            }

            var response = _unitOfWork.Commit();
            // Writes the entity's key back into the caller's DTO once Commit has run.
            model.JobTypeCode = data.JobTypeCode;
            return response;
        }
        #endregion
    }
}
