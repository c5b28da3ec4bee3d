/*
 * Application service for recruitment question templates: it reads templates as DTOs, runs
 * filtered paged searches, and creates, edits and removes templates of several answer kinds
 * (closed, numeric range, date range, multiple choice, rating and ranking). All data access goes
 * through the injected unit of work's QuestionTemplateRepository, and AutoMapper converts between
 * DTOs and entities in both directions. Each add method stores the template together with its
 * answers and commits, then calls the two private helpers that rewrite the template's survey-type
 * and survey-category link rows; each helper commits again. Most edit methods only stage changes
 * in the repository and rely on those helper commits to persist them. Most reads throw
 * CustomException with the not-existing-data message when nothing is found.
 */
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using DAL.Recruitment.Entities;
using Models.Recruitment;
using Models.Recruitment.Resource;
using SharedKernel.Global.Dto;
using SharedKernel.Recruitment;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Exceptions;

namespace BLL.Recruitment.AppServices;

/// <summary>
/// Stateless apart from LogData; every operation delegates storage to the repository and returns
/// either mapped DTOs or the int result of a unit-of-work Commit.
/// </summary>
public class QuestionTemplateService : IQuestionTemplateService, ILogData
{
    private readonly IMapper _mapper;
    private readonly IUnitOfWork _unitOfWork;
    /// <summary>
    /// Supplied by the caller. Save and Remove copy it onto the unit of work before staging any
    /// change; the other writers here do not.
    /// </summary>
    public LogData LogData { get; set; }

    public QuestionTemplateService(IUnitOfWork unitOfWork, IMapper mapper)
    {
        _unitOfWork = unitOfWork;
        _mapper = mapper;
    }

    /// <summary>
    /// Reads the question-type lookup list. A null or empty result throws rather than returning an
    /// empty list, so callers must treat the exception as "no types".
    /// </summary>
    public IList<QuestionTypeListDto> GetAllQuestionTypesList()
    {
        var entityList = _unitOfWork.QuestionTemplateRepository.GetAllQuestionTypes();

        if (entityList is null || !entityList.Any()) throw new CustomException(RecruitmentCommonRes.NotExistdata);
        return _mapper.Map<IList<QuestionTypeListDto>>(entityList);
    }

    /// <summary>
    /// Same empty-means-exception rule as GetAllQuestionTypesList. Mapping happens only after the
    /// check, so the mapper never sees null.
    /// </summary>
    public IList<QuestionTemplateDto> GetAll()
    {
        var entityList = _unitOfWork.QuestionTemplateRepository.GetAll();

        if (entityList is null || !entityList.Any()) throw new CustomException(RecruitmentCommonRes.NotExistdata);
        return _mapper.Map<IList<QuestionTemplateDto>>(entityList);
    }

    /// <summary>
    /// Builds one query from the search DTO and pages it. WhereIf receives each filter together
    /// with the condition under which it applies: the menu code and the type code are each paired
    /// with a non-null check.
    /// </summary>
    public PagingResult<QuestionTemplateGridDto> GetAllSearch(QuestionTemplateSearchDto search)
    {
        var query = _unitOfWork.QuestionTemplateRepository.GetAllQueryable()
            .WhereIf(search.SystemMenuCode != null, p => p.SystemMenuCode == search.SystemMenuCode)
            .WhereIf(search.QuestionTypeCode != null,p => p.QuestionTypeCode == search.QuestionTypeCode);
  
        // The quick search runs only when the flag is set and the text is non-empty. It matches
        // the text inside either the default or the Arabic description. The same condition is
        // passed to WhereIf as well, so both guards must agree.
        if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
        {
            query = query.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
                p => p.QuestionDescription.Contains(search.SrchQuickSearch) ||
                     p.QuestionDescription_Arabic.Contains(search.SrchQuickSearch)).AsQueryable();
        }

        // Projects straight into the grid DTO inside the query, so only these columns are read.
        // The type name is chosen per request from HeaderDataProperties.IsSecondLang: the Arabic
        // name when true, otherwise the default name.
        var queryResult = query.Select(x => new QuestionTemplateGridDto()
                {
                    QuestionTemplateCode = x.QuestionTemplateCode,
                    QuestionTypeCode = x.QuestionTypeCode,
                    QuestionKind = x.QuestionKind,
                    QuestionDescription = x.QuestionDescription,
                    QuestionDescription_Arabic = x.QuestionDescription_Arabic,
                    QuestionGrade = x.QuestionGrade,
                    QuestionTypeName = HeaderDataProperties.IsSecondLang
                        ? x.QuestionTypeNavigation.Arabic_Name
                        : x.QuestionTypeNavigation.Name,
                    IsActive = x.IsActive,
                })
            .ToPagingResult(search.PagingRequest);

