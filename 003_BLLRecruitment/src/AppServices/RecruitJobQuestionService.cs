/*
 * Provides the business operations for the questions attached to a recruitment job: listing, paged
 * search, loading one question with its answer-type details, and adding, updating and removing
 * questions. Each method goes through the repository exposed by the injected unit of work. Results
 * are projected into DTOs either by hand or with AutoMapper. Every write ends with a single Commit
 * on that same unit of work and returns its result. The list, search and GetById lookups throw
 * CustomException with the NotExistdata text when nothing is found, instead of returning an empty
 * result. The static HeaderDataProperties.IsSecondLang flag selects Arabic or default names during
 * projection, and Remove and both Save overloads copy the shared LogData onto the unit of work
 * before committing.
 */
using AutoMapper;
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using DAL.Recruitment.Entities;
using DAL.Recruitment.Models;
using Models.Recruitment;
using Models.Recruitment.Resource;
using SharedKernel.Recruitment;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Exceptions;

namespace BLL.Recruitment.AppServices;

/// <summary>
/// The primary constructor captures two dependencies shared by every method: the unit of work,
/// which exposes RecruitJobQuestionRepository and owns Commit, and the AutoMapper instance used for
/// DTO and entity conversions.
/// </summary>
public class RecruitJobQuestionService(IUnitOfWork unitOfWork, IMapper mapper) : IRecruitJobQuestionService, ILogData
{
    /// <summary>
    /// The caller sets this through ILogData. Remove and both Save overloads hand it to the unit of
    /// work before committing, while AddRange does not.
    /// </summary>
    public LogData LogData { get; set; }

    public IEnumerable<RecruitJobQuestionDto> GetAll(int? questionTypeCode, int recruitJobCode)
    {
        // Each repository row is projected into a DTO, with the description, type code and type
        // name pulled through QuestionTemplateNavigation, so the template and its question type
        // must be reachable from every row. ToList runs the query once, here.
        var data = unitOfWork.RecruitJobQuestionRepository.GetAll(questionTypeCode, recruitJobCode).Select(p => new RecruitJobQuestionDto
        {
            #region EntityModelMapping

            RecruitJobQuestionCode = p.RecruitJobQuestionCode,
            QuestionTemplateCode = p.QuestionTemplateCode,

            QuestionDescription = p.QuestionTemplateNavigation.QuestionDescription,
            QuestionDescription_Arabic = p.QuestionTemplateNavigation.QuestionDescription_Arabic,
            QuestionTypeCode = p.QuestionTemplateNavigation.QuestionTypeCode,
            QuestionKind = p.QuestionKind,
            QuestionGrade = p.QuestionGrade,
            IsMandatoryQuestion = p.IsMandatoryQuestion,
            QuestionTypeName = SharedKernel.Recruitment.HeaderDataProperties.IsSecondLang
                    ? p.QuestionTemplateNavigation.QuestionTypeNavigation.Arabic_Name
                    : p.QuestionTemplateNavigation.QuestionTypeNavigation.Name

            #endregion
        }).ToList();

        // An empty result counts as missing data, so callers receive a CustomException with
        // NotExistdata rather than an empty list.
        if (data == null || !data.Any())
            throw new CustomException(RecruitmentCommonRes.NotExistdata);
        // The already projected list goes through AutoMapper to produce the IList that is returned
        // as IEnumerable.
        return mapper.Map<IList<RecruitJobQuestionDto>>(data);
    }


    /// <summary>
    /// The DTOs are converted to RecruitJobQuestion entities, all queued in the repository, and
    /// persisted by one Commit. LogData is not copied to the unit of work here, unlike in
    /// Save(List).
    /// </summary>
    public int AddRange(List<RecruitJobQuestionDto> lstRecruitJobQuestion)
    {
        var lstEntity = mapper.Map<List<RecruitJobQuestion>>(lstRecruitJobQuestion);
        unitOfWork.RecruitJobQuestionRepository.AddRange(lstEntity);
        return unitOfWork.Commit();

    }


