/*
 * Manages trainer records through the unit of work. Reads fetch from TrainerRepository and map the
 * entities to DTOs with AutoMapper. Each write first hands the service's LogData to the unit of
 * work, then changes the repository and returns the result of Commit.
 */
using AutoMapper;
using BLL.Training._IAppServices;
using DAL.Training;
using DAL.Training.Model;
using Models.Training;
using Models.Training.Resource;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;
using SharedKernel.Global.Log;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Exceptions;
using DAL.Training.Entities;


namespace BLL.Training.AppServices;

public class TrainerService : ITrainerService
{
    private readonly IMapper _mapper;
    private readonly IUnitOfWork _unitOfWork;
    public LogData LogData { get; set; }
    public TrainerService(IUnitOfWork unitOfWork, IMapper mapper)
    {
        _unitOfWork = unitOfWork;
        _mapper = mapper;
    }



    public IList<TrainerGridDto> GetAll()
    {
        var data = _unitOfWork.TrainerRepository.GetAll();
        return _mapper.Map<List<TrainerGridDto>>(data);
    }

    public IList<EmployeeListDto> GetInternalTrainers()
    {
        var data = _unitOfWork.TrainerRepository.GetInternalTrainers();
        return _mapper.Map<List<EmployeeListDto>>(data);
    }

    public PagingResult<TrainerGridDto> GetAllSearch(SearchTrainerDto search)
    {
        var data = _unitOfWork.TrainerRepository.GetAllSearch(search);
        // An empty or missing page raises CustomException instead of returning an empty result.
        if (data.Items == null || !data.Items.Any())
        {
            throw new CustomException(TrainingCommonRes.NotExistdata);
        }
        return _mapper.Map<PagingResult<TrainerGridDto>>(data);
    }

    public TrainerDto GetById(int id)
    {
        var data = _unitOfWork.TrainerRepository.GetById(id);
        // A missing trainer raises CustomException rather than returning null.
        if (data != null) return _mapper.Map<TrainerDto>(data);
        throw new CustomException(TrainingCommonRes.NotExistdata);

    }

    public IList<TrainerDto> GetList()
    {
        var data = _unitOfWork.TrainerRepository.GetAll();
        return _mapper.Map<IList<TrainerDto>>(data);

    }

    public int Remove(int id)
    {
        _unitOfWork.LogData = LogData;
        // Removing an id that does not exist throws before anything is staged.
        var entity = _unitOfWork.TrainerRepository.GetById(id) ?? throw new CustomException(TrainingCommonRes.NotExistdata);
        _unitOfWork.TrainerRepository.Remove(entity);
        return _unitOfWork.Commit();
    }

    public int Save(TrainerDto model, int id = 0)
    {
        _unitOfWork.LogData = LogData;
        var entity = _mapper.Map<TrainerDto, Trainer>(model);
        // Id 0 means insert. Any other id overwrites the mapped key and edits that trainer.
        if (id == 0)
        {
            _unitOfWork.TrainerRepository.Add(entity);
        }
        else
        {
            entity.TrainerCode = id;
            _unitOfWork.TrainerRepository.Edit(entity);
        }
        var retVal = _unitOfWork.Commit();
        // The key is copied back after the commit, so the caller's model holds the code given to a
        // new trainer.
        model.TrainerCode = entity.TrainerCode;
        return retVal;
    }
    public int SetEmployeeAsInternalTrainer(SetInternalTrainerDto model)
    {
        _unitOfWork.LogData = LogData;
        // The employee code and status are passed straight to the repository, and the change takes
        // effect through the commit that follows.
        _unitOfWork.TrainerRepository.SetEmployeeAsInternalTrainer(model.EmployeeCode, model.Status);

        return _unitOfWork.Commit();
    }

}
