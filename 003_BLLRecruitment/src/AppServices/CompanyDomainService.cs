/*
 * Reads, searches, saves and deletes company domain records through the unit of work, and uses
 * AutoMapper to convert between entities and DTOs. Read methods throw CustomException with the
 * not-exist message when they find nothing, instead of returning null or an empty result. Save and
 * Remove first copy LogData onto the unit of work, then change the repository and return the
 * result of Commit. Remove is refused while any recruit employee experience still refers to the
 * domain code.
 */
using AutoMapper;
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using Models.Recruitment;
using Models.Recruitment.Resource;
using SharedKernel.Global.Dto;
using DALTATO.DateUtilities;
using DALTATO.Exceptions;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Recruitment.AppServices
{
    public class CompanyDomainService : ICompanyDomainService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        /// <summary>
        /// Copied onto the unit of work at the start of Save and Remove, so those calls pass on
        /// whatever value the caller has set at that point.
        /// </summary>
        public LogData LogData { get; set; }

        public CompanyDomainService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public IList<CompanyDomainDto> GetAll()
        {
            var companyDomain = _unitOfWork.CompanyDomainRepository.GetAll();
            // An empty table counts as an error, so callers never receive an empty list.
            if (companyDomain == null || !companyDomain.Any())
            {
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            }
            return _mapper.Map<IList<CompanyDomainDto>>(companyDomain);
        }

        public PagingResult<CompanyDomainDto> GetAllSearch(QuickSearchDto search)
        {
            var query = _unitOfWork.CompanyDomainRepository.GetAllQueryable();
            // The filter is applied only when quick search is on and the text is non-empty, and it
            // keeps rows whose Arabic_Name or Name contains the text.
            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                query = query.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch), p =>
                       p.Arabic_Name.Contains(search.SrchQuickSearch) || p.Name.Contains(search.SrchQuickSearch)
                      ).AsQueryable();
            }
            // Paging runs after filtering, so a page with no items throws as well, even when
            // earlier pages had matches.
            var companyDomain = query.ToPagingResult(search.PagingRequest);
            if (companyDomain.Items == null || !companyDomain.Items.Any())
            {
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            }
            return _mapper.Map<PagingResult<CompanyDomainDto>>(companyDomain);
        }
        
        public CompanyDomainDto GetById(int id)
        {
            var companyDomain = _unitOfWork.CompanyDomainRepository.GetById(id);
            if (companyDomain != null)
            {
                return _mapper.Map<CompanyDomainDto>(companyDomain);
            }
            throw new CustomException(RecruitmentCommonRes.NotExistdata);

        }

        /// <summary>
        /// The reference check runs before the null check, so an id that experiences still use but
        /// that has no row raises the related-to-jobs message, not the not-exist message.
        /// </summary>
        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            var companyDomain = _unitOfWork.CompanyDomainRepository.GetById(id);
            if (IsCompanyDomainExistinJobs(id))
            {
                throw new CustomException(RecruitmentCommonRes.MsgCompanyDomainRelatedToJobs);
            }
            if (companyDomain == null)
            {
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            }
            _unitOfWork.CompanyDomainRepository.Remove(companyDomain);
            return _unitOfWork.Commit();
        }

        public int Save(CompanyDomainDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            var companyDomain = _mapper.Map<CompanyDomainDto, DAL.Recruitment.Entities.CompanyDomain>(model);
            // An id of 0 means add; any other id overrides the model's code and edits that row.
            if (id == 0)
            {
                _unitOfWork.CompanyDomainRepository.Add(companyDomain);
            }
            else
            {
                companyDomain.CompanyDomainCode = id;
                _unitOfWork.CompanyDomainRepository.Edit(id, companyDomain);
            }
            var savedResult = _unitOfWork.Commit();
            // The model gets the entity's code only after Commit, so the caller can read back the
            // stored key.
            model.CompanyDomainCode = companyDomain.CompanyDomainCode;
            return savedResult;
        }

        public bool IsCompanyDomainExistinJobs(int id)
        {
            // Returns true if any employee experience refers to this domain code.
            return _unitOfWork.RecruitEmployeeRepository.GetRecruitEmployeeExperiances()
                .Any(p=>p.CompanyDomainCode==id);
        }
    }
}