    /// <summary>
    /// Unlike GetAll, the repository rows here are read directly as templates: fields come straight
    /// off p, and the type comes through QuestionTypeNavigation, so no RecruitJobQuestionCode is
    /// set. QuestionGradeString turns a grade of 5 into "5" and a null grade into an empty string.
    /// </summary>
    public IEnumerable<RecruitJobQuestionDto> GetQuestionTemplateForRecruitJob(int? questionTypeCode, int recruitJobCode)
    {

        var data = unitOfWork.RecruitJobQuestionRepository.GetQuestionTemplateForRecruitJob(questionTypeCode, recruitJobCode).Select(p => new RecruitJobQuestionDto
        {
           
            #region EntityModelMapping
            QuestionTemplateCode = p.QuestionTemplateCode,
            QuestionDescription = p.QuestionDescription,
            QuestionDescription_Arabic = p.QuestionDescription_Arabic,
            QuestionKind = p.QuestionKind,
            QuestionGrade = p.QuestionGrade,
            QuestionGradeString = p.QuestionGrade != null ? p.QuestionGrade.ToString() : string.Empty,
            QuestionTypeName = SharedKernel.Recruitment.HeaderDataProperties.IsSecondLang
                    ? p.QuestionTypeNavigation.Arabic_Name
                    : p.QuestionTypeNavigation.Name
            #endregion
        });
         
        // The projection is not materialized, so Any() here and the mapping below each enumerate
        // the repository query. An empty result raises NotExistdata.
        if (data == null || !data.Any())
            throw new CustomException(RecruitmentCommonRes.NotExistdata);

        return mapper.Map<IList<RecruitJobQuestionDto>>(data);
    }
    /// <summary>
    /// Passes straight through to the repository, with no existence check and no exception.
    /// </summary>
    public int GetRecruitJobQuestionsCount(int recruitJobCode)
    {
        return unitOfWork.RecruitJobQuestionRepository.GetRecruitJobQuestionsCount(recruitJobCode);

    }
    /// <summary>
    /// Passes straight through to the repository and returns its boolean unchanged.
    /// </summary>
    public bool CheckRecruitJobAnswerExist(int questionTypeCode, int recruitJobQuestionCode)
    {
        return unitOfWork.RecruitJobQuestionRepository.CheckRecruitJobAnswerExist(questionTypeCode, recruitJobQuestionCode);

    }

