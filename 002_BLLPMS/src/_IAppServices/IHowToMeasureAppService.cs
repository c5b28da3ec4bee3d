/*
 * Declares read, list, save and remove for how-to-measure records, with 0 as Save's default id.
 */
using Models.PMS;
using System.Collections.Generic;

namespace BLL.PMS._IAppServices
{
    public interface IHowToMeasureAppService : ILogData
    {
        HowToMeasureDto GetById(int id);
        IList<HowToMeasureDto> GetAll();
        int Save(HowToMeasureDto model, int id = 0);
        int Remove(int id);
    }
}
