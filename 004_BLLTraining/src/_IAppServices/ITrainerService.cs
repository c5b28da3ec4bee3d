/*
 * Declares reading, searching, saving and removing of trainers, plus listing internal trainers as
 * employee entries and marking an employee as one.
 */
using DAL.Training.Model;
using Models.Training;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Log;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Training._IAppServices
{
    public interface ITrainerService : ILogData
    {
        TrainerDto GetById(int id);
        IList<TrainerGridDto> GetAll();
        /// <summary>
        /// Returns EmployeeListDto items from the shared kernel, not TrainerDto.
        /// </summary>
        IList<EmployeeListDto> GetInternalTrainers();
        PagingResult<TrainerGridDto> GetAllSearch(SearchTrainerDto search);
        IList<TrainerDto> GetList();
        int Save(TrainerDto model, int id = 0);
        int Remove(int id);
        int SetEmployeeAsInternalTrainer(SetInternalTrainerDto model);
    }
}