        // A null item list or an empty page both throw. A search with no matches, or a page number
        // past the last page, therefore reaches the caller as NotExistdata rather than as an empty
        // grid.
        if (queryResult.Items is null or not { Count: > 0 })
            throw new CustomException(RecruitmentCommonRes.NotExistdata);
        return queryResult;
    }

    /// <summary>
    /// Lookup by primary key. A missing row throws instead of returning null.
    /// </summary>
    public QuestionTemplateDto GetById(int id)
    {
        var entity = _unitOfWork.QuestionTemplateRepository.GetById(id);

        if (entity == null) throw new CustomException(RecruitmentCommonRes.NotExistdata);
        return _mapper.Map<QuestionTemplateDto>(entity);
    }

    /// <summary>
    /// Checks that the row exists before removing it by id, so an unknown id throws NotExistdata
    /// rather than reaching the repository's Remove. The return value is the unit-of-work Commit
    /// result.
    /// </summary>
    public int Remove(int id)
    {
        _unitOfWork.LogData = this.LogData;
        var entity = _unitOfWork.QuestionTemplateRepository.GetById(id);
        if (entity == null)
        {
            throw new CustomException(RecruitmentCommonRes.NotExistdata);
        }

        _unitOfWork.QuestionTemplateRepository.Remove(id);
        return _unitOfWork.Commit();
    }

    /// <summary>
    /// Handles both add and edit: id 0 (the default) means add, and any other id means edit of that
    /// template. It returns the result of the last commit, the one made by the survey-category
    /// helper.
    /// </summary>
    public int Save(QuestionTemplateDto model, int id = 0)
    {
        _unitOfWork.LogData = this.LogData;
        var isEdit = id != 0;
        var entity = _mapper.Map<QuestionTemplateDto, QuestionTemplate>(model);

        // Duplicate-description guard, checked before anything is staged. On edit the route id is
        // passed; on add the DTO's own nullable code is passed. A match throws
        // MsgQuestionDescriptionExist and nothing is written.
        if (IsQuestionExist(isEdit ? id : model.QuestionTemplateCode,model.QuestionTypeCode,model.QuestionDescription))
        {
            throw new CustomException(RecruitmentCommonRes.MsgQuestionDescriptionExist);
        }

        // Add path: the template is committed at once so the row exists before the link helpers
        // create rows that reference entity.QuestionTemplateCode.
        if (id == default)
        {
            _unitOfWork.QuestionTemplateRepository.Add(entity);
            _unitOfWork.Commit();
        }
        else
        {
            // Edit path: the route id overrides whatever code the DTO carried. No commit is made
            // here; the staged edit is written by the Commit inside
            // SaveQuestionTemplateSurveyTypes.
            entity.QuestionTemplateCode = id;
            _unitOfWork.QuestionTemplateRepository.Edit(entity);
        }
        // Links are rewritten after the template is saved. isEdit tells the helpers to delete
        // existing links first. Survey types are committed before survey categories.
        SaveQuestionTemplateSurveyTypes(model.SurveyTypesIds, entity.QuestionTemplateCode, isEdit);
        return SaveQuestionTemplateSurveyCategories(model.SurveyCategoriesIds ,entity.QuestionTemplateCode, isEdit);
    }

    /// <summary>
    /// Pure pass-through; the int it returns comes unchanged from the repository.
    /// </summary>
    public int CanRemoveQuestionTemplate(int id)
    {
        return _unitOfWork.QuestionTemplateRepository.CanRemoveQuestionTemplate(id);
    }

    /// <summary>
    /// Returns only the template code and grade of each default question for the given position
    /// code, in the order the repository yields them. Unlike the other reads, an empty result gives
    /// an empty list instead of throwing.
    /// </summary>
    public List<RecruitJobQuestionDto> GetDefaultQuestionsForJob(string positionCode)
    {
        return _unitOfWork.QuestionTemplateRepository.GetDefaultQuestionsForJob(positionCode)
            .Select(p => new RecruitJobQuestionDto()
            {
                QuestionTemplateCode = p.QuestionTemplateCode,
                QuestionGrade = p.QuestionGrade
            }).ToList();
    }

    #region Closed Question Template

    /// <summary>
    /// Loads by id, maps to the general DTO, then flattens it into the closed-question DTO. Only
    /// the first closed answer is used.
    /// </summary>
    public ClosedQuestionTemplateDto GetClosedQuestion(int id)
    {
        var entity = _unitOfWork.QuestionTemplateRepository.GetById(id);
        if (entity == null) throw new CustomException(RecruitmentCommonRes.NotExistdata);
        var entityModel = _mapper.Map<QuestionTemplateDto>(entity);
      
        // Null-conditional access, so a template with no closed answers (or a null collection)
        // gives ClosedAnswerCode 0 and AnswerValue 0 instead of failing.
        var closedAnswerModel = entityModel.ClosedAnswers?.FirstOrDefault();
      
        return new ClosedQuestionTemplateDto()
        {
            QuestionTemplateCode = entityModel.QuestionTemplateCode,
            QuestionDescription = entityModel.QuestionDescription,
            QuestionDescription_Arabic = entityModel.QuestionDescription_Arabic,
            QuestionTypeCode = entityModel.QuestionTypeCode,
            QuestionKind = entityModel.QuestionKind,
            QuestionGrade = entityModel.QuestionGrade,
            ClosedAnswerCode = closedAnswerModel?.ClosedAnswerCode ?? 0,
            AnswerValue = closedAnswerModel?.AnswerValue ?? 0,
            IsQuestionUsed = entityModel.RecruitJobQuestions?.Any() ?? false,
            IsDefaultForNewJob = entityModel.IsDefaultForNewJob,
            IsActive = entityModel.IsActive,
            SystemMenuCode = entityModel.SystemMenuCode,
            Rec_QuestionTemplatePositions = entityModel.Rec_QuestionTemplatePositions,
            QuestionTemplateSurveyType = entityModel.QuestionTemplateSurveyType,
            QuestionTemplateSurveyCategory = entityModel.QuestionTemplateSurveyCategory,
            IsDefaultForPMS = entityModel.IsDefaultForPMS,
            ElementTypeCode = entityModel.ElementTypeCode,
            EvaluationTypeCode = entityModel.EvaluationTypeCode
        };
    }
    /// <summary>
    /// Wraps the single AnswerValue in a new ClosedAnswer and attaches it to the mapped template.
    /// This requires the mapper to leave ClosedAnswers non-null. The template and its answer are
    /// committed together before the links are saved with isEdit false.
    /// </summary>
    public int AddClosedQuestion(ClosedQuestionTemplateDto entityModel)
    {
        var entity = _mapper.Map<QuestionTemplate>(entityModel);
        var closedAnswer = new ClosedAnswer()
        {
            AnswerValue = entityModel.AnswerValue
        };
        entity.ClosedAnswers.Add(closedAnswer);
        _unitOfWork.QuestionTemplateRepository.Add(entity);
        _unitOfWork.Commit();
        SaveQuestionTemplateSurveyTypes(entityModel.SurveyTypesIds, entity.QuestionTemplateCode, false);
        return SaveQuestionTemplateSurveyCategories(entityModel.SurveyCategoriesIds, entity.QuestionTemplateCode, false);
    }
    /// <summary>
    /// The same DTO is mapped twice, once to the template and once to its closed answer. The id
    /// argument then overrides the template code. Nothing is committed here; the helper commits
    /// that follow persist the repository's staged edit.
    /// </summary>
    public void EditClosedQuestion(ClosedQuestionTemplateDto entityModel, int id)
    {
        var entity = _mapper.Map<QuestionTemplateDto, QuestionTemplate>(entityModel);
        var closedAnswer = _mapper.Map<ClosedQuestionTemplateDto, ClosedAnswer>(entityModel);
        entity.QuestionTemplateCode = id;
        _unitOfWork.QuestionTemplateRepository.EditClosedQuestion(entity, closedAnswer);
        SaveQuestionTemplateSurveyTypes(entityModel.SurveyTypesIds, entity.QuestionTemplateCode, true);
        SaveQuestionTemplateSurveyCategories(entityModel.SurveyCategoriesIds, entity.QuestionTemplateCode, true);
    }
    #endregion

    #region Numerical Range Question Template
    /// <summary>
    /// Uses the repository's dedicated range query rather than GetById and takes its first row. A
    /// missing row throws NotExistdata.
    /// </summary>
    public NumRangeQuestionTemplateDto GetNumRangeQuestion(int id)
    {
        var entity = _unitOfWork.QuestionTemplateRepository.GetNumRangeQuestion(id).FirstOrDefault();
        if (entity == null) throw new CustomException(RecruitmentCommonRes.NotExistdata);
        var entityModel = _mapper.Map<QuestionTemplateDto>(entity);
        return new NumRangeQuestionTemplateDto()
        {
            QuestionTemplateCode = entityModel.QuestionTemplateCode,
            QuestionDescription = entityModel.QuestionDescription,
            QuestionDescription_Arabic = entityModel.QuestionDescription_Arabic,
            QuestionTypeCode = entityModel.QuestionTypeCode,
            QuestionKind = entityModel.QuestionKind,
            QuestionGrade = entityModel.QuestionGrade,
            NumRangeAnswerCode = entityModel.NumRangeAnswers.FirstOrDefault()?.NumRangeAnswerCode ?? 0,
            FromNumber = entityModel.NumRangeAnswers.FirstOrDefault()?.FromNumber ?? 0,
            ToNumber = entityModel.NumRangeAnswers.FirstOrDefault()?.ToNumber ?? 0,
            IsQuestionUsed = entityModel.RecruitJobQuestions.Any(),
            IsDefaultForNewJob = entityModel.IsDefaultForNewJob,
            IsActive = entityModel.IsActive,
            SystemMenuCode = entityModel.SystemMenuCode,
            Rec_QuestionTemplatePositions = entityModel.Rec_QuestionTemplatePositions,
            QuestionTemplateSurveyType = entityModel.QuestionTemplateSurveyType,
            QuestionTemplateSurveyCategory = entityModel.QuestionTemplateSurveyCategory,
            IsDefaultForPMS = entityModel.IsDefaultForPMS,
            ElementTypeCode = entityModel.ElementTypeCode,
            EvaluationTypeCode = entityModel.EvaluationTypeCode
        };
    }
    /// <summary>
    /// Nullable bounds collapse to 0 through GetValueOrDefault. For example, FromNumber null and
    /// ToNumber 10 is stored as the range 0 to 10.
    /// </summary>
    public int AddNumRangeQuestion(NumRangeQuestionTemplateDto entityModel)
    {
        var entity = _mapper.Map<QuestionTemplate>(entityModel);
        var numRangeAnswer = new NumRangeAnswer()
        {
            FromNumber = entityModel.FromNumber.GetValueOrDefault(),
            ToNumber = entityModel.ToNumber.GetValueOrDefault()
        };
        entity.NumRangeAnswers.Add(numRangeAnswer);
        _unitOfWork.QuestionTemplateRepository.Add(entity);
        _unitOfWork.Commit();
        SaveQuestionTemplateSurveyTypes(entityModel.SurveyTypesIds, entity.QuestionTemplateCode, false);
        return SaveQuestionTemplateSurveyCategories(entityModel.SurveyCategoriesIds, entity.QuestionTemplateCode, false);
        
    }
    /// <summary>
    /// The template code comes from the mapped DTO itself, not from a separate id argument as in
    /// EditClosedQuestion. The same code is used to rewrite the links, so it must be set on the
    /// incoming model.
    /// </summary>
    public void EditNumRangeQuestion(NumRangeQuestionTemplateDto entityModel)
    {
        var entity = _mapper.Map<QuestionTemplateDto, QuestionTemplate>(entityModel);
        var numRangeAnswer = _mapper.Map<NumRangeQuestionTemplateDto, NumRangeAnswer>(entityModel);
        _unitOfWork.QuestionTemplateRepository.EditNumRangeQuestion(entity, numRangeAnswer);
        SaveQuestionTemplateSurveyTypes(entityModel.SurveyTypesIds, entity.QuestionTemplateCode, true);
        SaveQuestionTemplateSurveyCategories(entityModel.SurveyCategoriesIds, entity.QuestionTemplateCode, true);
    }
    #endregion

    #region Date Range Question Template
    /// <summary>
    /// Reads the first date-range answer for its code and both dates. The remaining fields are
    /// copied from the general DTO as in the other getters.
    /// </summary>
    public DateRangeQuestionTemplateDto GetDateRangeQuestion(int id)
    {
        var entity = _unitOfWork.QuestionTemplateRepository.GetById(id);
        if (entity == null) throw new CustomException(RecruitmentCommonRes.NotExistdata);
        var entityModel = _mapper.Map<QuestionTemplateDto>(entity);
        return new DateRangeQuestionTemplateDto()
        {
            QuestionTemplateCode = entityModel.QuestionTemplateCode,
            QuestionDescription = entityModel.QuestionDescription,
            QuestionDescription_Arabic = entityModel.QuestionDescription_Arabic,
            QuestionTypeCode = entityModel.QuestionTypeCode,
            QuestionKind = entityModel.QuestionKind,
            QuestionGrade = entityModel.QuestionGrade,
            DateRangeAnswerCode = entityModel.DateRangeAnswers.FirstOrDefault().DateRangeAnswerCode,
            FromDate = entityModel.DateRangeAnswers.FirstOrDefault().FromDate,
            ToDate = entityModel.DateRangeAnswers.FirstOrDefault().ToDate,
            IsQuestionUsed = entityModel.RecruitJobQuestions.Any(),
            IsDefaultForNewJob = entityModel.IsDefaultForNewJob,
            IsActive = entityModel.IsActive,
            SystemMenuCode = entityModel.SystemMenuCode,
            Rec_QuestionTemplatePositions = entityModel.Rec_QuestionTemplatePositions,
            QuestionTemplateSurveyType = entityModel.QuestionTemplateSurveyType,
            QuestionTemplateSurveyCategory = entityModel.QuestionTemplateSurveyCategory,
            IsDefaultForPMS = entityModel.IsDefaultForPMS,
            ElementTypeCode = entityModel.ElementTypeCode,
            EvaluationTypeCode = entityModel.EvaluationTypeCode
        };
    }
    /// <summary>
    /// Keeps the result of the commit that stored the template and its date range. That value is
    /// what the method returns; the results of the two link commits are discarded.
    /// </summary>
    public int AddDateRangeQuestion(DateRangeQuestionTemplateDto entityModel)
    {
        var entity = _mapper.Map<QuestionTemplate>(entityModel);
        var dateRangeAnswer = new DateRangeAnswer()
        {
            FromDate = entityModel.FromDate,
            ToDate = entityModel.ToDate
        };
        entity.DateRangeAnswers.Add(dateRangeAnswer);
        _unitOfWork.QuestionTemplateRepository.Add(entity);
       var result= _unitOfWork.Commit();
        SaveQuestionTemplateSurveyTypes(entityModel.SurveyTypesIds, entity.QuestionTemplateCode, false);
        SaveQuestionTemplateSurveyCategories(entityModel.SurveyCategoriesIds, entity.QuestionTemplateCode, false);
        return result;
    }
    /// <summary>
    /// Maps the DTO to both the template and its date-range answer and hands both to the
    /// repository. Persistence happens through the helper commits that follow.
    /// </summary>
    public void EditDateRangeQuestion(DateRangeQuestionTemplateDto entityModel)
    {
        var entity = _mapper.Map<QuestionTemplateDto, QuestionTemplate>(entityModel);
        var dateRangeAnswer = _mapper.Map<DateRangeQuestionTemplateDto, DateRangeAnswer>(entityModel);
        _unitOfWork.QuestionTemplateRepository.EditDateRangeQuestion(entity, dateRangeAnswer);
        SaveQuestionTemplateSurveyTypes(entityModel.SurveyTypesIds, entity.QuestionTemplateCode, true);
        SaveQuestionTemplateSurveyCategories(entityModel.SurveyCategoriesIds, entity.QuestionTemplateCode, true);
    }
    #endregion

    #region Multi Choice Question Template
    /// <summary>
    /// The multi-choice answers are passed through as the general DTO's LstMultiChoiceAnswerModel
    /// list, without reshaping.
    /// </summary>
    public MultiChoiceQuestionTemplateDto GetMultiChoiceQuestion(int id)
    {
        var entity = _unitOfWork.QuestionTemplateRepository.GetById(id);
        if (entity == null) throw new CustomException(RecruitmentCommonRes.NotExistdata);
        var entityModel = _mapper.Map<QuestionTemplateDto>(entity);
        return new MultiChoiceQuestionTemplateDto()
        {
            QuestionTemplateCode = entityModel.QuestionTemplateCode,
            QuestionDescription = entityModel.QuestionDescription,
            QuestionDescription_Arabic = entityModel.QuestionDescription_Arabic,
            QuestionTypeCode = entityModel.QuestionTypeCode,
            QuestionKind = entityModel.QuestionKind,
            QuestionGrade = entityModel.QuestionGrade,
            MultiChoiceAnswers = entityModel.LstMultiChoiceAnswerModel,
            IsQuestionUsed = entityModel.RecruitJobQuestions.Any(),
            IsDefaultForNewJob = entityModel.IsDefaultForNewJob,
            IsActive = entityModel.IsActive,
            SystemMenuCode = entityModel.SystemMenuCode,
            Rec_QuestionTemplatePositions = entityModel.Rec_QuestionTemplatePositions,
            QuestionTemplateSurveyType = entityModel.QuestionTemplateSurveyType,
            QuestionTemplateSurveyCategory = entityModel.QuestionTemplateSurveyCategory,
            IsDefaultForPMS = entityModel.IsDefaultForPMS,
            ElementTypeCode = entityModel.ElementTypeCode,
            EvaluationTypeCode =entityModel.EvaluationTypeCode
        };
    }
    /// <summary>
    /// Replaces the mapped template's answer collection with the mapped answer list, so the answers
    /// are inserted together with the template on the first Commit.
    /// </summary>
    public int AddMultiChoiceQuestion(MultiChoiceQuestionTemplateDto entityModel)
    {
        var entity = _mapper.Map<QuestionTemplate>(entityModel);
        var multiChoiceAnswers = _mapper.Map<List<MultiChoiceAnswer>>(entityModel.MultiChoiceAnswers);
        entity.MultiChoiceAnswers = multiChoiceAnswers;
        _unitOfWork.QuestionTemplateRepository.Add(entity);
        _unitOfWork.Commit();
        SaveQuestionTemplateSurveyTypes(entityModel.SurveyTypesIds, entity.QuestionTemplateCode, true);
        return SaveQuestionTemplateSurveyCategories(entityModel.SurveyCategoriesIds, entity.QuestionTemplateCode, true);
    }
    /// <summary>
    /// Stamps every answer DTO with the template code before mapping, so each mapped answer refers
    /// to the template being edited. A null code becomes 0. This mutates the caller's answer list
    /// in place.
    /// </summary>
    public void EditMultiChoiceQuestion(MultiChoiceQuestionTemplateDto entityModel)
    {
        var entity = _mapper.Map<QuestionTemplateDto, QuestionTemplate>(entityModel);
        entityModel.MultiChoiceAnswers.ForEach(p => p.QuestionTemplateCode = entityModel.QuestionTemplateCode.GetValueOrDefault());
        var multiChoiceAnswers = _mapper.Map<List<MultiChoiceAnswer>>(entityModel.MultiChoiceAnswers);
        _unitOfWork.QuestionTemplateRepository.EditMultiChoiceQuestion(entity, multiChoiceAnswers);
        SaveQuestionTemplateSurveyTypes(entityModel.SurveyTypesIds, entity.QuestionTemplateCode, true);
        SaveQuestionTemplateSurveyCategories(entityModel.SurveyCategoriesIds, entity.QuestionTemplateCode, true);
    }
    #endregion

    #region Rating Question Template
    /// <summary>
    /// Dedicated repository query, first row only, and an exception when absent. RatingSymbolIcon
    /// stays null when there is no rating answer, while the two numeric fields fall back to 0.
    /// </summary>
    public RatingQuestionTemplateDto GetRatingQuestion(int id)
    {
        var entity = _unitOfWork.QuestionTemplateRepository.GetRatingQuestion(id).FirstOrDefault();
        if (entity == null) throw new CustomException(RecruitmentCommonRes.NotExistdata);
        var entityModel = _mapper.Map<QuestionTemplateDto>(entity);
        return new RatingQuestionTemplateDto()
        {
            QuestionTemplateCode = entityModel.QuestionTemplateCode,
            QuestionDescription = entityModel.QuestionDescription,
            QuestionDescription_Arabic = entityModel.QuestionDescription_Arabic,
            QuestionTypeCode = entityModel.QuestionTypeCode,
            QuestionKind = entityModel.QuestionKind,
            QuestionGrade = entityModel.QuestionGrade,
            RatingAnswerCode = entityModel.RatingAnswers.FirstOrDefault()?.RatingAnswerCode ?? 0 ,
            RatingNumber = entityModel.RatingAnswers.FirstOrDefault()?.RatingNumber ?? 0,
            RatingSymbolIcon = entityModel.RatingAnswers.FirstOrDefault()?.RatingSymbolIcon,
            IsQuestionUsed = entityModel.RecruitJobQuestions.Any(),
            IsDefaultForNewJob = entityModel.IsDefaultForNewJob,
            IsActive = entityModel.IsActive,
            SystemMenuCode = entityModel.SystemMenuCode,
            Rec_QuestionTemplatePositions = entityModel.Rec_QuestionTemplatePositions,
            QuestionTemplateSurveyType = entityModel.QuestionTemplateSurveyType,
            QuestionTemplateSurveyCategory = entityModel.QuestionTemplateSurveyCategory,
            IsDefaultForPMS = entityModel.IsDefaultForPMS,
            ElementTypeCode = entityModel.ElementTypeCode,
            EvaluationTypeCode =entityModel.EvaluationTypeCode
        };
    }
    /// <summary>
    /// Builds a single RatingAnswer from the number and icon on the DTO and adds it to the mapped
    /// template before the first commit.
    /// </summary>
    public int AddRatingQuestion(RatingQuestionTemplateDto entityModel)
    {
        var entity = _mapper.Map<QuestionTemplate>(entityModel);
        var ratingAnswer = new RatingAnswer()
        {
            RatingNumber = entityModel.RatingNumber,
            RatingSymbolIcon = entityModel.RatingSymbolIcon
        };
        entity.RatingAnswers.Add(ratingAnswer);
        _unitOfWork.QuestionTemplateRepository.Add(entity);
        _unitOfWork.Commit();
        SaveQuestionTemplateSurveyTypes(entityModel.SurveyTypesIds, entity.QuestionTemplateCode, true);
        return SaveQuestionTemplateSurveyCategories(entityModel.SurveyCategoriesIds, entity.QuestionTemplateCode, true);
    }
    /// <summary>
    /// Unlike the other edit methods, this one commits immediately after the repository edit. Each
    /// link helper then commits again, so the rating changes are persisted before the links are
    /// touched.
    /// </summary>
    public void EditRatingQuestion(RatingQuestionTemplateDto entityModel)
    {
        var entity = _mapper.Map<QuestionTemplateDto, QuestionTemplate>(entityModel);
        var ratingAnswer = _mapper.Map<RatingQuestionTemplateDto, RatingAnswer>(entityModel);
        _unitOfWork.QuestionTemplateRepository.EditRatingQuestion(entity, ratingAnswer);
        _unitOfWork.Commit();
        SaveQuestionTemplateSurveyTypes(entityModel.SurveyTypesIds, entity.QuestionTemplateCode, true);
        SaveQuestionTemplateSurveyCategories(entityModel.SurveyCategoriesIds, entity.QuestionTemplateCode, true);
    }
    #endregion

    #region Ordering Question Template
    /// <summary>
    /// Answers are returned sorted ascending by RankingAnswerCorrect. Stored values 3, 1, 2 come
    /// back in the order 1, 2, 3.
    /// </summary>
    public RankingQuestionTemplateDto GetRankingQuestion(int id)
    {
        var entity = _unitOfWork.QuestionTemplateRepository.GetById(id);
        if (entity == null) throw new CustomException(RecruitmentCommonRes.NotExistdata);
        var entityModel = _mapper.Map<QuestionTemplateDto>(entity);
        return new RankingQuestionTemplateDto()
        {
            QuestionTemplateCode = entityModel.QuestionTemplateCode,
            QuestionDescription = entityModel.QuestionDescription,
            QuestionDescription_Arabic = entityModel.QuestionDescription_Arabic,
            QuestionTypeCode = entityModel.QuestionTypeCode,
            QuestionKind = entityModel.QuestionKind,
            QuestionGrade = entityModel.QuestionGrade,
            RankingAnswers = entityModel.RankingAnswers.OrderBy(r => r.RankingAnswerCorrect).ToList(),
            IsQuestionUsed = entityModel.RecruitJobQuestions.Any(),
            IsDefaultForNewJob = entityModel.IsDefaultForNewJob,
            IsActive = entityModel.IsActive,
            SystemMenuCode = entityModel.SystemMenuCode,
            Rec_QuestionTemplatePositions = entityModel.Rec_QuestionTemplatePositions,
            QuestionTemplateSurveyType = entityModel.QuestionTemplateSurveyType,
            QuestionTemplateSurveyCategory = entityModel.QuestionTemplateSurveyCategory,
            IsDefaultForPMS = entityModel.IsDefaultForPMS,
            ElementTypeCode = entityModel.ElementTypeCode,
            EvaluationTypeCode = entityModel.EvaluationTypeCode
        };
    }
    /// <summary>
    /// Mirrors AddMultiChoiceQuestion: the mapped ranking list replaces the template's collection
    /// and is inserted in the same commit as the template.
    /// </summary>
    public int AddRankingQuestion(RankingQuestionTemplateDto entityModel)
    {
        var entity = _mapper.Map<QuestionTemplate>(entityModel);
        var rankingAnswers = _mapper.Map<List<RankingAnswer>>(entityModel.RankingAnswers);
        entity.RankingAnswers = rankingAnswers;
        _unitOfWork.QuestionTemplateRepository.Add(entity);
        _unitOfWork.Commit();
        SaveQuestionTemplateSurveyTypes(entityModel.SurveyTypesIds, entity.QuestionTemplateCode, true);
        return SaveQuestionTemplateSurveyCategories(entityModel.SurveyCategoriesIds, entity.QuestionTemplateCode, true);
    }
    /// <summary>
    /// Each ranking answer DTO receives the template code (0 if null) before mapping, so the
    /// repository gets answers already tied to this template.
    /// </summary>
    public void EditRankingQuestion(RankingQuestionTemplateDto entityModel)
    {
        var entity = _mapper.Map<QuestionTemplateDto, QuestionTemplate>(entityModel);
        entityModel.RankingAnswers.ForEach(p => p.QuestionTemplateCode = entityModel.QuestionTemplateCode.GetValueOrDefault());
        var rankingAnswers = _mapper.Map<List<RankingAnswer>>(entityModel.RankingAnswers);
        _unitOfWork.QuestionTemplateRepository.EditRankingQuestion(entity, rankingAnswers);
        SaveQuestionTemplateSurveyTypes(entityModel.SurveyTypesIds, entity.QuestionTemplateCode, true);
        SaveQuestionTemplateSurveyCategories(entityModel.SurveyCategoriesIds, entity.QuestionTemplateCode, true);
    }
    #endregion

    /// <summary>
    /// Thin wrapper over the repository check. Save calls it before any write; the add and edit
    /// methods for the specific answer kinds do not.
    /// </summary>
    public bool IsQuestionExist(int? questionTemplateCode,int questionTypeCode, string questionDescription)
    {
        return _unitOfWork.QuestionTemplateRepository.IsQuestionExist(questionTemplateCode,questionTypeCode,questionDescription);
    }

    /// <summary>
    /// Rewrites the survey-type links of one template. On edit it first deletes every existing link
    /// for that code, then adds one row per entry in idZ. A single Commit writes the deletions, the
    /// additions and any other pending changes. For example, existing links {1, 2} with idZ {2, 3}
    /// end as {2, 3}.
    /// </summary>
    private int SaveQuestionTemplateSurveyTypes(List<int> idZ, int questionTemplateCode, bool isEdit = false)
    {
        if (isEdit)
        {
            var qts = _unitOfWork.QuestionTemplateRepository.GetAllQuestionTemplateSurveyTypes().Where(x=> x.QuestionTemplateCode == questionTemplateCode).ToList();
            foreach (var item in qts)
                _unitOfWork.QuestionTemplateRepository.RemoveQuestionTemplateSurveyTypes(item);
            
        }

        // A null or empty idZ skips the inserts. On edit this leaves the template with no survey
        // types, and the Commit still runs.
        if (idZ is {Count: > 0})
        {
            foreach (var item in idZ)
            {
                var ent = new QuestionTemplateSurveyType
                {
                    SurveyTypeCode = item,
                    QuestionTemplateCode = questionTemplateCode
                };
                _unitOfWork.QuestionTemplateRepository.AddQuestionTemplateSurveyTypes(ent);
            }
        }

        return _unitOfWork.Commit();
    }
    
    /// <summary>
    /// Same replace-then-insert scheme as SaveQuestionTemplateSurveyTypes, applied to
    /// survey-category links. Its Commit result is what Save and several add methods return to
    /// their callers.
    /// </summary>
    private int SaveQuestionTemplateSurveyCategories(List<int> idZ, int questionTemplateCode, bool isEdit = false)
    {
        if (isEdit)
        {
            var qts = _unitOfWork.QuestionTemplateRepository.GetAllQuestionTemplateSurveyCategories().Where(x=> x.QuestionTemplateCode == questionTemplateCode).ToList();
            foreach (var item in qts)
                _unitOfWork.QuestionTemplateRepository.RemoveQuestionTemplateSurveyCategories(item);
            
        }

        // Null and empty lists add nothing. Each entry, repeated values included, becomes one link
        // row.
        if (idZ is {Count: > 0})
        {
            foreach (var item in idZ)
            {
                var ent = new QuestionTemplateSurveyCategory
                {
                    SurveyCategoryCode = item,
                    QuestionTemplateCode = questionTemplateCode
                };
                _unitOfWork.QuestionTemplateRepository.AddQuestionTemplateSurveyCategories(ent);
            }
        }

        return _unitOfWork.Commit();
    }

    /// <summary>
    /// Collects the templates linked to one survey type, following the order of the link rows. It
    /// issues one GetById per link, and links whose template no longer exists are skipped. No link
    /// gives an empty list, not an exception.
    /// </summary>
    public List<QuestionTemplateDto> GetQuestionsSurveyWithoutCategories(int surveyTypeCode)
    {
        var loo = _unitOfWork.QuestionTemplateRepository.GetAllQuestionTemplateSurveyTypeQueryable()
            .Where(t => t.SurveyTypeCode == surveyTypeCode).ToList();

        var qList = new List<QuestionTemplateDto>();
        foreach (var t in loo)
        {
            var model = _unitOfWork.QuestionTemplateRepository.GetById(t.QuestionTemplateCode);
            if (model is not null)
            {
                qList.Add(_mapper.Map<QuestionTemplateDto>(model));
            }
        }
        return qList;
    }
}
