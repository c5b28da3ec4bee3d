/*
 * Personal interview stages, and the evaluation parameters attached to each stage, are managed
 * through the unit of work. Stage methods follow a shared pattern: a read throws CustomException
 * when nothing is found, and a write sets LogData on the unit of work before one Commit.
 * Evaluation links are read as a flat projection that pulls parameter details and choices through
 * navigation properties. Display names are picked as Arabic_Name or Name according to
 * HeaderDataProperties.IsSecondLang.
 */
using AutoMapper;
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using DAL.Recruitment.Entities;
using Models.Recruitment;
using Models.Recruitment.Resource;
using SharedKernel.Global.Dto;
using SharedKernel.Recruitment;
using SharedKernel.Recruitment.Enums;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Exceptions;

using System;
using System.Collections.Generic;
using System.Linq;

namespace BLL.Recruitment.AppServices
{
    public class PersonalInterviewStagesService : IPersonalInterviewStagesService, ILogData
    {
        #region ===== Fields & Constructor =====

        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        /// <summary>
        /// Copied onto the unit of work by every write method here, so it should be set before
        /// calling Remove, Save or the evaluation-stage methods.
        /// </summary>
        public LogData LogData { get; set; }

        public PersonalInterviewStagesService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        #endregion

        #region ===== Implementation =====
        public IList<PersonalInterviewStagesDto> GetAll()
        {
            var result = _unitOfWork.PersonalInterviewStagesRepository.GetAll();

            // A null or empty stage list is raised as an error rather than returned.
            if (result == null || !result.Any())
                throw new CustomException(RecruitmentCommonRes.NotExistdata);

            var dtoIList = _mapper.Map<IList<PersonalInterviewStagesDto>>(result);
            return dtoIList;
        }
        public PagingResult<PersonalInterviewStagesDto> GetAllSearch(QuickSearchDto search)
        {
            var query = _unitOfWork.PersonalInterviewStagesRepository.GetAllQueryable();
            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                // A row matches when the text appears in any of Arabic_Name, Name, Subject or
                // Body, e.g. "welcome" can match on Body alone. With the flag off or the text
                // empty, all rows are paged.
                query = query.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
                    p => p.Arabic_Name.Contains(search.SrchQuickSearch) ||
                    p.Name.Contains(search.SrchQuickSearch) ||
                    p.Subject.Contains(search.SrchQuickSearch) ||
                    p.Body.Contains(search.SrchQuickSearch)).AsQueryable();
            }
            var result = query.ToPagingResult(search.PagingRequest);

            // An empty page throws rather than being returned empty.
            if (result.Items == null || !result.Items.Any())
                throw new CustomException(RecruitmentCommonRes.NotExistdata);