    /// <summary>
    /// Builds the closed-question DTO by hand. Header fields come from the linked template, and
    /// IsDefaultForNewJob is taken from the template's IsDefaultForPMS. QuestionKind.Value requires
    /// a non-null kind. AnswerValue is read from the first RecruitClosedAnswers row, so at least
    /// one closed answer is expected. Positions are copied from the template as pairs of template
    /// code and position code.
    /// </summary>
    public ClosedQuestionTemplateDto GetRecruitJobClosedQuestion(int recruitJobQuestionCode, int questionTemplateCode)
    {
        var data = unitOfWork.RecruitJobQuestionRepository.GetRecruitJobClosedQuestion(recruitJobQuestionCode, questionTemplateCode);

        var dto = new ClosedQuestionTemplateDto
        {

            #region EntityModelMapping
            QuestionTemplateCode = data.QuestionTemplateCode,
            QuestionDescription = data.QuestionTemplateNavigation.QuestionDescription,
            QuestionDescription_Arabic = data.QuestionTemplateNavigation.QuestionDescription_Arabic,
            QuestionTypeCode = data.QuestionTemplateNavigation.QuestionTypeCode,
            QuestionKind = data.QuestionKind.Value,
            QuestionGrade = data.QuestionGrade,
            IsMandatoryQuestion = data.IsMandatoryQuestion,
            AnswerValue = data.RecruitClosedAnswers.FirstOrDefault().AnswerValue,
            IsDefaultForNewJob = data.QuestionTemplateNavigation.IsDefaultForPMS,
            IsActive = data.QuestionTemplateNavigation.IsActive,
            Rec_QuestionTemplatePositions = data.QuestionTemplateNavigation.QuestionTemplatePositions.Select(s => new QuestionTemplatePositionsDto
            {
                QuestionTemplateCode = s.QuestionTemplateCode,
                PositionCode =s.PositionCode,
            }).ToList(),
            #endregion

        };


        if (dto == null)
            throw new CustomException(RecruitmentCommonRes.NotExistdata);

        return dto;
    }
    /// <summary>
    /// Has the same shape as the closed-question loader, except that FromNumber and ToNumber both
    /// come from the first RecruitNumRangeAnswers row, and any further rows are not read.
    /// </summary>
    public NumRangeQuestionTemplateDto GetRecruitJobNumRangeQuestion(int recruitJobQuestionCode, int questionTemplateCode)
    {
        var data = unitOfWork.RecruitJobQuestionRepository.GetRecruitJobNumRangeQuestion(recruitJobQuestionCode, questionTemplateCode);

        var dto = new NumRangeQuestionTemplateDto
        {

            #region EntityModelMapping
            QuestionTemplateCode = data.QuestionTemplateCode,
            QuestionDescription = data.QuestionTemplateNavigation.QuestionDescription,
            QuestionDescription_Arabic = data.QuestionTemplateNavigation.QuestionDescription_Arabic,
            QuestionTypeCode = data.QuestionTemplateNavigation.QuestionTypeCode,
            QuestionKind = data.QuestionKind.Value,
            QuestionGrade = data.QuestionGrade,
            IsMandatoryQuestion = data.IsMandatoryQuestion,
            FromNumber = data.RecruitNumRangeAnswers.FirstOrDefault().FromNumber,
            ToNumber = data.RecruitNumRangeAnswers.FirstOrDefault().ToNumber,
            IsDefaultForNewJob = data.QuestionTemplateNavigation.IsDefaultForPMS,
            IsActive = data.QuestionTemplateNavigation.IsActive,
            Rec_QuestionTemplatePositions = data.QuestionTemplateNavigation.QuestionTemplatePositions.Select(s => new QuestionTemplatePositionsDto
            {
                QuestionTemplateCode = s.QuestionTemplateCode,
                PositionCode =s.PositionCode,
            }).ToList(),

            #endregion

        };


        if (dto == null)
            throw new CustomException(RecruitmentCommonRes.NotExistdata);

        return dto;
    }
    /// <summary>
    /// Has the same shape as the closed-question loader, with RatingNumber read from the first
    /// RecruitRatingAnswers row only.
    /// </summary>
    public RatingQuestionTemplateDto GetRecruitRatingAnswerQuestion(int recruitJobQuestionCode, int questionTemplateCode)
    {
        var data = unitOfWork.RecruitJobQuestionRepository.GetRecruitRatingAnswerQuestion(recruitJobQuestionCode, questionTemplateCode);

        var dto = new RatingQuestionTemplateDto
        {

            #region EntityModelMapping
            QuestionTemplateCode = data.QuestionTemplateCode,
            QuestionDescription = data.QuestionTemplateNavigation.QuestionDescription,
            QuestionDescription_Arabic = data.QuestionTemplateNavigation.QuestionDescription_Arabic,
            QuestionTypeCode = data.QuestionTemplateNavigation.QuestionTypeCode,
            QuestionKind = data.QuestionKind.Value,
            QuestionGrade = data.QuestionGrade,
            IsMandatoryQuestion = data.IsMandatoryQuestion,
            RatingNumber = data.RecruitRatingAnswers.FirstOrDefault().RatingNumber,
            IsDefaultForNewJob = data.QuestionTemplateNavigation.IsDefaultForPMS,
            IsActive = data.QuestionTemplateNavigation.IsActive,
            Rec_QuestionTemplatePositions = data.QuestionTemplateNavigation.QuestionTemplatePositions.Select(s => new QuestionTemplatePositionsDto
            {
                QuestionTemplateCode = s.QuestionTemplateCode,
                PositionCode =s.PositionCode,
            }).ToList(),

            #endregion
        };
        if (dto == null)
            throw new CustomException(RecruitmentCommonRes.NotExistdata);

        return dto;
    }

