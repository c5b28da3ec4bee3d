/*
 * Manages course plan sessions through the unit of work, mapping DAL entities to
 * CoursePlanSessionDto with AutoMapper. Reads throw a not-exist error on missing or empty results,
 * except GetList. Save refuses a second session on the same date within one plan before staging an
 * add or edit, then commits and writes the key back into the model. Each write hands the
 * caller-set LogData to the unit of work first.
 */
using AutoMapper;
using BLL.Training._IAppServices;
using DAL.Training;
using Models.Training;
using Models.Training.Resource;
using SharedKernel.Global.Log;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Exceptions;
using DAL.Training.Model;

namespace BLL.Training.AppServices;

public class CoursePlanSessionService : ICoursePlanSessionService, ILogData
{
    #region Properties

    private readonly IUnitOfWork _unitOfWork;
    private readonly IMapper _mapper;

    #endregion Properties

    #region CTOR

    public CoursePlanSessionService(IUnitOfWork unitOfWork, IMapper mapper)
    {
        _unitOfWork = unitOfWork;
        _mapper = mapper;
    }

    #endregion CTOR

    #region AppService Implementation

    public IList<CoursePlanSessionDto> GetAll()
    {
        IEnumerable<DAL.Training.Entities.CoursePlanSession> result = _unitOfWork.CoursePlanSessionRepository.GetAll();
        if (result is null || !result.Any())
        {
            throw new CustomException(TrainingCommonRes.NotExistdata);
        }
        return _mapper.Map<List<CoursePlanSessionDto>>(result);
    }

    /// <summary>
    /// Returns a paged result despite its name, and throws when the page has no items.
    /// </summary>
    public PagingResult<CoursePlanSessionDto> GetAllSearch(SearchCoursePlanSessionDto search)
    {
        var result = _unitOfWork.CoursePlanSessionRepository.GetAllSearch(search);
        if (result.Items == null || !result.Items.Any())
        {
            throw new CustomException(TrainingCommonRes.NotExistdata);
        }
        var courseList = _mapper.Map<PagingResult<CoursePlanSessionDto>>(result);
        return courseList;
    }

    public CoursePlanSessionDto GetById(int id)
    {
        DAL.Training.Entities.CoursePlanSession entity = _unitOfWork.CoursePlanSessionRepository.GetById(id);
        if (entity is not null)
        {
            return _mapper.Map<CoursePlanSessionDto>(entity);
        }

        throw new CustomException(TrainingCommonRes.NotExistdata);
    }
    public IList<CoursePlanSessionDto> GetList()
    {
        IEnumerable<DAL.Training.Entities.CoursePlanSession> entity = _unitOfWork.CoursePlanSessionRepository.GetAll();
        // Returns an empty list when the repository has no rows; unlike GetAll, it does not throw.
        return _mapper.Map<IList<CoursePlanSessionDto>>(entity);
    }

    public int Remove(int id)
    {
        _unitOfWork.LogData = LogData;
        DAL.Training.Entities.CoursePlanSession entity = _unitOfWork.CoursePlanSessionRepository.GetById(id) ??
                       throw new CustomException(TrainingCommonRes.NotExistdata);
        _unitOfWork.CoursePlanSessionRepository.Remove(entity);
        return _unitOfWork.Commit();
    }

    /// <summary>
    /// An id of 0 means a new session; any other id edits the session with that key.
    /// </summary>
    public int Save(CoursePlanSessionDto model, int id = 0)
    {
        _unitOfWork.LogData = LogData;

        DAL.Training.Entities.CoursePlanSession entity = _mapper.Map<CoursePlanSessionDto, DAL.Training.Entities.CoursePlanSession>(model);

        // The session being saved is left out of the date check: on edit the id is passed, on add
        // the model's own code, so editing a session without changing its date does not count as a
        // duplicate. The check runs before Add or Edit, so a duplicate stages nothing.
        if (_unitOfWork.CoursePlanSessionRepository.CheckIfCoursePlanSessionDateDuplicated(model.CoursePlanCode, model.SessionDate, id != 0 ? id : model.CoursePlanSessionCode))
        {
            throw new CustomException(TrainingCommonRes.CoursePlanSessionDateDuplicated);
        }
        if (id == 0)
        {
            _unitOfWork.CoursePlanSessionRepository.Add(entity);
        }
        else
        {
            entity.CoursePlanSessionCode = id;
            _unitOfWork.CoursePlanSessionRepository.Edit(entity);
        }


        var commitedRec = _unitOfWork.Commit();
        // Copies the key back into the model after Commit, so an add returns the new session's key
        // to the caller.
        model.CoursePlanSessionCode = entity.CoursePlanSessionCode;
        return commitedRec;
    }

    public LogData LogData { get; set; }

    #endregion AppService Implementation
}
