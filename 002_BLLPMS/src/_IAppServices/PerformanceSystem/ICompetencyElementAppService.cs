/*
 * Declares the contract for competency elements: get, detail, list, paged search, add, edit and
 * remove. It also reads positions, sections and levels for an element. It inherits ILogData.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.PMS.PerformanceSystem;
using DALTATO.ExtensionMethods.Paging;
using SharedKernel.Global;
using SharedKernel.Global.Dto;

namespace BLL.PMS._IAppServices.PerformanceSystem
{
    public interface ICompetencyElementAppService : ILogData
    {
        CompetencyElementByIdDto GetById(int id);
        CompetencyElementByIdDto GetDetails(int id);
        IList<CompetencyElementListDto> GetAll();
        PagingResult<CompetencyElementGridDto> GetAllSearch(QuickSearchDto search);
        void Add(CompetencyElementDto model);
        void Edit(CompetencyElementDto model);
        int Remove(int id);
        /// <summary>
        /// lstSections arrives as a single string, and competencyElementCode is nullable, as in the
        /// section and level list methods below.
        /// </summary>
        List<CompetencyElementPositionDto> CompetencyElementPositionsBySections(int? competencyElementCode, string lstSections);
        /// <summary>
        /// One level is addressed by the element code plus a byte level code.
        /// </summary>
        CompetencyElementLevelDto GetCompetencyElementLevel(int competencyElementCode, byte levelCode);
        List<CompetencyElementSectionDto> GetLstCompetencyElementSections(int? competencyElementCode);
        List<CompetencyElementLevelDto> GetLstCompetencyElementLevels(int? competencyElementCode);
    }
}