    /// <summary>
    /// Has the same shape as the closed-question loader, with FromDate and ToDate both read from
    /// the first RecruitDateRangeAnswers row.
    /// </summary>
    public DateRangeQuestionTemplateDto GetRecruitJobDateRangeQuestion(int recruitJobQuestionCode, int questionTemplateCode)
    {
        var data = unitOfWork.RecruitJobQuestionRepository.GetRecruitJobDateRangeQuestion(recruitJobQuestionCode, questionTemplateCode);

        var dto = new DateRangeQuestionTemplateDto
        {

            #region EntityModelMapping
            QuestionTemplateCode = data.QuestionTemplateCode,
            QuestionDescription = data.QuestionTemplateNavigation.QuestionDescription,
            QuestionDescription_Arabic = data.QuestionTemplateNavigation.QuestionDescription_Arabic,
            QuestionTypeCode = data.QuestionTemplateNavigation.QuestionTypeCode,
            QuestionKind = data.QuestionKind.Value,
            QuestionGrade = data.QuestionGrade,
            IsMandatoryQuestion = data.IsMandatoryQuestion,
            FromDate = data.RecruitDateRangeAnswers.FirstOrDefault().FromDate,
            ToDate = data.RecruitDateRangeAnswers.FirstOrDefault().ToDate,
            IsDefaultForNewJob = data.QuestionTemplateNavigation.IsDefaultForPMS,
            IsActive = data.QuestionTemplateNavigation.IsActive,
            Rec_QuestionTemplatePositions = data.QuestionTemplateNavigation.QuestionTemplatePositions.Select(s => new QuestionTemplatePositionsDto
            {
                QuestionTemplateCode = s.QuestionTemplateCode,
                PositionCode =s.PositionCode,
            }).ToList(),

            #endregion

        };


        if (dto == null)
            throw new CustomException(RecruitmentCommonRes.NotExistdata);

        return dto;
    }
    /// <summary>
    /// Unlike the other typed loaders, copies every RecruitMultiChoiceAnswers row into
    /// MultiChoiceAnswers, keeping both language descriptions and IsTrue, instead of reading only
    /// the first answer.
    /// </summary>
    public MultiChoiceQuestionTemplateDto GetRecruitJobMultiChoiceQuestion(int recruitJobQuestionCode, int questionTemplateCode)
    {
        var data = unitOfWork.RecruitJobQuestionRepository.GetRecruitJobMultiChoiceQuestion(recruitJobQuestionCode, questionTemplateCode);

        var dto = new MultiChoiceQuestionTemplateDto
        {

            #region EntityModelMapping
            QuestionTemplateCode = data.QuestionTemplateCode,
            QuestionDescription = data.QuestionTemplateNavigation.QuestionDescription,
            QuestionDescription_Arabic = data.QuestionTemplateNavigation.QuestionDescription_Arabic,
            QuestionTypeCode = data.QuestionTemplateNavigation.QuestionTypeCode,
            QuestionKind = data.QuestionKind.Value,
            QuestionGrade = data.QuestionGrade,
            IsMandatoryQuestion = data.IsMandatoryQuestion,
            MultiChoiceAnswers = data.RecruitMultiChoiceAnswers.Select(s => new  MultiChoiceAnswerDto
            {
                AnswerDescription = s.AnswerDescription,
                AnswerDescription_Arabic = s.AnswerDescription_Arabic,
                IsTrue = s.IsTrue
            }).ToList(),

            IsDefaultForNewJob = data.QuestionTemplateNavigation.IsDefaultForPMS,

            IsActive = data.QuestionTemplateNavigation.IsActive,
            Rec_QuestionTemplatePositions = data.QuestionTemplateNavigation.QuestionTemplatePositions.Select(s => new QuestionTemplatePositionsDto
            {
                QuestionTemplateCode = s.QuestionTemplateCode,
                PositionCode =s.PositionCode,
            }).ToList(),
            #endregion

        };


        if (dto == null)
            throw new CustomException(RecruitmentCommonRes.NotExistdata);

        return dto;
    }


    /// <summary>
    /// The repository receives the job code, oldrecruitJobQuestionCode and isPrevious unchanged and
    /// returns one question, which is then projected. QuestionDescription holds the Arabic text
    /// when IsSecondLang is set and the default text otherwise, while QuestionDescription_Arabic
    /// always holds the Arabic text.
    /// </summary>
    public RecruitJobQuestionDto GetRecruitJobQuestion(int recruitJobCode, int oldrecruitJobQuestionCode, bool isPrevious)
    {
        var data = unitOfWork.RecruitJobQuestionRepository.GetRecruitJobQuestion(recruitJobCode, oldrecruitJobQuestionCode, isPrevious);

        var dto = new RecruitJobQuestionDto
        {

            #region EntityModelMapping
            RecruitJobQuestionCode = data.RecruitJobQuestionCode,
            QuestionTemplateCode = data.QuestionTemplateCode,
            QuestionDescription = HeaderDataProperties.IsSecondLang
                ? data.QuestionTemplateNavigation.QuestionDescription_Arabic
                : data.QuestionTemplateNavigation.QuestionDescription,
            QuestionDescription_Arabic = data.QuestionTemplateNavigation.QuestionDescription_Arabic,
            QuestionGrade = data.QuestionGrade,
            IsMandatoryQuestion = data.IsMandatoryQuestion,
            QuestionTypeCode = data.QuestionTemplateNavigation.QuestionTypeCode,
            IsAnswerChanged = data.IsAnswerChanged,
            QuestionTypeName = SharedKernel.Recruitment.HeaderDataProperties.IsSecondLang
                    ? data.QuestionTemplateNavigation.QuestionTypeNavigation.Arabic_Name
                    : data.QuestionTemplateNavigation.QuestionTypeNavigation.Name

            #endregion

        };

        // QuestionKind is not set in the initializer above. This call attaches the nested template
        // and sets QuestionKind only when the answer was changed.
        GetQuestionTemplate(data, dto);

        return dto ?? throw new CustomException(RecruitmentCommonRes.NotExistdata);
    }

