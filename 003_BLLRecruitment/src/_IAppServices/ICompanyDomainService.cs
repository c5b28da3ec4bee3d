/*
 * Defines create, read, update, delete and quick search for company domains, plus an existence
 * check against jobs.
 */
using Models.Recruitment;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Recruitment._IAppServices
{
   public interface ICompanyDomainService : ILogData
    {
        /// <summary>Get Split Details By Id</summary>
        /// <param name="id">Id</param>
        /// <returns>Details of required Companydomain Model</returns>
        CompanyDomainDto GetById(int id);
        IList<CompanyDomainDto> GetAll();
        PagingResult<CompanyDomainDto> GetAllSearch(QuickSearchDto search);
        /// <summary>
        /// Has the same id = 0 default as WorkSiteService.Save, where zero adds a record and any
        /// other value edits that record.
        /// </summary>
        int Save(CompanyDomainDto model, int id = 0);
        int Remove(int id);
        bool IsCompanyDomainExistinJobs(int id);
        
    }
}
