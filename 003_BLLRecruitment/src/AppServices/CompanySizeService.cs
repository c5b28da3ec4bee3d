/*
 * Reads, searches, saves and deletes company size ranges, which are FromSize and ToSize pairs,
 * through the unit of work, and uses AutoMapper to convert between entities and DTOs. The locals
 * named employeeReligion hold company size entities. Reads throw CustomException when they find
 * nothing. GetAllList builds a display text in English or in Arabic, chosen by
 * HeaderDataProperties.IsSecondLang. Save rejects a pair already stored on a different row, then
 * adds or edits, commits and writes the code back into the model.
 */
using AutoMapper;
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using Models.Recruitment;
using Models.Recruitment.Resource;
using SharedKernel.Global.Dto;
using SharedKernel.Recruitment;
using DALTATO.DateUtilities;
using DALTATO.Exceptions;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Recruitment.AppServices
{
    public class CompanySizeService : ICompanySizeService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        public LogData LogData { get; set; }

        public CompanySizeService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public IList<CompanySizeDto> GetAll()
        {
            var employeeReligion = _unitOfWork.CompanySizeRepository.GetAll();
            if (employeeReligion == null || !employeeReligion.Any())
            {
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            }
            return _mapper.Map<IList<CompanySizeDto>>(employeeReligion);

        }
        public IList<CompanySizeListDto> GetAllList()
        {
            var companySize = _unitOfWork.CompanySizeRepository.GetAll();
            if (companySize == null || !companySize.Any())
            {
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            }
            // For FromSize 10 and ToSize 50 the English text is " From 10 To 50", with a leading
            // space. The Arabic text is used when IsSecondLang is set.
            return companySize.Select(p => new CompanySizeListDto()
            {
                CompanySizeCode = p.CompanySizeCode,
                FromToDesc = HeaderDataProperties.IsSecondLang ? " من " + p.FromSize.ToString() + " الى " + p.ToSize.ToString() : " From " + p.FromSize.ToString() + " To " + p.ToSize.ToString()
            }).ToList();
        }

        public PagingResult<CompanySizeDto> GetAllSearch(QuickSearchDto search)
        {
            var query = _unitOfWork.CompanySizeRepository.GetAllQueryable();
            // The search compares exact text, so "10" matches a row whose FromSize or ToSize is
            // 10, but "1" does not match it.
            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                query = query.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch), p =>
                       p.FromSize.ToString() == search.SrchQuickSearch || p.ToSize.ToString() == search.SrchQuickSearch
                      ).AsQueryable();
            }
            var employeeReligion = query.ToPagingResult(search.PagingRequest);
            if (employeeReligion.Items == null || !employeeReligion.Items.Any())
            {
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            }
            return _mapper.Map<PagingResult<CompanySizeDto>>(employeeReligion);
        }

        public CompanySizeDto GetById(int id)
        {
            var employeeReligion = _unitOfWork.CompanySizeRepository.GetById(id);
            if (employeeReligion != null)
            {
                return _mapper.Map<CompanySizeDto>(employeeReligion);
            }
            throw new CustomException(RecruitmentCommonRes.NotExistdata);
        }

        /// <summary>
        /// Unlike the company domain service, this performs no reference check before deleting.
        /// </summary>
        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            var employeeReligion = _unitOfWork.CompanySizeRepository.GetById(id);
            if (employeeReligion == null)
            {
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            }
            _unitOfWork.CompanySizeRepository.Remove(employeeReligion);
            return _unitOfWork.Commit();
        }

        public int Save(CompanySizeDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            // On edit the duplicate check excludes the row named by the id argument; on add it
            // uses model.CompanySizeCode.
            if (CheckIsFromToExist(model.FromSize, model.ToSize, id != 0 ? id : model.CompanySizeCode))
            {
                throw new CustomException(RecruitmentCommonRes.MsgIsFromToExist);
            }

            // Mapping happens only after the duplicate check, so a rejected pair never reaches the
            // repository.
            var employeeReligion = _mapper.Map<CompanySizeDto, DAL.Recruitment.Entities.CompanySize>(model);
            if (id == 0)
            {
                _unitOfWork.CompanySizeRepository.Add(employeeReligion);
            }
            else
            {
                // On edit the id argument overrides the model's code, so the stored row matches
                // the id that was excluded from the duplicate check.
                employeeReligion.CompanySizeCode = id;
                _unitOfWork.CompanySizeRepository.Edit(id, employeeReligion);
            }
            var savedResult = _unitOfWork.Commit();
            model.CompanySizeCode = employeeReligion.CompanySizeCode;
            return savedResult;
        }

        /// <summary>
        /// Save always passes a value, so the branch that checks every row runs only for callers
        /// that pass null. For example, if row 3 holds 1 to 10, editing row 3 with 1 to 10 returns
        /// false and is allowed, while adding 1 to 10 with model code 0 returns true and is
        /// rejected.
        /// </summary>
        public bool CheckIsFromToExist(int fromSize, int toSize, int? companySizeCode)
        {
            if (!companySizeCode.HasValue)
            {
                return _unitOfWork.CompanySizeRepository.GetAllQueryable().Any(p=>(p.FromSize == fromSize && p.ToSize == toSize));
            }
            return _unitOfWork.CompanySizeRepository.GetAllQueryable().Any(p => (p.FromSize == fromSize && p.ToSize == toSize && p.CompanySizeCode != companySizeCode));

        }
    }
}