    /// <summary>
    /// Attaches a QuestionTemplateDto built from the question's template, including all of the
    /// template's multi-choice answers with their codes and IsTrue flags. Each answer's
    /// AnswerDescription follows the same language rule as the parent description.
    /// </summary>
    private void GetQuestionTemplate(RecruitJobQuestion entity, RecruitJobQuestionDto dto)
    {
        dto.QuestionTemplate = new QuestionTemplateDto
        {
            QuestionDescription = entity.QuestionTemplateNavigation.QuestionDescription,
            QuestionKind = entity.QuestionTemplateNavigation.QuestionKind,
            LstMultiChoiceAnswerModel = entity.QuestionTemplateNavigation.MultiChoiceAnswers.Select(k => new Models.Recruitment.MultiChoiceAnswerDto
            {
                AnswerDescription = HeaderDataProperties.IsSecondLang
                        ? k.AnswerDescription_Arabic
                        : k.AnswerDescription,
                AnswerDescription_Arabic = k.AnswerDescription_Arabic,
             
                MultiChoiceAnswerCode = k.MultiChoiceAnswerCode,
                IsTrue = k.IsTrue
               
            }).ToList()
        };

        // When IsAnswerChanged is true, the DTO's QuestionKind comes from the template. Otherwise
        // this method leaves it as the caller set it, which for GetRecruitJobQuestion is the
        // default value.
        if (entity.IsAnswerChanged)
        {
            dto.QuestionKind = entity.QuestionTemplateNavigation.QuestionKind;
        }
    }
 
    /// <summary>
    /// The repository's GetAllPaged does the paging and filtering with the search object. An empty
    /// page raises NotExistdata, and AutoMapper converts the whole PagingResult, items included.
    /// </summary>
    public PagingResult<RecruitJobQuestionDto> GetAllSearch(RecruitJobQuestionSearch search)
    {
        var data = unitOfWork.RecruitJobQuestionRepository.GetAllPaged(search);



    if (data.Items == null || !data.Items.Any())
            throw new CustomException(RecruitmentCommonRes.NotExistdata);

        return mapper.Map<PagingResult<RecruitJobQuestionDto>>(data);
    }



    /// <summary>
    /// A missing id raises NotExistdata; otherwise AutoMapper maps the entity to a DTO.
    /// </summary>
    public RecruitJobQuestionDto GetById(int id)
    {
        var entity = unitOfWork.RecruitJobQuestionRepository.GetById(id);
        if (entity != null) return mapper.Map<RecruitJobQuestionDto>(entity);
        throw new CustomException(RecruitmentCommonRes.NotExistdata);
    }

    public int Remove(int id)
    {
        // LogData is set before any repository work so the unit of work already holds it when
        // Commit runs.
        unitOfWork.LogData = LogData;
        // Loading the entity first turns an unknown id into a CustomException before Remove is
        // ever called. Removal itself is done by id, not with the loaded entity.
        var entity = unitOfWork.RecruitJobQuestionRepository.GetById(id);
        if (entity == null)
            throw new CustomException(RecruitmentCommonRes.NotExistdata);
        unitOfWork.RecruitJobQuestionRepository.Remove(id);
        return unitOfWork.Commit();
    }

    /// <summary>
    /// Follows the same persistence path as AddRange (map the list, AddRange, one Commit), but
    /// copies LogData to the unit of work first.
    /// </summary>
    public int Save(List<RecruitJobQuestionDto> models)
    {
         
        unitOfWork.LogData = LogData;
        var lstEntity = mapper.Map<List<RecruitJobQuestionDto>, List<RecruitJobQuestion>>(models);

        unitOfWork.RecruitJobQuestionRepository.AddRange(lstEntity);
        return unitOfWork.Commit();
    }

    /// <summary>
    /// The id argument always overwrites the mapped RecruitJobQuestionCode. For example, Save(dto,
    /// 12) targets question 12 whatever key the DTO carries, and omitting id gives 0. The entity is
    /// passed to UpdateQuestionAnswer rather than a plain add, and Commit's result is returned.
    /// </summary>
    public int Save(RecruitJobQuestionDto model, int id = 0)
    {
        unitOfWork.LogData = LogData;
        var entity = mapper.Map<RecruitJobQuestionDto, RecruitJobQuestion>(model);
        entity.RecruitJobQuestionCode = id;
        unitOfWork.RecruitJobQuestionRepository.UpdateQuestionAnswer(entity);
        return unitOfWork.Commit();
    }

   
}
