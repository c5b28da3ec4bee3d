/*
 * Reads and writes employee degree records for course plans through the unit of work, and uses
 * AutoMapper to map between entities and DTOs. When the degree search finds nothing, GetAllSearch
 * falls back to the plan's registrations with Basic status, so a plan with no recorded degrees
 * still yields one row per such registration, ready to be filled in. Saving comes in a batch form,
 * which splits rows into inserts and edits by their code, and a single-record form keyed by id.
 * Both forms copy LogData onto the unit of work and end in one Commit.
 */
using AutoMapper;
using BLL.Training._IAppServices;
using DAL.Training;
using DAL.Training.Entities;
using DAL.Training.Model;
using Models.Training;
using Models.Training.Resource;
using SharedKernel.Global.Log;
using DALTATO.Exceptions;

namespace BLL.Training.AppServices
{
    public class CoursePlanEmployeeDegreeService : ICoursePlanEmployeeDegreeService, ILogData
    {
        #region fileds
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        /// <summary>
        /// Remove and both Save overloads copy this onto the unit of work, so set it before calling
        /// them.
        /// </summary>
        public LogData LogData { get; set; }
        #endregion
        #region .ctor
        public CoursePlanEmployeeDegreeService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            this._unitOfWork = unitOfWork;
            this._mapper = mapper;
        }
        #endregion
        #region Task<T>
        public IList<CoursePlanEmployeeDegreeDto> GetAll()
        {
            var result = _unitOfWork.CoursePlanEmployeeDegreeRepository.GetAll();
            return _mapper.Map<List<CoursePlanEmployeeDegreeDto>>(result);
        }

        public IList<CoursePlanEmployeeDegreeDto> GetAllSearch(SearchCoursePlanEmployeeDegreeDto search)
        {
            var PagingResult = _unitOfWork.CoursePlanEmployeeDegreeRepository.GetAllSearch(search);

            // A missing plan code becomes 0 through GetValueOrDefault. The registrations are
            // loaded on every call, even when the search result makes them unused.
            var CoursePlanRegistration = _unitOfWork.CoursePlanRegistrationRepository.GetByCoursePlan(search.CoursePlanCode.GetValueOrDefault()).Where(p=>p.RegistrationStatus==(int)SharedKernel.Training.RegistrationStatus.Basic).ToList();

            var result = new List<CoursePlanEmployeeDegreeDto>();

            // For example, if the search returns no degrees and the plan has three Basic
            // registrations, three DTOs are returned; once any degree exists, only the search
            // result is mapped.
            if (PagingResult.Count==0)
            {
               result = _mapper.Map<List<CoursePlanEmployeeDegreeDto>>(CoursePlanRegistration);
            }
            else
            {
                result = _mapper.Map<List<CoursePlanEmployeeDegreeDto>>(PagingResult);
            }     
            
            return result;
        }
        public CoursePlanEmployeeDegreeDto GetById(int id)
        {
            var result = _unitOfWork.CoursePlanEmployeeDegreeRepository.GetById(id);
            // A missing id raises CustomException rather than returning null.
            if (result is not null)
                return _mapper.Map<CoursePlanEmployeeDegreeDto>(result);
            else
                throw new CustomException(TrainingCommonRes.NotExistdata);
        }
        public IList<CoursePlanEmployeeDegreeDto> GetList()
        {
            var result = _unitOfWork.CoursePlanEmployeeDegreeRepository.GetAll();
            return _mapper.Map<IList<CoursePlanEmployeeDegreeDto>>(result);
        }

        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;

            var CoursePlanEmployeeDegree = _unitOfWork.CoursePlanEmployeeDegreeRepository.GetById(id)?? throw new CustomException(TrainingCommonRes.NotExistdata);
            _unitOfWork.CoursePlanEmployeeDegreeRepository.Remove(CoursePlanEmployeeDegree);
            return _unitOfWork.Commit();
        }
        /// <summary>
        /// Rows with code 0 are added and rows with a code above 0 are edited, so codes [0, 0, 15]
        /// give two inserts and one edit. A negative code is neither added nor edited. Unlike the
        /// single-record Save, this form does not copy keys back into the model list.
        /// </summary>
        public int Save(List<CoursePlanEmployeeDegreeDto> model)
        {
            _unitOfWork.LogData = LogData;
            var CoursePlanEmployeeDegree = _mapper.Map<List<CoursePlanEmployeeDegreeDto>, List<CoursePlanEmployeeDegree>>(model);

            // Both groups are staged before the single Commit, so inserts and edits are committed
            // together.
            _unitOfWork.CoursePlanEmployeeDegreeRepository.Add((CoursePlanEmployeeDegree.Where(p=>p.CoursePlanEmployeeDegreeCode == 0)).ToList());
            _unitOfWork.CoursePlanEmployeeDegreeRepository.Edit((CoursePlanEmployeeDegree.Where(p => p.CoursePlanEmployeeDegreeCode > 0)).ToList());

            var result = _unitOfWork.Commit();

            return result;
        }
        public int Save(CoursePlanEmployeeDegreeDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            var CoursePlanEmployeeDegree = _mapper.Map<CoursePlanEmployeeDegreeDto, CoursePlanEmployeeDegree>(model);

            // An id of 0 inserts; any other id edits that record, with the key forced to id.
            if (id == 0)
                _unitOfWork.CoursePlanEmployeeDegreeRepository.Add(CoursePlanEmployeeDegree);
            else
            {
                CoursePlanEmployeeDegree.CoursePlanEmployeeDegreeCode = id;
                _unitOfWork.CoursePlanEmployeeDegreeRepository.Edit(CoursePlanEmployeeDegree);
            }

                var result = _unitOfWork.Commit();

            // The key is copied back after Commit so that the caller's model holds the entity's
            // key once it is saved.
            model.CoursePlanEmployeeDegreeCode = CoursePlanEmployeeDegree.CoursePlanEmployeeDegreeCode;

            return result;
        }
        #endregion
    }
}