            return _mapper.Map<PagingResult<PersonalInterviewStagesDto>>(result);
        }
        public PersonalInterviewStagesDto GetById(int id)
        {
            var result = _unitOfWork.PersonalInterviewStagesRepository.GetById(id);

            if (result == null)
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            var dtoResult = _mapper.Map<PersonalInterviewStagesDto>(result);
            return dtoResult;
        }
        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            var result = _unitOfWork.PersonalInterviewStagesRepository.GetById(id);

            if (result == null)
                throw new CustomException(RecruitmentCommonRes.NotExistdata);

            _unitOfWork.PersonalInterviewStagesRepository.Remove(result);
            return _unitOfWork.Commit();
        }
        public int Save(PersonalInterviewStagesDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;

            PersonalInterviewStages data = _mapper.Map<PersonalInterviewStagesDto, PersonalInterviewStages>(model);

            // Id 0 inserts. Any other id sets PersonalInterviewStageCode to id and edits that row,
            // e.g. Save(dto, 4) updates stage 4.
            if (id == 0)
            {
                _unitOfWork.PersonalInterviewStagesRepository.Add(data);
            }
            else
            {
                data.PersonalInterviewStageCode = id;
                _unitOfWork.PersonalInterviewStagesRepository.Edit(id, data);
            }

            var response = _unitOfWork.Commit();
            // The key is copied back after Commit, so the caller's DTO reflects the saved row.
            model.PersonalInterviewStageCode = data.PersonalInterviewStageCode;
            return response;
        }
        public string GetPersonalInterviewStageName(int personalInterviewStageCode)
        {
            // Returns Arabic_Name when the second language is active, otherwise Name. It returns
            // null when no stage has that code, and unlike GetById it does not throw.
            return _unitOfWork.PersonalInterviewStagesRepository.GetAllQueryable().
                Where(p =>  p.PersonalInterviewStageCode == personalInterviewStageCode)
                .Select(p => HeaderDataProperties.IsSecondLang ? p.Arabic_Name : p.Name)
                .FirstOrDefault();
        }
        public List<EvaluationParameterDto> GetEvaluationInterviewStage(int? parameterTypeCode, int personalInterviewStageCode)
        {
            // A null parameterTypeCode skips the type filter and returns every parameter linked to
            // the stage. Otherwise the enum ParameterTypeCode is compared as an int, e.g. 2 keeps
            // only parameters whose type has value 2.
            return _unitOfWork.EvaluationInterviewStageRepository.GetAllQueryable()
                    .Where(p => parameterTypeCode == null || (int)p.EvaluationParameterNavigation.ParameterTypeCode == parameterTypeCode)
                    .Where(p => p.PersonalInterviewStageCode == personalInterviewStageCode)
                    .Select(p => new EvaluationParameterDto()
                    {
                        EvaluationInterviewStageCode = p.EvaluationInterviewStageCode,
                        MaxValueDegree = p.EvaluationParameterNavigation.MaxValueDegree,
                        EvaluationParameterCode = p.EvaluationParameterCode,
                        ParameterTypeCode = p.EvaluationParameterNavigation.ParameterTypeCode,
                        Name = p.EvaluationParameterNavigation.Name,
                        Arabic_Name = p.EvaluationParameterNavigation.Arabic_Name,
                        ParameterName = HeaderDataProperties.IsSecondLang ? p.EvaluationParameterNavigation.Arabic_Name : p.EvaluationParameterNavigation.Name,
                        IsActive = p.EvaluationParameterNavigation.IsActive,
                        EvaluationParameterChoice = p.EvaluationParameterNavigation.EvaluationParameterChoices
                        .Select(x => new EvaluationParameterChoiceDto() {
                            EvaluationParameterChoiceCode = x.EvaluationParameterChoiceCode,
                            Description = x.Description,
                            IsTrue = x.IsTrue,
                        }).ToList(),
                    }).ToList();
        }
        public int SaveEvaluationInterview(List<EvaluationInterviewStageDto> lstEvaluationInterviewStage)
        {
            _unitOfWork.LogData = LogData;
            // The whole list is mapped and added together, then committed once, so all links are
            // written in a single Commit.
            List<EvaluationInterviewStage> data = _mapper.Map<List<EvaluationInterviewStageDto>, List<EvaluationInterviewStage>>(lstEvaluationInterviewStage);
            _unitOfWork.EvaluationInterviewStageRepository.AddRange(data);
            return _unitOfWork.Commit();
        }
        public int RemoveEvaluationInterviewStage(int id)
        {
            _unitOfWork.LogData = LogData;
            var result = _unitOfWork.EvaluationInterviewStageRepository.GetById(id);

            // This uses the global MsgNoData resource rather than the recruitment NotExistdata
            // message used elsewhere in this service.
            if (result == null)
                throw new CustomException(SharedKernel.Global.Resource.CommonRes.MsgNoData);

            _unitOfWork.EvaluationInterviewStageRepository.Remove(result);
            return _unitOfWork.Commit();
        }
        #endregion
    }
}
