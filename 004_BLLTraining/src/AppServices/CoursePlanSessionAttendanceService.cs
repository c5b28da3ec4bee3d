/*
 * Reads, removes and bulk-saves session attendance records through the unit of work, mapping DAL
 * entities to CoursePlanSessionAttendanceDto with AutoMapper. GetAll, GetAllSearch and GetById
 * throw a not-exist error when nothing is found, while GetList returns whatever the repository
 * gives. Each write hands the caller-set LogData to the unit of work before staging and ends with
 * one Commit.
 */
using AutoMapper;
using BLL.Training._IAppServices;
using DAL.Training;
using DAL.Training.Model;
using Models.Training;
using Models.Training.Resource;
using SharedKernel.Global.Log;
using DALTATO.Exceptions;

namespace BLL.Training.AppServices;

public class CoursePlanSessionAttendanceService : ICoursePlanSessionAttendanceService, ILogData
{
    #region Properties

    private readonly IUnitOfWork _unitOfWork;
    private readonly IMapper _mapper;

    #endregion Properties

    #region CTOR

    public CoursePlanSessionAttendanceService(IUnitOfWork unitOfWork, IMapper mapper)
    {
        _unitOfWork = unitOfWork;
        _mapper = mapper;
    }

    #endregion CTOR

    #region AppService Implementation

    /// <summary>
    /// Same repository call as GetList, but throws a not-exist error on a null or empty result
    /// instead of returning an empty list.
    /// </summary>
    public IList<CoursePlanSessionAttendanceDto> GetAll()
    {
        IEnumerable<DAL.Training.Entities.CoursePlanSessionAttendance> result = _unitOfWork.CoursePlanSessionAttendanceRepository.GetAll();
        if (result is null || !result.Any())
        {
            throw new CustomException(TrainingCommonRes.NotExistdata);
        }
        return _mapper.Map<List<CoursePlanSessionAttendanceDto>>(result);
    }

    public List<CoursePlanSessionAttendanceDto> GetAllSearch(SearchCoursePlanSessionAttendanceDto search)
    {
        var result = _unitOfWork.CoursePlanSessionAttendanceRepository.GetAllSearch(search);
        if (result is null || !result.Any())
        {
            throw new CustomException(TrainingCommonRes.NotExistdata);
        }
        var courseList = _mapper.Map<List<CoursePlanSessionAttendanceDto>>(result);
        return courseList;
    }

    public CoursePlanSessionAttendanceDto GetById(int id)
    {
        DAL.Training.Entities.CoursePlanSessionAttendance entity = _unitOfWork.CoursePlanSessionAttendanceRepository.GetById(id);
        if (entity is not null)
        {
            return _mapper.Map<CoursePlanSessionAttendanceDto>(entity);
        }

        throw new CustomException(TrainingCommonRes.NotExistdata);
    }
    public IList<CoursePlanSessionAttendanceDto> GetList()
    {
        IEnumerable<DAL.Training.Entities.CoursePlanSessionAttendance> entity = _unitOfWork.CoursePlanSessionAttendanceRepository.GetAll();
        return _mapper.Map<IList<CoursePlanSessionAttendanceDto>>(entity);
    }

    public int Remove(int id)
    {
        _unitOfWork.LogData = LogData;
        // A missing id throws before anything is staged, so Commit never runs for it.
        DAL.Training.Entities.CoursePlanSessionAttendance entity = _unitOfWork.CoursePlanSessionAttendanceRepository.GetById(id) ??
                       throw new CustomException(TrainingCommonRes.NotExistdata);

        _unitOfWork.CoursePlanSessionAttendanceRepository.Remove(entity);
        return _unitOfWork.Commit();
    }

    /// <summary>
    /// Maps the whole list to entities and passes it to the repository's Edit in one call, so all
    /// rows are staged together and saved by a single Commit.
    /// </summary>
    public int Save(List<CoursePlanSessionAttendanceDto> model)
    {
        _unitOfWork.LogData = LogData;

        var entity = _mapper.Map<List<CoursePlanSessionAttendanceDto>, List<DAL.Training.Entities.CoursePlanSessionAttendance>>(model);

        _unitOfWork.CoursePlanSessionAttendanceRepository.Edit(entity);
        var result = _unitOfWork.Commit();
        return result;
    }

    /// <summary>
    /// Set by the caller before a write; Remove and Save copy it into the unit of work before
    /// staging.
    /// </summary>
    public LogData LogData { get; set; }

    #endregion AppService Implementation
}
