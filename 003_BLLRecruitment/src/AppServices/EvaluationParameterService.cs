/*
 * Manages evaluation parameters and their answer choices, and looks up parameter types and active
 * parameters. Save checks that both names are unique, then inserts or replaces the parameter and
 * rebuilds its choice rows from the DTO's list. Remove deletes the choice rows before the parent.
 * Both write methods copy LogData onto the unit of work and end in one Commit. The read methods
 * throw CustomException when nothing is found, except GetEvaluationParameterForInterviewStage,
 * which may return an empty list and flags the parameters a given interview stage already uses.
 */
using AutoMapper;
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using DAL.Recruitment.Entities;
using Models.Recruitment;
using Models.Recruitment.Resource;
using SharedKernel.Global.Dto;
using SharedKernel.Recruitment;
using DALTATO.Exceptions;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Recruitment.AppServices
{
    public class EvaluationParameterService : IEvaluationParameterService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        public EvaluationParameterService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public LogData LogData { get; set; }

        #region PublicMethods
        public IList<EvaluationParameterDto> GetAll()
        {
            var entity = _unitOfWork.EvaluationParameterRepository.GetAll();
            if (entity is null || !entity.Any())
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            return _mapper.Map<IList<EvaluationParameterDto>>(entity);
        }

        public PagingResult<EvaluationParameterDto> GetAllSearch(QuickSearchDto search)
        {
            var queryList = _unitOfWork.EvaluationParameterRepository.GetAllQueryable( /* no orderby here */);
            // Unlike a key lookup, this is a substring match on either the Arabic or the default
            // name, applied only when quick search is on and its text is non-empty.
            queryList = queryList.WhereIf(
                search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
                p =>
                (p.Arabic_Name.Contains(search.SrchQuickSearch) || p.Name.Contains(search.SrchQuickSearch))
                ).AsQueryable();

            var entity = queryList.ToPagingResult(search.PagingRequest);

            // An empty page throws, including a page past the last row.
            if (entity.Items is null || !entity.Items.Any())
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            return _mapper.Map<PagingResult<EvaluationParameterDto>>(entity);
        }

        public EvaluationParameterDto GetById(int id)
        {
            var EvaluationParameter = _unitOfWork.EvaluationParameterRepository.GetById(id);
            if (EvaluationParameter is not null)
                return _mapper.Map<EvaluationParameterDto>(EvaluationParameter);
            throw new CustomException(RecruitmentCommonRes.NotExistdata);
        }

        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            // The parent is loaded first so a missing id fails before any choice row is touched.
            var entity = _unitOfWork.EvaluationParameterRepository.GetById(id);

            if (entity is null)
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            //Delete related childs records
            _unitOfWork.EvaluationParameterChoiceRepository.RemoveRange(_unitOfWork.EvaluationParameterChoiceRepository.GetAllQueryable().Where(p => p.EvaluationParameterCode == id).ToList());

            _unitOfWork.EvaluationParameterRepository.Remove(entity);
            return _unitOfWork.Commit();
        }

        public int Save(EvaluationParameterDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            // The id is put on the model before ValidateDto so the duplicate check skips the
            // record being edited. For example, saving parameter 7 under its own unchanged name
            // does not count as a clash.
            if (id != 0) model.EvaluationParameterCode = id;
            ValidateDto(model);
            // On insert the model's own EvaluationParameterCode is used by the duplicate check,
            // and the entity gets its key when Commit runs.
            var entity = _mapper.Map<EvaluationParameterDto, EvaluationParameter>(model);

            if (id == 0)
            {
                _unitOfWork.EvaluationParameterRepository.Add(entity);

                // On insert the parent key is not known before Commit, so each choice is tied to
                // the new parameter through its navigation and gets the key when both are saved.
                foreach (var child in model.EvaluationParameterChoice)
                {
                    var choices = new EvaluationParameterChoice()
                    {
                        EvaluationParameterCodeNavigation = entity,
                        Description = child.Description,
                        IsTrue = child.IsTrue
                    };

                    _unitOfWork.EvaluationParameterChoiceRepository.Add(choices);
                }
            }
            else
            {
                entity.EvaluationParameterCode = id;
                // The stored row is read again because the entity mapped from the DTO would
                // otherwise overwrite the creator and creation date with the model's values.
                var old_EvaluationParameter = _unitOfWork.EvaluationParameterRepository.GetById(id);
                entity.CreatedBy = old_EvaluationParameter.CreatedBy;
                entity.CreationDate = old_EvaluationParameter.CreationDate;
                // Choices are replaced wholesale: every stored choice is removed and each DTO
                // choice is added as a new row, instead of matching and updating existing ones.
                _unitOfWork.EvaluationParameterChoiceRepository.RemoveRange(old_EvaluationParameter.EvaluationParameterChoices);
                foreach (var child in model.EvaluationParameterChoice)
                {
                    var choices = new EvaluationParameterChoice()
                    {
                        EvaluationParameterCode = old_EvaluationParameter.EvaluationParameterCode,
                        Description = child.Description,
                        IsTrue = child.IsTrue
                    };

                    _unitOfWork.EvaluationParameterChoiceRepository.Add(choices);
                }
                // The parent edit, the choice removals and the choice additions all wait for the
                // same Commit.
                _unitOfWork.EvaluationParameterRepository.Edit(id, entity);
            }
            var result = _unitOfWork.Commit();

            model.EvaluationParameterCode = entity.EvaluationParameterCode;
            return result;
        }
        #endregion PublicMethods

        #region Helper
        private void ValidateDto(EvaluationParameterDto model)
        {
            // The default name is checked before the Arabic one, so when both clash only the name
            // error is raised. Both comparisons are exact equality.
            if (_unitOfWork.EvaluationParameterRepository.GetAllQueryable().Any(
                p => (p.Name == model.Name) && p.EvaluationParameterCode != model.EvaluationParameterCode
                ))
            {
                throw new CustomException(RecruitmentCommonRes.NameAlreadyExist);
            }
            else if (_unitOfWork.EvaluationParameterRepository.GetAllQueryable().Any(
                p => (p.Arabic_Name == model.Arabic_Name) && p.EvaluationParameterCode != model.EvaluationParameterCode))
            {
                throw new CustomException(RecruitmentCommonRes.Arabic_NameAlreadyExist);
            }
        }
        #endregion Helper

        #region new Methods
        public IList<EvaluationParameterDto> GetActiveEvaluationParameters()
        {
            // Only rows flagged active are returned, and an empty result throws like GetAll.
            var entity = _unitOfWork.EvaluationParameterRepository.GetAllQueryable().Where(p => p.IsActive == true).ToList();
            if (entity is null || !entity.Any())
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            return _mapper.Map<IList<EvaluationParameterDto>>(entity);
        }

        public IList<ParameterTypeDto> GetParameterTypes()
        {
            var entity = _unitOfWork.ParameterTypeRepository.GetAll();
            if (entity is null || !entity.Any())
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            return _mapper.Map<IList<ParameterTypeDto>>(entity);
        }

        /// <summary>
        /// Returns an empty list instead of throwing when nothing matches.
        /// </summary>
        public IList<EvaluationParameterDto> GetEvaluationParameterForInterviewStage(int? parameterTypeCode, int personalInterviewStageCode)
        {
            // A null parameterTypeCode means all types are included. ParameterName takes the
            // Arabic name when HeaderDataProperties.IsSecondLang is set, and the default name
            // otherwise. IsParameterUsed is true when the parameter already has an interview-stage
            // row for personalInterviewStageCode.
            return _unitOfWork.EvaluationParameterRepository.GetAllQueryable()
                .Where(p => p.IsActive && (parameterTypeCode == null || p.ParameterTypeCode == parameterTypeCode))
                .Select(p => new EvaluationParameterDto()
                {
                    EvaluationParameterCode = p.EvaluationParameterCode,
                    Name = p.Name,
                    Arabic_Name = p.Arabic_Name,
                    ParameterName = HeaderDataProperties.IsSecondLang ? p.Arabic_Name : p.Name,
                    IsActive = p.IsActive,
                    ParameterTypeCode = p.ParameterTypeCode,
                    MaxValueDegree = p.MaxValueDegree,
                    IsParameterUsed = p.EvaluationInterviewStages.Any(x => x.PersonalInterviewStageCode == personalInterviewStageCode)
                }).ToList();
        }
        #endregion
    }
}
