/*
 * Serves appraisal element groups as DTOs over the unit of work's AppraisalElementGroupRepo. It
 * offers lookups by id or by a set of codes, a paged list with optional quick search, and save and
 * remove. Reads project entities into AppraisalElementGroupDto, either through AutoMapper or by
 * hand. Writes map the DTO to an entity, stage it in the repository, and take effect on the unit
 * of work's Commit, whose result they return.
 */
using AutoMapper;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.Appraisal;
using DAL.PMS;
using DAL.PMS.Entities.Appraisal;
using Models.PMS;
using Models.PMS.Appraisal;
using SharedKernel.Global.Dto;
using SharedKernel.PMS;
using DALTATO.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BLL.PMS.AppServices.Appraisal
{
    public class AppraisalElementGroupAppService(IUnitOfWork unitOfWork, IMapper mapper) : IAppraisalElementGroupAppService, ILogData
    {
        private readonly IUnitOfWork _unitOfWork = unitOfWork;
        private readonly IMapper _mapper = mapper;

        public LogData LogData { get; set; }

        public AppraisalElementGroupDto GetById(int id)
        {
            AppraisalElementGroup row = _unitOfWork.AppraisalElementGroupRepo.GetById(id);
            var obj = _mapper.Map<AppraisalElementGroup, AppraisalElementGroupDto>(row);

            return obj;
        }

        /// <summary>
        /// Each DTO gets only the code and one display name: Arabic_Name when
        /// HeaderDataProperties.CurrentLanguage is Arabic, otherwise Name. The DTO's Arabic_Name
        /// and Name fields stay unset.
        /// </summary>
        public IList<AppraisalElementGroupDto> GetElementGroupByCodes(List<int> appraisalElementGroupCodes)
        {
            return _unitOfWork.AppraisalElementGroupRepo.GetByIds(appraisalElementGroupCodes)
                .Select(p => new AppraisalElementGroupDto
                {
                    AppraisalElementGroupCode = p.AppraisalElementGroupCode,
                    AppraisalElementGroupName = HeaderDataProperties.CurrentLanguage == SharedKernel.Global.Languages.Arabic
                                                ? p.Arabic_Name : p.Name
                })
                .ToList();
        }

        public PagingResult<AppraisalElementGroupDto> GetAll(QuickSearchDto search)
        {
            var query = _unitOfWork.AppraisalElementGroupRepo.GetAll();

            // Filtering runs only when quick search is on and its text is non-empty, so
            // IsQuickSearch with an empty box still returns every row.
            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                query = this.ApplayQuickSearch(search, query);
            }

            var result = query.Select(p => new AppraisalElementGroupDto
            {
                AppraisalElementGroupCode = p.AppraisalElementGroupCode,
                Arabic_Name = p.Arabic_Name,
                Name = p.Name
            }).ToPagingResult(search.PagingRequest);

            return result;
        }

        private IQueryable<AppraisalElementGroup> ApplayQuickSearch(QuickSearchDto search, IQueryable<AppraisalElementGroup> query)
        {
            // A group matches when either name contains the text, so "Lead" matches a Name of
            // "Leadership" whatever its Arabic name is.
            query = query.Where(p => p.Arabic_Name.Contains(search.SrchQuickSearch)
                                     || p.Name.Contains(search.SrchQuickSearch));

            return query;
        }

        /// <summary>
        /// An id of 0 inserts the mapped entity and any other id updates it; beyond that choice the
        /// id is unused, so the key comes from the model.
        /// </summary>
        public int Save(AppraisalElementGroupDto model, int id = 0)
        {
            var entity = _mapper.Map<AppraisalElementGroupDto, AppraisalElementGroup>(model);
            if (id == 0)
            {
                _unitOfWork.AppraisalElementGroupRepo.Add(entity);
            }
            else
            {
                _unitOfWork.AppraisalElementGroupRepo.Edit(entity);
            }

            var returnInt = _unitOfWork.Commit();

            // if the commit not contain error and element == 0 update to 1
            if (model.AppraisalElementGroupCode.HasValue && returnInt == 0)
            {
                returnInt = 1;
            }

            // The code is copied back into the caller's model after Commit, so the caller can read
            // the saved row's code from the DTO it passed in.
            model.AppraisalElementGroupCode = entity.AppraisalElementGroupCode;
            return returnInt;
        }

        /// <summary>
        /// The row is loaded by id and handed to the repository's Remove; the delete takes effect
        /// on Commit, whose result is returned.
        /// </summary>
        public int Remove(int id)
        {
            var entityToDeleted = _unitOfWork.AppraisalElementGroupRepo.GetById(id);

            _unitOfWork.AppraisalElementGroupRepo.Remove(entityToDeleted);

            return _unitOfWork.Commit();
        }

        public IList<AppraisalElementGroupDto> GetAllAppraisalElementGroup()
        {
            return _unitOfWork.AppraisalElementGroupRepo.GetAll().Select(p => new AppraisalElementGroupDto
            {
                AppraisalElementGroupCode = p.AppraisalElementGroupCode,
                Arabic_Name = p.Arabic_Name,
                Name = p.Name
            }).ToList();
        }
    }
}
