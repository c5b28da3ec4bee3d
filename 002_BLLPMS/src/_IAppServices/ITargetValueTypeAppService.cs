/*
 * Declares read, list, save and remove for target value types, with 0 as Save's default id.
 */
using Models.PMS;
using System.Collections.Generic;

namespace BLL.PMS._IAppServices
{
    public interface ITargetValueTypeAppService : ILogData
    {
        TargetValueTypeDto GetById(int id);
        IList<TargetValueTypeDto> GetAll();
        int Save(TargetValueTypeDto model, int id = 0);
        int Remove(int id);
    }
}
