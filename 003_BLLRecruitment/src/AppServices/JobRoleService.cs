/*
 * Job roles are read, searched, paged, saved and removed through the unit of work's
 * JobRoleRepository, with AutoMapper converting between JobRole entities and JobRoleDto. A missing
 * row or an empty result is reported by throwing CustomException with the shared not-exist
 * message. Remove and Save first copy this service's LogData onto the unit of work, then call
 * Commit once and return its value.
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
    public class JobRoleService : IJobRoleService, ILogData
    {
        #region ===== Fields & Constructor =====

        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        /// <summary>
        /// Whatever is set here is handed to the unit of work by Remove and Save, so it should be
        /// assigned before either is called.
        /// </summary>
        public LogData LogData { get; set; }

        public JobRoleService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        #endregion

        #region ===== Implementation =====
        public IList<JobRoleDto> GetAll()
        {
            var result = _unitOfWork.JobRoleRepository.GetAll();

            // An empty table counts as an error rather than an empty list, so callers get an
            // exception, not zero items.
            if (result == null || !result.Any())
                throw new CustomException(RecruitmentCommonRes.NotExistdata);

            var dtoIList = _mapper.Map<IList<JobRoleDto>>(result);
            return dtoIList;
        }
        public PagingResult<JobRoleDto> GetAllSearch(QuickSearchDto search)
        {
            var query = _unitOfWork.JobRoleRepository.GetAllQueryable();
            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                // Keeps rows whose Name or Arabic_Name contains the text, e.g. "dev" keeps
                // "Developer". Without IsQuickSearch, or with empty text, the whole table is paged
                // unfiltered.
                query = query.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
                    p => p.Name.Contains(search.SrchQuickSearch) || p.Arabic_Name.Contains(search.SrchQuickSearch)).AsQueryable();
            }
            var result = query.ToPagingResult(search.PagingRequest);

            // Any page with no items throws instead of returning an empty PagingResult.
            if (result.Items == null || !result.Items.Any())
                throw new CustomException(RecruitmentCommonRes.NotExistdata);

            return _mapper.Map<PagingResult<JobRoleDto>>(result);
        }
        public JobRoleDto GetById(int id)
        {
            var result = _unitOfWork.JobRoleRepository.GetById(id);

            if (result == null)
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            var dtoResult = _mapper.Map<JobRoleDto>(result);
            return dtoResult;
        }
        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            var result = _unitOfWork.JobRoleRepository.GetById(id);

            if (result == null)
                throw new CustomException(RecruitmentCommonRes.NotExistdata);

            _unitOfWork.JobRoleRepository.Remove(result);
            return _unitOfWork.Commit();
        }
        public int Save(JobRoleDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;

            JobRole data = _mapper.Map<JobRoleDto, JobRole>(model);

            // An id of 0 means insert. Any other id overwrites the mapped key with id and edits
            // that row, e.g. Save(dto, 5) edits row 5 whatever dto.JobRoleCode held.
            if (id == 0)
            {
                _unitOfWork.JobRoleRepository.Add(data);
            }
            else
            {
                data.JobRoleCode = id;
                _unitOfWork.JobRoleRepository.Edit(id, data);
            }

            var response = _unitOfWork.Commit();
            // After Commit the entity's key is copied back, so the caller's DTO holds the key of
            // the saved row.
            model.JobRoleCode = data.JobRoleCode;
            return response;
        }
        #endregion
    }
}
